/*
 * Downloads three comma-separated exports from an FTP server in turn, copies each to a local
 * folder and loads its lines into the shared Global.lineString buffer. Each parse method reads
 * that buffer right after its download, so Start must keep every download-then-parse pair
 * together, because the next download clears the buffer. The parsers put the header line at index
 * 1 and data rows from index 2, then convert numeric text into the _p1 arrays. The GPS values also
 * feed a per-row normalisation, and Start writes a few results into two Text fields.
 */
using UnityEngine;
using System.IO;
using UnityEngine.UI;
using System;
using System.Net.Sockets;
using System.Net;

public class filereader : MonoBehaviour {




	/// <summary>
	/// Both are written in Start, so both must be assigned in the inspector or Start throws.
	/// </summary>
	public Text text4;
	public Text text3;

	/// <summary>
	/// Holds the split fields of the current line; the first Split replaces this initial array.
	/// </summary>
	string[] parts = new string[5000];




	/// <summary>
	/// Returns nothing; its results are the local copy at Global.LocalFileName1/FILENAME,
	/// Global.lineString with one line per entry, and the line count in Global.wLineCount. Nothing
	/// here catches network or file errors, so they leave as exceptions.
	/// </summary>
	private void aaDownloadSpecificFileOnServer(string FILENAME)
	{

		string sourcePath = Global.LocalFileName1;


		string ftpFullPath = "ftp://ftp.datahost.example/www/data/statsexport/"+FILENAME;
		FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(ftpFullPath);
		
		reqFTP.Credentials = new NetworkCredential(Global.Username, Global.Password);
		reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;

		FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
		Stream responseStream = response.GetResponseStream();
		// FileMode.Create overwrites an earlier local copy with the same name.
		FileStream writeStream = new FileStream(sourcePath+"/"+FILENAME, FileMode.Create);
		int Length = 2048;
		Byte[] buffer = new Byte[Length];
		// Read returns 0 only at end of stream, so the loop copies until the download ends, and a
		// short read just writes fewer bytes.
		int bytesRead = responseStream.Read(buffer, 0, Length);
		while (bytesRead > 0)
		{
			writeStream.Write(buffer, 0, bytesRead);
			bytesRead = responseStream.Read(buffer, 0, Length);
		}
		responseStream.Close();
		writeStream.Close();
		response.Close();


		reqFTP = null;
		response = null; 




		// Clearing the buffer stops lines from a longer earlier file from lingering after the new
		// file's last line.
		for (int i = 0; i < Global.timesMax; i++) {
			Global.lineString [i] = string.Empty;		} 

		// Read the file line by line.
		Global.wLineCount = 0;
		using (StreamReader file = new StreamReader (sourcePath + "/" + FILENAME)) {			
			string line = String.Empty;
			while ((line = file.ReadLine ()) != null) {
				Global.lineString [Global.wLineCount] = line;
				Global.wLineCount++;
			}
		}
	}




