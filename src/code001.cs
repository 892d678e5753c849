/*
 * Shows a running frame count in text1 and writes a fixed message to text2 when button1 is called.
 */
using UnityEngine.UI;
using UnityEngine;

public class code001 : MonoBehaviour {

    public Text text1;
    public Text text2;

    private void Start() {
    }
    public void button1() {
        text2.text = "Button has been pressed";
    }

	// Update is called once per frame
	private int frameCount = 0;
    void Update ()
    {
        // Incrementing before display makes the first frame show 1.
        frameCount++;
        text1.text = frameCount.ToString();
    }
}
