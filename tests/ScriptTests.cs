/*
 * Checks each scene script on its own by building only the objects it needs, sending Start,
 * FixedUpdate or Update by name, and reading back transforms, texts or LineRenderer vertices. Ring
 * gives the star geometry that particle1, text3d and the line drawers are expected to reproduce.
 * LoadPlayer writes the static Global tables by hand in place of filereader, so each case can
 * steer particle1's advice. Because Global is static, whatever one test writes there is still
 * there for the tests that run after it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScriptTests
{
    /// <summary>
    /// Ball i sits at (i, 2i, 0), for example ball 3 at (3, 6, 0), so every vertex a line drawer
    /// copies from a ball can be told apart from the others.
    /// </summary>
    static Transform[] Balls()
    {
        Transform[] balls = new Transform[8];
        for (int i = 0; i < 8; i++) {
            balls[i] = new GameObject("ball" + i).transform;
            balls[i].position = new Vector3(i, 2f * i, 0f);
        }
        return balls;
    }

    // The point i of the star: (0, radius) turned by i * 0.789 radians.
    static Vector3 Ring(float radius, int i)
    {
        // For example, radius 20 and i = 2 give an angle of 1.578 radians, which is about (-20.00,
        // -0.14).
        return new Vector3(-radius * MathF.Sin(i * 0.789f), radius * MathF.Cos(i * 0.789f), 0f);
    }

    static void AssertNear(Vector3 expected, Vector3 actual)
    {
        // Three decimal places leave room for the small differences between the scripts' float
        // maths and MathF here.
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }

    // Starts a line-drawing object, runs one frame and reads back what it drew.
    static Vector3[] Draw(GameObject gameObject)
    {
        gameObject.SendMessage("Start");
        gameObject.SendMessage("Update");
        LineRenderer line = gameObject.GetComponent<LineRenderer>();
        // Reads every stored vertex in index order, so the length of the array is the vertex count
        // the script set.
        return Enumerable.Range(0, line.positionCount).Select(line.GetPosition).ToArray();
    }

    // Fills GPS row 2 with one player, as filereader would, and puts that player second in the
    // body-fat and match rows, behind somebody else.
    static void LoadPlayer(float distance, float bodyFatError, int daysSinceLastGame, int played, int willPlay)
    {
        // With three rows counted, row 2 is the one particle1 reaches in its second 120-frame
        // cycle.
        Global.stackCountGPS = 3;
        Global.playerName[2] = "Adams";
        Global.gpsVar[0, 2] = distance;
        for (int i = 0; i < 9; i++) {
            // The nine normalised values of row 2 are 0.1 to 0.9. Ball i is then expected at
            // radius 20 * (i + 1) / 10, so ball 0 at 2 and ball 7 at 16.
            Global.gpsNorm[i, 2] = (i + 1) / 10f;
        }
        Global.stackCountAnthro = 4;
        Global.playerNameAnthro[2] = "Brown";
        // An error of 50 for the other player in row 2 would show in the result if particle1 read
        // the body-fat row by row number instead of finding the player by name.
        Global.currentBodyFatAnthroError_p1[2] = 50f;
        Global.playerNameAnthro[3] = "Adams";
        Global.currentBodyFatAnthroError_p1[3] = bodyFatError;
        Global.stackCountMatch = 4;
        Global.playerNameMatch[2] = "Brown";
        Global.played_p1[2] = 0;
        Global.playerNameMatch[3] = "Adams";
        Global.played_p1[3] = played;
        Global.willPlay_p1[3] = willPlay;
        Global.dateSinceLastGame_p1[3] = TimeSpan.FromDays(daysSinceLastGame);
    }

    // Runs particle1 to the middle of GPS row 2's cycle, when the star is at full size.
    static particle1 ShowPlayer(Transform[] balls)
    {
        particle1 particles = new GameObject("particle1").AddComponent<particle1>();
        particles.sphere = balls;
        for (int i = 0; i < 6; i++) {
            particles.planes[i] = new GameObject("plane" + i).transform;
            particles.planes[i].position = new Vector3(30f, 10f * i, 0f);
        }
        particles.textMessage = new GameObject("message").AddComponent<TextMesh>();
        particles.gameObject.SendMessage("Start");
        // 180 fixed frames: 120 for the header row's cycle and 60 into row 2's cycle.
        for (int frame = 0; frame < 180; frame++) {
            particles.gameObject.SendMessage("FixedUpdate");
        }
        return particles;
    }

    [Fact]
    public void Particle1PlacesTheStarFromTheGpsRowAndAdvisesThePlayer()
    {
        LoadPlayer(6000f, 5f, 3, 90, 1);
        Transform[] balls = Balls();

        particle1 particles = ShowPlayer(balls);

        Assert.Equal("Hi Adams,\r\nTake a recovery shake this afternoon\r\nThanks\r\nSam", particles.textMessage.text);
        for (int i = 0; i < 8; i++) {
            AssertNear(Ring(20f * (i + 1) / 10f, i), balls[i].position);
        }

        // From fixed frame 101 of the cycle the star shrinks by 0.8 a frame.
        for (int frame = 0; frame < 50; frame++) {
            particles.gameObject.SendMessage("FixedUpdate");
        }
        // By now 230 fixed frames have run, which is frame 110 of row 2's cycle. Frames 101 to 110
        // are 10 shrinking steps, so rfactor is 0.8^10 ≈ 0.107.
        Assert.Equal(MathF.Pow(0.8f, 10), Global.rfactor, 4);
        // Ball 7's normalised value is 0.8, so its radius is 20 * 0.107 * 0.8 ≈ 1.72.
        AssertNear(Ring(20f * Global.rfactor * 0.8f, 7), balls[7].position);
    }

    [Theory]
    [InlineData(3000f, 0f, 1, 90, 1, "Please wear your compression garment to aid recovery", new[] { 0, 3, 5 })]
    [InlineData(4000f, -2f, 3, 90, 1, "Take a recovery shake this afternoon", new[] { 1, 2, 5 })]
    [InlineData(4000f, 20f, 3, 90, 1, "Take a protein shake this afternoon", new[] { 1, 3, 4 })]
    [InlineData(3000f, 20f, 1, 10, 1, "Nothing for you to do this afternoon", new[] { 1, 3, 5 })]
    public void Particle1RaisesOnePlaneOfEachAdvicePair(float distance, float bodyFatError, int days, int played, int willPlay, string advice, int[] raised)
    {
        LoadPlayer(distance, bodyFatError, days, played, willPlay);

        particle1 particles = ShowPlayer(Balls());

        Assert.Equal("Hi Adams,\r\n" + advice + "\r\nThanks\r\nSam", particles.textMessage.text);
        for (int i = 0; i < 6; i++) {
            // A raised plane has a scale of 1.5 on x and every other plane 0.003.
            Assert.Equal(raised.Contains(i) ? 1.5f : 0.003f, particles.planes[i].localScale.x, 5);
        }
    }

    [Fact]
    public void Text3dLabelsTheMetricsRoundTheRing()
    {
        text3d labels = new GameObject("text3d").AddComponent<text3d>();
        for (int i = 0; i < 8; i++) {
            // These names stay in the static Global after this test ends.
            Global.gpsName[i] = "metric" + i;
            labels.text3dmesh[i] = new GameObject("label" + i).AddComponent<TextMesh>();
        }

        labels.gameObject.SendMessage("Update");

        for (int i = 0; i < 8; i++) {
            Assert.Equal("metric" + i, labels.text3dmesh[i].text);
            // Label i is expected at the outer ring point for i, radius 20, the same as the end of
            // spoke i in lineballs1.
            AssertNear(Ring(20f, i), labels.text3dmesh[i].transform.position);
        }
    }

    [Fact]
    public void Lineballs0DrawsAClosedLoopThroughTheBalls()
    {
        Transform[] balls = Balls();
        GameObject loop = new GameObject("lineballs0");
        loop.AddComponent<lineballs0>().sphere = balls;

        // Nine vertices are expected: the eight ball positions in order, then ball 0 again to
        // close the loop. Exact equality holds because the positions are copied, not computed.
        Assert.Equal(balls.Append(balls[0]).Select(ball => ball.position), Draw(loop));
    }

    [Fact]
    public void Lineballs1DrawsEightSpokesFromTheOrigin()
    {
        GameObject spokes = new GameObject("lineballs1");
        spokes.AddComponent<lineballs1>();

        // Seventeen vertices are expected: origin and spoke end for each of the eight directions,
        // then a last return to the origin at index 16.
        Vector3[] vertices = Draw(spokes);
        for (int i = 0; i < 8; i++) {
            AssertNear(new Vector3(0f, 0f, 0f), vertices[2 * i]);
            AssertNear(Ring(20f, i), vertices[2 * i + 1]);
        }
        AssertNear(new Vector3(0f, 0f, 0f), vertices[16]);
    }

    [Fact]
    public void Lineballs2DrawsFourConcentricRings()
    {
        GameObject rings = new GameObject("lineballs2");
        rings.AddComponent<lineballs2>();

        Vector3[] vertices = Draw(rings);
        // 36 vertices is 4 rings of 9 points each, with points i = 0 to 8.
        Assert.Equal(36, vertices.Length);
        float[] scales = { 1f, 0.75f, 0.5f, 0.25f };
        for (int ring = 0; ring < 4; ring++) {
            for (int i = 0; i <= 8; i++) {
                // Point i of ring r is at index 9r + i. For example, ring 2, point 3 is index 21
                // at radius 0.5 * 20 = 10.
                AssertNear(Ring(scales[ring] * 20f, i), vertices[9 * ring + i]);
            }
        }
    }

    [Fact]
    public void Lineballs3And4DrawASpokeFromTheCentreToEachBall()
    {
        Transform[] balls = Balls();
        GameObject three = new GameObject("lineballs3");
        three.AddComponent<lineballs3>().sphere = balls;
        GameObject four = new GameObject("lineballs4");
        four.AddComponent<lineballs4>().sphere = balls;

        foreach (GameObject spokes in new[] { three, four }) {
            Vector3[] vertices = Draw(spokes);
            for (int i = 0; i < 8; i++) {
                // Exact comparison works because the vertex is copied straight from the ball, not
                // computed.
                Assert.Equal(new Vector3(0f, 0f, 0f), vertices[2 * i]);
                Assert.Equal(balls[i].position, vertices[2 * i + 1]);
            }
            Assert.Equal(new Vector3(0f, 0f, 0f), vertices[16]);
        }
    }

    [Fact]
    public void Code001CountsTheFrames()
    {
        code001 code = new GameObject("code001").AddComponent<code001>();
        code.text1 = new GameObject("text1").AddComponent<Text>();

        code.gameObject.SendMessage("Start");
        for (int frame = 0; frame < 3; frame++) {
            code.gameObject.SendMessage("Update");
        }

        // Three Updates after Start give "3", so the count starts from zero at Start and goes up
        // once per Update.
        Assert.Equal("3", code.text1.text);
    }

    [Fact]
    public void Code001AnswersTheButton()
    {
        code001 code = new GameObject("code001").AddComponent<code001>();
        code.text2 = new GameObject("text2").AddComponent<Text>();

        // The button is sent without Start and only text2 is set, so answering it needs no other
        // field.
        code.gameObject.SendMessage("button1");

        Assert.Equal("Button has been pressed", code.text2.text);
    }
}
