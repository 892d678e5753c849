/*
 * Draws a closed loop through eight assigned transforms. A LineRenderer is added once, and every
 * frame its vertices are set to the transforms' current positions.
 */
using UnityEngine;

public class lineballs0 : MonoBehaviour {
	public Transform[] sphere = new Transform[8];
	public Color c1 = Color.blue;
	public Color c2 = Color.green;
	float w = 0.5f;

	// Use this for initialization
	void Start () {
		LineRenderer lineRenderer = gameObject.AddComponent<LineRenderer>();
		lineRenderer.material = new Material(Shader.Find("Particles/Additive"));
		lineRenderer.SetColors(c1, c2);
		lineRenderer.SetWidth(w,w);
		// Nine vertices hold the eight points plus a return to the first, which closes the loop.
		lineRenderer.SetVertexCount(9);
		
	}
	
	// Update is called once per frame
	void Update () {
		LineRenderer lineRenderer = GetComponent<LineRenderer>();
		// Positions are read every frame so the loop follows moving transforms; an unassigned slot
		// throws.
		for( int i=0 ; i < 8 ; i++ )
		{
			lineRenderer.SetPosition(i, sphere[i].position);
		}
		lineRenderer.SetPosition(8, sphere[0].position);
	}
}
