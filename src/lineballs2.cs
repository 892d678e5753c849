/*
 * Draws four concentric rings of nine points each, with radii r, 0.75r, 0.5r and 0.25r, as one
 * continuous LineRenderer strip around the origin. Start adds and configures the renderer, and
 * Update depends on that component already existing when it recomputes all 36 vertices every
 * frame.
 */
using UnityEngine;

//- - - - - - - - - - Line balls 2 - 
// make a more dynamic Ring
// has a variable for; width (0.2f default), ring (20f), 
public class lineballs2 : MonoBehaviour {

    /// <summary>
    /// This is never assigned in the shown code, so it stays 0. With yorig at 1, each point works
    /// out to (-radius sin theta, radius cos theta), so every ring starts at the top.
    /// </summary>
    float xorig;
    public Transform[] sphere = new Transform[8];
    Color c2 = new Color(0.5f, 0.5f, 0.5f, 0.4f);
    Color c1 = new Color(0.5f, 0.5f, 0.5f, 0.4f);
    float w = 0.2f;
    float r = 20f;  // ring size
    Vector3[] temp = new Vector3[9];

    float yorig = 1f;

    void Start() {
        LineRenderer l = gameObject.AddComponent<LineRenderer>();
        l.material = new Material(Shader.Find("Particles/Additive"));
        l.SetColors(c1, c2);
        l.SetWidth(w, w);
        // The count of 36 matches four loops of nine positions each. Because it is a single strip,
        // a straight segment joins the end of each ring to the start of the next.
        l.SetVertexCount(36);
    }
    void Update() {
        LineRenderer l = GetComponent<LineRenderer>();
        w = 0.2f;	// raise or lower minimum ring thickness
        l.SetWidth(w, w);
        Vector3[] x = new Vector3[32];
        int j = 0;

        for (int i = 0; i <= 8; i++) {
            // The angle advances 0.789 rad per step, so i = 8 gives 6.312 rad, just past a full
            // turn, and each ring closes on itself. For example, with r at 20, i = 2 (1.578 rad)
            // gives about (-20, -0.14).
            float theta = i * 0.789f;
            float cs = Mathf.Cos(theta);
            float sn = Mathf.Sin(theta);
            float tx = r * (cs * xorig - sn * yorig);
            float ty = r * (sn * xorig + cs * yorig);
            x[i] = new Vector3(tx, ty, 0);
            l.SetPosition(j, x[i]);
            j++;
        }

        for (int i = 0; i <= 8; i++) {
            float theta = i * 0.789f;
            float cs = Mathf.Cos(theta);
            float sn = Mathf.Sin(theta);
            float tx = 0.75f * r * (cs * xorig - sn * yorig);
            float ty = 0.75f * r * (sn * xorig + cs * yorig);
            x[i] = new Vector3(tx, ty, 0);
            l.SetPosition(j, x[i]);
            j++;
        }
        for (int i = 0; i <= 8; i++) {
            float theta = i * 0.789f;
            float cs = Mathf.Cos(theta);
            float sn = Mathf.Sin(theta);
            float tx = 0.5f * r * (cs * xorig - sn * yorig);
            float ty = 0.5f * r * (sn * xorig + cs * yorig);
            x[i] = new Vector3(tx, ty, 0);
            l.SetPosition(j, x[i]);
            j++;
        }

        for (int i = 0; i <= 8; i++) {
            float theta = i * 0.789f;
            float cs = Mathf.Cos(theta);
            float sn = Mathf.Sin(theta);
            float tx = 0.25f * r * (cs * xorig - sn * yorig);
            float ty = 0.25f * r * (sn * xorig + cs * yorig);
            x[i] = new Vector3(tx, ty, 0);
            l.SetPosition(j, x[i]);
            j++;
        }

    }
}
