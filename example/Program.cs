// The start: does Unity's part for the scripts in src/. It builds the objects a scene would hold,
// wires their public fields as the inspector would, calls Start, runs frames, presses the button
// once and prints what the screen would show.
using UnityEngine;
using UnityEngine.UI;

// Each helper makes a new GameObject, which gets its own Transform, and adds one text component to
// it, as an object dragged into an inspector field would be.
Text NewText(string name) => new GameObject(name).AddComponent<Text>();
TextMesh NewTextMesh(string name) => new GameObject(name).AddComponent<TextMesh>();

// The same eight transforms go to particle1 and to the line objects. lineballs0, 3 and 4 draw
// through the ball positions, so they follow wherever particle1 places the balls.
Transform[] balls = new Transform[8];
for (int i = 0; i < 8; i++) {
    balls[i] = new GameObject("ball" + i).transform;
}

GameObject loader = new GameObject("filereader");
filereader reader = loader.AddComponent<filereader>();
reader.text3 = NewText("text3");
reader.text4 = NewText("text4");

GameObject star = new GameObject("particle1");
particle1 particles = star.AddComponent<particle1>();
particles.sphere = balls;
// The six planes stand in a column at x = 30, going down from y = 15 in steps of 6: 15, 9, 3, -3,
// -9, -15.
for (int i = 0; i < 6; i++) {
    particles.planes[i] = new GameObject("plane" + i).transform;
    particles.planes[i].position = new Vector3(30f, 15f - 6f * i, 0f);
}
particles.textMessage = NewTextMesh("message");

GameObject loop = new GameObject("lineballs0");
loop.AddComponent<lineballs0>().sphere = balls;
GameObject spokes = new GameObject("lineballs1");
spokes.AddComponent<lineballs1>();
GameObject rings = new GameObject("lineballs2");
rings.AddComponent<lineballs2>().sphere = balls;
GameObject centre3 = new GameObject("lineballs3");
centre3.AddComponent<lineballs3>().sphere = balls;
GameObject centre4 = new GameObject("lineballs4");
centre4.AddComponent<lineballs4>().sphere = balls;

GameObject labels = new GameObject("text3d");
text3d label = labels.AddComponent<text3d>();
for (int i = 0; i < 8; i++) {
    label.text3dmesh[i] = NewTextMesh("label" + i);
}

GameObject ui = new GameObject("code001");
code001 code = ui.AddComponent<code001>();
code.text1 = NewText("text1");
code.text2 = NewText("text2");

GameObject main = new GameObject("mainUpdate");
main.AddComponent<mainUpdate>();

// filereader is first in this array, so its Start has filled Global before any later object's
// Start and before the first frame.
GameObject[] scene = { loader, star, loop, spokes, rings, centre3, centre4, labels, ui, main };
foreach (GameObject gameObject in scene) {
    gameObject.SendMessage("Start");
}
Console.WriteLine("text3:\n" + reader.text3.text);
Console.WriteLine("text4:\n" + reader.text4.text);

// particle1 shows the next GPS row every 120 fixed frames, starting from the header row.
int frames = 120 * (Global.stackCountGPS - 1);
for (int frame = 1; frame <= frames; frame++) {
    foreach (GameObject gameObject in scene) {
        gameObject.SendMessage("FixedUpdate");
        gameObject.SendMessage("Update");
    }
    // This prints at frames 180, 300, 420 and so on: the middle of each row's 120-frame cycle,
    // leaving out the first cycle.
    if (frame % 120 == 60 && frame > 120) {
        Console.WriteLine();
        // The message breaks its lines with \r\n; turning them into \n makes every printed line
        // end the same way.
        Console.WriteLine(particles.textMessage.text.Replace("\r\n", "\n"));
        Console.WriteLine("balls: " + string.Join(" ", balls.Select(ball => ball.position)));
    }
    // The vertices are printed once, 60 frames before the end, which is the middle of the last
    // cycle.
    if (frame == frames - 60) {
        foreach (GameObject gameObject in new[] { loop, spokes, rings, centre3, centre4 }) {
            LineRenderer line = gameObject.GetComponent<LineRenderer>();
            Console.WriteLine(gameObject.name + ": " + string.Join(" ", Enumerable.Range(0, line.positionCount).Select(i => line.GetPosition(i))));
        }
    }
}
// The button is pressed only after the last frame, so text2 shows its answer only in the final
// print.
ui.SendMessage("button1");

Console.WriteLine();
foreach (TextMesh mesh in label.text3dmesh) {
    Console.WriteLine("label " + mesh.text + " at " + mesh.transform.position);
}
Console.WriteLine("text1: " + code.text1.text);
Console.WriteLine("text2: " + code.text2.text);
