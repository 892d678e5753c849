/*
 * Cycles through players in shared Global data, one player per 120 fixed steps. FixedUpdate
 * advances the index, aaReadInNewPlayer copies that player's body-fat, distance and match figures
 * into fields, and the rest of FixedUpdate turns those figures into three advice flags. Each flag
 * decides which plane of a pair shows at full size and adds a line to the text message. aaAnimate
 * grows and shrinks the shared Global.rfactor over each cycle, and both the plane scales and the
 * sphere radii set by aaApplyPoints are multiplied by it.
 */
using UnityEngine;

// - - - - - - - - - Particle System 1 - 
//- - places a star of 8 balls whose distance from centre follows the current player's GPS data
// and raises the advice planes (compression, recovery shake, protein shake) with a feedback message
// the star grows out from the middle and then shrinks back before the next player is shown
public class particle1 : MonoBehaviour {
    public TextMesh textMessage;
    /// <summary>
    /// Counts fixed steps within the current player's 120-step cycle and is reset to 0 when it
    /// reaches 120.
    /// </summary>
    private int frameCount = 0;

    private float currentDist = 0f;
    private float currentBFError = 0f;
    private float currentBFTarget = 0f;
    private float currentBF = 0f;

    private int currentPlayed = 0;
    private int currentWillPlay = 0;
    private int currentDaySinceLastGame = 0;

    private Vector3 vComp;
    private Vector3 vCarb;
    private Vector3 vProt;
    public Transform[] planes = new Transform[6];
    public Transform[] sphere = new Transform[8];

    /// <summary>
    /// Starts at 1, but data is only loaded at the first 120-step rollover, which moves the index
    /// to 2 first. Player 1 is therefore never read on the first pass, and until then the fields
    /// keep their defaults, so the message reads "Hi ," with nothing to do.
    /// </summary>
    private int stackCurrent = 1;


    private string currentFeedback = string.Empty;
    private string currentPlayer = string.Empty;


    void Start() {
        vComp = planes[0].position;
        vCarb = planes[2].position;
        vProt = planes[4].position;
    }

    void aaApplyPoints(int stack) {
        // Star system of sphere locations
        float tx = 0f;
        float ty = 1f;
        float ring = 20f;
        for (int i = 0; i < 8; i++) {
            float theta = i * 0.789f;
            float cs = Mathf.Cos(theta);
            float sn = Mathf.Sin(theta);

            // radial distance from the normalised GPS values
            ring = Global.radius * Global.rfactor * Global.gpsNorm[i,stack];
            float xx = ring * (cs * tx - sn * ty);
            float yy = ring * (sn * tx + cs * ty);
            Vector3 t = new Vector3(xx, yy, 0f);
            sphere[i].position = t;
        }
    }

    void aaAnimate() {
        // Across a 120-step cycle, the factor grows by 1.2 per step below frame 20, holds at 1
        // from frame 20 to 100, and shrinks by 0.8 per step after that. Starting from 1 at frame
        // 100, nineteen shrink steps leave about 0.014. The twenty grow steps after the reset
        // reach only about 0.55 before frame 20 snaps the factor back to 1.
        if (frameCount > 100) {
            Global.rfactor *= 0.8f;
        }
        if (frameCount < 20) {
            Global.rfactor *= 1.2f;
        }
        if (frameCount >= 20 && frameCount <= 100) {
            Global.rfactor = 1f;
        }
        //size limit
        if (Global.rfactor > 1f) {
            Global.rfactor = 1f;
        }
    }

    void aaReadInNewPlayer() {
        // Entries 0 and 1 are never compared. If several entries match, the last one wins; if none
        // match, the previous player's values remain. currentDist is set only when the
        // anthropometric name matches.
        for (int i = 2; i < Global.stackCountAnthro; i++) {
            if (Global.playerName[stackCurrent] == Global.playerNameAnthro[i]) {
                currentBF = Global.currentBodyFatAnthro_p1[i];
                currentBFTarget = Global.targetBodyFatAnthro_p1[i];
                currentBFError = Global.currentBodyFatAnthroError_p1[i];
                currentDist = Global.gpsVar[0, stackCurrent];
            }
        }
        for (int i = 2; i < Global.stackCountMatch; i++) {
            if (Global.playerName[stackCurrent] == Global.playerNameMatch[i]) {
                currentPlayer = Global.playerNameMatch[i];
                currentPlayed = Global.played_p1[i];
                currentWillPlay = Global.willPlay_p1[i];
                currentDaySinceLastGame = (int)Global.dateSinceLastGame_p1[i].TotalDays;
            }
        }
    }

