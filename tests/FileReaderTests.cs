/*
 * Runs filereader's Start against the exports on the FTP server and checks what it puts into the
 * static Global tables, the local copy it saves and the two summary texts. The test then replaces
 * the served GPS export with a 701-line file, runs Start again on the same object and checks that
 * the row count and the normalisation follow the new data. A finally block puts the served file
 * back, so a Start that throws does not leave the altered export behind.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Global is static, so the tests that touch it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FileReaderTests
{
    // Needs the FTP stand-in (stubs/ftp/start.sh) serving stubs/ftp/root.
    [Fact]
    public void StartLoadsTheExportsIntoGlobalAndWritesTheSummary()
    {
        string localCopy = Path.Combine(Application.persistentDataPath, "gpsMaster.csv");
        // With the local copy deleted first, the six-line check below can pass only if Start
        // writes the copy anew.
        File.Delete(localCopy);
        filereader reader = new GameObject("filereader").AddComponent<filereader>();
        reader.text3 = new GameObject("text3").AddComponent<Text>();
        reader.text4 = new GameObject("text4").AddComponent<Text>();

        reader.gameObject.SendMessage("Start");

        Assert.Equal(6, File.ReadAllLines(localCopy).Length);
        Assert.Equal(7, Global.stackCountGPS);
        Assert.Equal("Adams", Global.playerName[2]);
        Assert.Equal(6120f, Global.distance_p1[2]);
        Assert.Equal(12f, Global.rhie_p1[2]);
        Assert.Equal(0f, Global.hsr_p1[3]);
        Assert.Equal(0f, Global.maxvel_p1[4]);
        Assert.Equal(0f, Global.maxvel_p1[5]);
        Assert.Equal(new[] { "distance", "speed", "hsr", "maxvel", "rhie", "maxhr", "pl", "plpermin", "plperslow" }, Global.gpsName.Take(9));
        Assert.Equal(1f, Global.gpsNorm[0, 2]);
        // Row 0 of gpsNorm is each distance divided by the largest one, 6120, so 4200 becomes
        // about 0.686.
        Assert.Equal(4200f / 6120f, Global.gpsNorm[0, 3], 5);
        Assert.Equal(0f, Global.gpsNorm[3, 4]);
        Assert.Equal("target", Global.anthroHeading[1]);
        Assert.Equal("lastGame", Global.matchHeading[1]);
        Assert.Equal(20f, Global.currentBodyFatAnthroError_p1[3], 4);
        Assert.Equal(-5f, Global.currentBodyFatAnthroError_p1[4], 4);
        // The expected value is measured from today, so it changes with the clock on the machine
        // running the test.
        Assert.Equal(DateTime.Now.Date - new DateTime(2026, 12, 12), Global.dateSinceLastGame_p1[2]);
        Assert.Equal(20, Global.played_p1[4]);
        Assert.Equal(0, Global.willPlay_p1[4]);
        Assert.Equal("distance\r\n\r\n0", reader.text3.text);
        Assert.StartsWith(Global.dateSinceLastGame_p1[2] + " 6\r\n Adams 5\r\n Brown 20\r\n Clarke -5", reader.text4.text);

        // A 700-row export: the last row, the longest distance, sets the scale for every row.
        string export = Path.Combine(AppContext.BaseDirectory,
            "../../../../stubs/ftp/root/www/data/statsexport/gpsMaster.csv");
        string[] served = File.ReadAllLines(export);
        try {
            // The file written here has 701 lines: the header, 699 copies of the first data row
            // and one row whose distance is 9000. So stackCountGPS becomes 702, row 2 scales to
            // 6120 / 9000 ≈ 0.68 and the last row, 701, scales to 1.
            File.WriteAllLines(export, served.Take(1).Concat(Enumerable.Repeat(served[1], 699))
                .Append(served[1].Replace(",6120,", ",9000,")));
            reader.gameObject.SendMessage("Start");
        } finally {
            File.WriteAllLines(export, served);
        }
        Assert.Equal(702, Global.stackCountGPS);
        Assert.Equal(6120f / 9000f, Global.gpsNorm[0, 2], 5);
        Assert.Equal(1f, Global.gpsNorm[0, 701]);
    }
}
