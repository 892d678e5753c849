/*
 * Each frame, places eight TextMesh labels on a radius-20 circle around the origin, labelling each
 * with its Global.gpsName entry.
 */
using UnityEngine;
using UnityEngine.UI;


public class text3d : MonoBehaviour {
	public TextMesh[] text3dmesh = new TextMesh[8];
	private float r=20;
	private Vector3[] temp=new Vector3[10];


	// Use this for initialization
	void Start () {

	   
	}
	
	// Update is called once per frame
	void Update () {
		float x=0;
		float y=1;
		//u3Dを使用しているので、z値はとりあえず一定。
		for(int i=0;i<8;i++){
			float angle = i *0.789f;
			float cosTheta = Mathf.Cos(angle);
			float sinTheta = Mathf.Sin(angle);
			// Rotates (0,1) by angle and scales by r: i=0 gives (0,20).
			float p = r * (cosTheta * x - sinTheta * y);
			float q = r * (sinTheta * x + cosTheta * y);
			// Needs all eight meshes assigned and at least eight gpsName entries.
			text3dmesh[i].text=Global.gpsName[i].ToString();
			temp[i]=new Vector3(p,q,0);
			text3dmesh[i].transform.position = temp[i];
		}

	}
}
