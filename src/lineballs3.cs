/*
 * Draws eight spokes from the world origin to the eight sphere transforms using one LineRenderer
 * strip. Start adds the renderer with the public colours as they are at that moment and a width of
 * 0.2. Update rewrites the vertices every frame, so the spokes follow the spheres as they move.
 */
using UnityEngine;

// - - - - - - - - - Line balls 3  -
//- - - - - - draws a line from centre to each ball
// has public colours; c1 and c2 (blue and blue defaults)
//and has a line width (w) of 0.2, 
public class lineballs3 : MonoBehaviour {

    public Transform[] sphere = new Transform[8];
    public Color c1 = Color.blue;
    public Color c2 = Color.blue;
    float w = 0.2f;


    void Start() {
        LineRenderer l = gameObject.AddComponent<LineRenderer>();
        l.material = new Material(Shader.Find("Particles/Additive"));
        l.SetColors(c1, c2);
        l.SetWidth(w, w);
        l.SetVertexCount(20);
    }
    void Update() {
        LineRenderer l = GetComponent<LineRenderer>();

        Vector3 origin = new Vector3(0f, 0f, 0f);
        int j = 0;
        // Alternating the origin with each sphere position sends the strip out to a sphere and
        // back again, which writes 17 vertices (0 to 16). All eight sphere slots must be assigned.
        l.SetPosition(j++, origin);
        l.SetPosition((j++), sphere[0].position);
        l.SetPosition(j++, origin);
        l.SetPosition((j++), sphere[1].position);
        l.SetPosition(j++, origin);
        l.SetPosition((j++), sphere[2].position);
        l.SetPosition(j++, origin);
        l.SetPosition((j++), sphere[3].position);
        l.SetPosition(j++, origin);
        l.SetPosition((j++), sphere[4].position);
        l.SetPosition(j++, origin);
        l.SetPosition((j++), sphere[5].position);
        l.SetPosition(j++, origin);
        l.SetPosition((j++), sphere[6].position);
        l.SetPosition(j++, origin);
        l.SetPosition((j++), sphere[7].position);
        l.SetPosition(j++, origin);
    }
}
