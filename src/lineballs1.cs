/*
 * Draws spokes from the origin to points spaced around a circle of radius r. They form one line
 * that goes out to each tip and back.
 */
using UnityEngine;

public class lineballs1 : MonoBehaviour {
	/// <summary>
	/// The Vector4 converts implicitly to a Color: mid grey at 0.4 alpha.
	/// </summary>
	Color c2 = new Vector4(0.5f,0.5f,0.5f,0.4f);
	Color c1 = new Vector4(0.5f,0.5f,0.5f,0.4f);
	float w = 0.3f;


	Vector3[] temp = new Vector3[9];
	float r = 20.0f;
	/// <summary>
	/// xorig is never assigned, so it stays 0, and the base point is (0, yorig).
	/// </summary>
	float xorig;
	float yorig = 1.0f;

	// Use this for initialization
	void Start () {
		LineRenderer lineRenderer = gameObject.AddComponent<LineRenderer>();
		lineRenderer.material = new Material(Shader.Find("Particles/Additive"));
		lineRenderer.SetColors(c1, c2);
		lineRenderer.SetWidth(w,w);
		lineRenderer.SetVertexCount(20);
				
	}
	
	// Update is called once per frame
	void Update () {
		LineRenderer lineRenderer = GetComponent<LineRenderer>();
		Vector3 origin = new Vector3 (0.0f, 0.0f, 0.0f);
		lineRenderer.SetWidth (w, w);




		int ctr=0;
		// Rotates (xorig, yorig) by i * 0.789 radians and scales it by r. At i = 0, cos is 1
		// and sin is 0, which gives (0, 20, 0).
		for(int i=0; i <= 8; i++)
		{
			float theta = i *0.789f;
			float cos = Mathf.Cos (theta);
			float sin = Mathf.Sin (theta);



			float x = r*(cos*xorig-sin*yorig);
			float y = r*(sin*xorig+cos*yorig);



			temp[i]= new Vector3(x,y,0.0f);
		}
			// Alternating origin and tip lets one continuous line draw separate spokes, each
			// retracing to the origin. This sets 17 positions for 8 spokes.
			lineRenderer.SetPosition(ctr++,origin );
			lineRenderer.SetPosition(ctr++,temp[0] );
			lineRenderer.SetPosition(ctr++,origin );
			lineRenderer.SetPosition(ctr++,temp[1] );
			lineRenderer.SetPosition(ctr++,origin );
			lineRenderer.SetPosition(ctr++,temp[2] );
			lineRenderer.SetPosition(ctr++,origin );
			lineRenderer.SetPosition(ctr++,temp[3] );
		lineRenderer.SetPosition(ctr++,origin );
		lineRenderer.SetPosition(ctr++,temp[4] );
		lineRenderer.SetPosition(ctr++,origin );
		lineRenderer.SetPosition(ctr++,temp[5] );
		lineRenderer.SetPosition(ctr++,origin );
		lineRenderer.SetPosition(ctr++,temp[6] );
		lineRenderer.SetPosition(ctr++,origin );
		lineRenderer.SetPosition(ctr++,temp[7] );
			lineRenderer.SetPosition(ctr++,origin );
	}
}