    void FixedUpdate() {

        frameCount++;
        if (frameCount % 120 == 0) {
            frameCount = 0;
            // new set of data
            if (stackCurrent >= Global.stackCountGPS - 1) {
                stackCurrent = 0;
            } else {
                stackCurrent++;
            }
            aaReadInNewPlayer();
        }
        // rfactor is a universal variable that makes all the views of the data correct on screen
        aaAnimate();

        float shownScale = 1.5f;
        float hiddenScale = 0.003f;
        bool carbload = false;
        bool protein = false;
        bool compression = false;

        // A distance at or below 3500 sets neither shake, and the first two tests can never both
        // hold. Above 5000, the last test forces the recovery shake whatever the error is. For
        // example, an error of 12 at a distance of 4200 gives protein, while the same error at
        // 5200 gives carbload.
        if (currentBFError < 0f && currentDist > 3500f) {
            carbload = true;
            protein = false;
        }
        if (currentBFError > 10f && currentDist > 3500f && currentDist < 5000f) {
            carbload = false;
            protein = true;
        }
        if (currentDist > 5000f) {
            carbload = true;
            protein = false;
        }

        // Qualifies only when exactly one whole day has passed since the last game, more than 15
        // have been played, and willPlay equals 1.
        if (currentDaySinceLastGame == 1 && currentPlayed > 15 && currentWillPlay == 1) {
            compression = true;
        } else {
            compression = false;
        }
        // format message
        currentFeedback = "Hi " + currentPlayer + ",";
        // Each piece of advice uses a pair of planes. When it is active, the even plane is full
        // size and bobs one unit up and down around its base position; otherwise the odd plane is
        // full size. The other plane of the pair shrinks to 0.003, and both scale with rfactor.
        if (compression) {
            currentFeedback += "\r\nPlease wear your compression garment to aid recovery";
            planes[0].position = new Vector3(vComp.x, vComp.y + Mathf.Sin(Time.realtimeSinceStartup * 10f) * 1f, vComp.z);
            planes[1].position = new Vector3(vComp.x, vComp.y, vComp.z);
            planes[0].localScale = new Vector3(Global.rfactor * shownScale, Global.rfactor * shownScale, Global.rfactor * shownScale);
            planes[1].localScale = new Vector3(Global.rfactor * hiddenScale, Global.rfactor * hiddenScale, Global.rfactor * hiddenScale);
        } else {
            planes[0].position = new Vector3(vComp.x, vComp.y, vComp.z);
            planes[1].localScale = new Vector3(Global.rfactor * shownScale, Global.rfactor * shownScale, Global.rfactor * shownScale);
            planes[0].localScale = new Vector3(Global.rfactor * hiddenScale, Global.rfactor * hiddenScale, Global.rfactor * hiddenScale);
        }

        if (carbload)
        {
            currentFeedback += "\r\nTake a recovery shake this afternoon";
            planes[2].position = new Vector3(vCarb.x, vCarb.y + Mathf.Sin(Time.realtimeSinceStartup * 10f) * 1f, vCarb.z);
            planes[3].position = new Vector3(vCarb.x, vCarb.y, vCarb.z);
            planes[2].localScale = new Vector3(Global.rfactor * shownScale, Global.rfactor * shownScale, Global.rfactor * shownScale);
            planes[3].localScale = new Vector3(Global.rfactor * hiddenScale, Global.rfactor * hiddenScale, Global.rfactor * hiddenScale);
        } else {
            planes[2].position = new Vector3(vCarb.x, vCarb.y, vCarb.z);
            planes[3].position = new Vector3(vCarb.x, vCarb.y, vCarb.z);
            planes[3].localScale = new Vector3(Global.rfactor * shownScale, Global.rfactor * shownScale, Global.rfactor * shownScale);
            planes[2].localScale = new Vector3(Global.rfactor * hiddenScale, Global.rfactor * hiddenScale, Global.rfactor * hiddenScale);
        }

        if (protein) {
            currentFeedback += "\r\nTake a protein shake this afternoon";
            planes[4].position = new Vector3(vProt.x, vProt.y + Mathf.Sin(Time.realtimeSinceStartup * 10f) * 1f, vProt.z);
            planes[5].position = new Vector3(vProt.x, vProt.y, vProt.z);
            planes[4].localScale = new Vector3(Global.rfactor * shownScale, Global.rfactor * shownScale, Global.rfactor * shownScale);
            planes[5].localScale = new Vector3(Global.rfactor * hiddenScale, Global.rfactor * hiddenScale, Global.rfactor * hiddenScale);
        } else {
            planes[4].position = new Vector3(vProt.x, vProt.y, vProt.z);
            planes[5].position = new Vector3(vProt.x, vProt.y, vProt.z);
            planes[5].localScale = new Vector3(Global.rfactor * shownScale, Global.rfactor * shownScale, Global.rfactor * shownScale);
            planes[4].localScale = new Vector3(Global.rfactor * hiddenScale, Global.rfactor * hiddenScale, Global.rfactor * hiddenScale);
        }

        if (!compression && !carbload && !protein) {
            currentFeedback += "\r\nNothing for you to do this afternoon";
        }

        currentFeedback += "\r\nThanks\r\nSam";
        textMessage.text = currentFeedback;

        // Runs after aaAnimate, so the spheres use this step's rfactor.
        aaApplyPoints(stackCurrent);
    }
}