	/// <summary>
	/// Reads columns by position, so the export's column order must match these assignments, and a
	/// line with fewer than 16 fields throws IndexOutOfRangeException.
	/// </summary>
	private void aaParseFileGPS()
	{		
		// Starting at 1 puts the header line at index 1 and data rows from 2. A three-line file
		// fills indices 1–3 and leaves stackCountGPS at 4, so the loops below visit 2 and 3.
		Global.stackCountGPS = 1;
		for(int i = 0; i < Global.wLineCount;i++){
			int j = 0;
			parts = Global.lineString[i].Split(',');
			
			Global.sessionCode[Global.stackCountGPS] = parts[j]; j++;
			Global.date[Global.stackCountGPS] = parts[j]; j++;
			Global.week[Global.stackCountGPS] = parts[j]; j++;
			Global.typology[Global.stackCountGPS] = parts[j]; j++;
			Global.sessionName[Global.stackCountGPS] = parts[j]; j++;
			Global.playerName[Global.stackCountGPS] = parts[j]; j++;
			Global.distance[Global.stackCountGPS] = parts[j]; j++;
            Global.speed[Global.stackCountGPS] = parts[j]; j++;
            Global.hsr[Global.stackCountGPS] = parts[j]; j++;
            Global.maxvel[Global.stackCountGPS] = parts[j]; j++;
            Global.rhie[Global.stackCountGPS] = parts[j]; j++;
			Global.greaterthan90[Global.stackCountGPS] = parts[j]; j++;
			Global.maxhr[Global.stackCountGPS] = parts[j]; j++;
			Global.pl[Global.stackCountGPS] = parts[j]; j++;
			Global.plpermin[Global.stackCountGPS] = parts[j]; j++;
			Global.plperslow[Global.stackCountGPS] = parts[j]; 
                     
			Global.stackCountGPS++;

		}




		// Cells holding "#N/A" become 0. Any other text goes through Convert.ToSingle, which
		// throws on non-numeric text.
		for (int i = 2; i < Global.stackCountGPS; i++) {
			if (Global.distance [i] != "#N/A") {
				Global.distance_p1 [i] = System.Convert.ToSingle (Global.distance [i]);
			} else {
				Global.distance_p1 [i] = 0.0f;
			}
			if (Global.speed [i] != "#N/A") {
				Global.speed_p1 [i] = System.Convert.ToSingle (Global.speed [i]);
			} else {
				Global.speed_p1 [i] = 0.0f;
			}
			if (Global.hsr [i] != "#N/A") {
                Global.hsr_p1[i] = System.Convert.ToSingle(Global.hsr[i]);
            }
			else {
                Global.hsr_p1[i] = 0.0f;
            }
			if (Global.maxvel [i] != string.Empty && Global.maxvel [i] != "#N/A") {
				Global.maxvel_p1 [i] = System.Convert.ToSingle (Global.maxvel [i]);
			} else {
				Global.maxvel_p1 [i] = 0.0f;
			}
			if (Global.rhie [i] != "#N/A") {
				Global.rhie_p1 [i] = System.Convert.ToInt32 (Global.rhie [i]);
			} else {
				Global.rhie_p1 [i] = 0.0f;
			}
			if (Global.maxhr [i] != "#N/A") {
                Global.maxhr_p1[i] = System.Convert.ToSingle(Global.maxhr[i]);
            }
			else {
                Global.maxhr_p1[i] = 0.0f;
            }
			if (Global.pl [i] != "#N/A") {
                Global.pl_p1[i] = System.Convert.ToSingle(Global.pl[i]);
            }
			else {
                Global.pl_p1[i] = 0.0f;
            }
			if (Global.plpermin [i] != "#N/A") {
                Global.plpermin_p1[i] = System.Convert.ToSingle(Global.plpermin[i]);
            }
			else {
                Global.plpermin_p1[i] = 0.0f;
            }
			if (Global.plperslow [i] != "#N/A") {
                Global.plperslow_p1[i] = System.Convert.ToSingle(Global.plperslow[i]);
            }
			else {
                Global.plperslow_p1[i] = 0.0f;
            }
		}







		
                
		

		// The row order here fixes what gpsVar rows 0–8 mean for gpsMax, gpsNorm and gpsName.
		for (int i = 2; i < Global.stackCountGPS; i++) {
			Global.gpsVar[0,i] = Global.distance_p1[i];
			Global.gpsVar[1,i] = Global.speed_p1[i];
            Global.gpsVar[2,i] = Global.hsr_p1[i];
            Global.gpsVar[3,i] = Global.maxvel_p1[i];
            Global.gpsVar[4,i] = Global.rhie_p1[i];
            Global.gpsVar[5,i] = Global.maxhr_p1[i];
            Global.gpsVar[6,i] = Global.pl_p1[i];
            Global.gpsVar[7,i] = Global.plpermin_p1[i];
            Global.gpsVar[8,i] = Global.plperslow_p1[i];
		}

		// Headings come from the header row, so gpsName[k] labels gpsVar row k.
		Global.gpsName [0] = Global.distance [1];
		Global.gpsName [1] = Global.speed [1];
        Global.gpsName[2] = Global.hsr[1];
        Global.gpsName[3] = Global.maxvel[1];
        Global.gpsName[4] = Global.rhie[1];
        Global.gpsName[5] = Global.maxhr[1];
        Global.gpsName[6] = Global.pl[1];
        Global.gpsName[7] = Global.plpermin[1];
        Global.gpsName[8] = Global.plperslow[1];
	}





	/// <summary>
	/// Expects three columns per line: name, target body fat and current body fat.
	/// </summary>
	private void aaParseFileAnthro()
	{		
		Global.stackCountAnthro = 1;
		for(int i = 0; i < Global.wLineCount;i++){
			int j = 0;
			parts = Global.lineString[i].Split(',');
			
			Global.playerNameAnthro[Global.stackCountAnthro] = parts[j]; j++;
			Global.targetBodyFatAnthro[Global.stackCountAnthro] = parts[j]; j++;
			Global.currentBodyFatAnthro[Global.stackCountAnthro] = parts[j]; 
			
			Global.stackCountAnthro++;
		}



		
		
		for (int i = 2; i < Global.stackCountAnthro; i++) {
			Global.playerNameAnthro_p1 [i] = Global.playerNameAnthro [i];
			Global.targetBodyFatAnthro_p1 [i] = System.Convert.ToSingle (Global.targetBodyFatAnthro [i]);
			Global.currentBodyFatAnthro_p1 [i] = System.Convert.ToSingle (Global.currentBodyFatAnthro [i]);
			// Gives the percent deviation from target: current 12 and target 10 give 100 * (12 -
			// 10) / 10 = 20. A zero target makes this float division yield infinity or NaN rather
			// than throw.
			Global.currentBodyFatAnthroError_p1 [i] = 100.0f * (Global.currentBodyFatAnthro_p1 [i] - Global.targetBodyFatAnthro_p1 [i]) / Global.targetBodyFatAnthro_p1 [i];
		}

		Global.anthroHeading [0] = Global.playerNameAnthro [1];
		Global.anthroHeading [1] = Global.targetBodyFatAnthro [1];
		Global.anthroHeading [2] = Global.currentBodyFatAnthro [1];
	}









	/// <summary>
	/// Expects four columns per line: name, date of last game, played and will play.
	/// </summary>
	private void aaParseFileMatch()
	{	

		// Using the date alone drops the time of day, so the day counts start from midnight.
		DateTime today = DateTime.Now.Date;
		UnityEngine.Debug.Log (today.Date.ToString ());

		Global.stackCountMatch = 1;
		for(int i = 0; i < Global.wLineCount;i++){
			int j = 0;
			parts = Global.lineString[i].Split(',');
			
			Global.playerNameMatch[Global.stackCountMatch] = parts[j]; j++;
			Global.dateOfLastGame[Global.stackCountMatch] = parts[j]; j++;
			Global.played[Global.stackCountMatch] = parts[j]; j++;
			Global.willPlay[Global.stackCountMatch] = parts[j];

			Global.stackCountMatch++;
		}

	




		
		
		for (int i = 2; i < Global.stackCountMatch; i++) {
			Global.playerNameMatch_p1 [i] = Global.playerNameMatch [i];
			// Convert.ToDateTime parses with the current culture's date format.
			Global.dateOfLastGame_p1 [i] = System.Convert.ToDateTime (Global.dateOfLastGame [i]) ;
			Global.played_p1 [i] = System.Convert.ToInt32 (Global.played [i]);
			Global.willPlay_p1 [i] = System.Convert.ToInt32 (Global.willPlay [i]);

			// Stores a TimeSpan; a last game three days before today gives 3.00:00:00.
			Global.dateSinceLastGame_p1 [i] = today - Global.dateOfLastGame_p1 [i];

		}



		

		Global.matchHeading [0] = Global.playerNameMatch [1];
		Global.matchHeading [1] = Global.dateOfLastGame [1];
		Global.matchHeading [2] = Global.played [1];
		Global.matchHeading [3] = Global.willPlay [1];
	}




	/// <summary>
	/// For each of the nine rows, finds the maximum over columns begin to end-1 and divides every
	/// value in that range by it, so the largest becomes 1. With a maximum of 8000, a value of 6000
	/// becomes 0.75. Because the maximum starts at 0, a row with no positive value is skipped and
	/// its gpsNorm entries keep their earlier contents.
	/// </summary>
	private void aaDecideOnScale( int begin, int end )
	{
		for (int i = 0; i < 9; i++) {
			Global.gpsMax[i] = 0.0f;
			
			for (int j = begin; j < end; j++) {
				if (Global.gpsVar[i, j] > Global.gpsMax[i]) {
					Global.gpsMax [i] = Global.gpsVar [i, j];
				}
			}

		}
		for (int i = 0; i < 9; i++) {
			if (Global.gpsMax [i] > 0.0f) {
				for (int j = begin; j < end; j++) {
					Global.gpsNorm [i, j] = Global.gpsVar [i, j] / Global.gpsMax [i];
				}
			}
		}
	}





		
	// Use this for initialization
	void Start () {
		// Each parse must directly follow its own download because all three share
		// Global.lineString.
		aaDownloadSpecificFileOnServer ("gpsMaster.csv");
		aaParseFileGPS ();
		aaDownloadSpecificFileOnServer ("anthrometrics.csv");
		aaParseFileAnthro ();
		aaDownloadSpecificFileOnServer ("matchplay.csv");
		aaParseFileMatch ();

		// Normalises every GPS data row, 2 to stackCountGPS-1.
		aaDecideOnScale( 2, Global.stackCountGPS );

		UnityEngine.Debug.Log(Global.dateSinceLastGame_p1[2].TotalDays.ToString());

		text4.text = Global.dateSinceLastGame_p1 [2].ToString ();


		// At this point wLineCount holds the line count of matchplay.csv, the last file loaded.
		text4.text += " " +Global.wLineCount.ToString();
		text3.text = Global.distance [1];
		text3.text += "\r\n"+Global.distance [650];
		text3.text += "\r\n" + Global.distance_p1[650];


		// Adds one line per body-fat row, giving the player name and the percent deviation.
		for (int i = 2; i<Global.stackCountAnthro ; i++)
		{
			text4.text += "\r\n " + Global.playerNameAnthro_p1[i] + " " + Global.currentBodyFatAnthroError_p1[i].ToString();
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
