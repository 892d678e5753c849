/*
 * Holds the app's shared state as static fields that any script can read or write without an
 * instance. The state covers text columns for session ratings, GPS metrics, body-fat records and
 * match records, and most of these columns have a matching _p1 array of typed values. It also
 * holds counters, the current selections, display timings, and file and server paths. Rows line up
 * across the arrays by a common index, so every array in one group must be written and read with
 * the same index. Because the fields are static, their values last for the whole run of the app
 * and survive scene changes, and nothing here ever clears them.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public class Global 
{


	/// <summary>
	/// Sets the length of every per-row array below, so valid row indexes run from 0 to 9999, and
	/// writing row 10000 throws IndexOutOfRangeException. Because this is a const, its value is
	/// copied into calling code when that code is compiled.
	/// </summary>
	public const int timesMax = 10000;
	public static float rfactor = 1f;
	public static float radius = 20f;
	public static int stackCountGPS = 1;
	public static int stackCountAnthro = 1;
	public static int stackCountMatch = 1;
	/// <summary>
	/// Entries in these string arrays that were never filled stay null, so readers must check for
	/// null as well as for text.
	/// </summary>
	public static string[] playerNameAnthro = new string[timesMax];
	public static string[] targetBodyFatAnthro = new string[timesMax];
	public static string[] currentBodyFatAnthro = new string[timesMax];
	public static string[] playerNameMatch = new string[timesMax];
	public static string[] dateOfLastGame = new string[timesMax];
	public static string[] willPlay = new string[timesMax];
	public static string[] played = new string[timesMax];

	/// <summary>
	/// Each _p1 array holds typed values beside the text arrays of the same name. An unfilled
	/// DateTime entry reads as DateTime.MinValue and a TimeSpan reads as zero. Unfilled ints and
	/// floats read as 0, which cannot be told apart from a real zero reading.
	/// </summary>
	public static string[] playerNameMatch_p1 = new string[timesMax];
	public static DateTime[] dateOfLastGame_p1 = new DateTime[timesMax];
	public static TimeSpan[] dateSinceLastGame_p1 = new TimeSpan[timesMax];
	public static int[] willPlay_p1 = new int[timesMax];
	public static int[] played_p1 = new int[timesMax];
	public static string[] playerNameAnthro_p1 = new string[timesMax];
	public static float[] targetBodyFatAnthro_p1 = new float[timesMax];
	public static float[] currentBodyFatAnthro_p1 = new float[timesMax];
	public static float[] currentBodyFatAnthroError_p1 = new float[timesMax];
	/// <summary>
	/// The heading arrays hold only 10 entries each, so a header with more than 10 columns would
	/// overflow them.
	/// </summary>
	public static string[] anthroHeading = new string[10];
	public static string[] matchHeading = new string[10];
	/// <summary>
	/// Unlike the fixed-size arrays, this is a plain int that any script can change at run time.
	/// </summary>
	public static int wLineCount = 1000;
	public static string[] lineString = new string[timesMax];

	// The FTP account comes from the FTP_PASSWORD and FTP_USERNAME settings of the environment.
	public static string Password = Environment.GetEnvironmentVariable("FTP_PASSWORD") ?? "YOUR_PASSWORD";
	public static string Username = Environment.GetEnvironmentVariable("FTP_USERNAME") ?? "YOUR_USERNAME";
	public static float timePhaseOut = 0.13f;
	public static float timePhaseOutSlow = 1f;




	public static string[] varName = new string[timesMax];
	public static string[] sessionCode = new string[timesMax];
	public static string[] week = new string[timesMax];
	public static string[] typology = new string[timesMax];
	public static string[] sessionName = new string[timesMax];
	public static string[] gpsName = new string[10];
	/// <summary>
	/// gpsVar and gpsNorm are indexed as [metric, row]. The first index runs from 0 to 9 and pairs
	/// with the same slot in gpsName and gpsMax, while the second index runs up to timesMax. For
	/// example, gpsVar[2, 5] is the third metric of the sixth row, and gpsName[2] and gpsMax[2]
	/// belong to that same metric.
	/// </summary>
	public static float[,] gpsVar = new float[10, timesMax];
	public static float[] gpsMax = new float[10];
	public static float[,] gpsNorm = new float[10, timesMax];
	public static string[] distance = new string[timesMax];
	public static string[] speed=new string[timesMax];
	public static string[] hsr=new string[timesMax];
	public static string[] maxvel=new string[timesMax];
	public static string[] rhie=new string[timesMax];
	public static string[] greaterthan90=new string[timesMax];
	public static string[] maxhr = new string[timesMax];
	public static string[] pl = new string[timesMax];
	public static string[] plpermin = new string[timesMax];
	public static string[] plperslow = new string[timesMax];

	public static float[] distance_p1 = new float[timesMax];
	public static float[] speed_p1=new float[timesMax];
	public static float[] hsr_p1=new float[timesMax];
	public static float[] maxvel_p1=new float[timesMax];
	public static float[] rhie_p1=new float[timesMax];
	public static DateTime[] greaterthan90_p1=new DateTime[timesMax];
	public static float[] maxhr_p1 = new float[timesMax];
	public static float[] pl_p1 = new float[timesMax];
	public static float[] plpermin_p1 = new float[timesMax];
	public static float[] plperslow_p1 = new float[timesMax];



	public static string[] deviceName = new string[timesMax];
	public static string[] type = new string[timesMax];
	public static string[] duration = new string[timesMax];
	/// <summary>
	/// The five dRPE arrays are parallel to each other and to playerName, teamName and dateValue,
	/// so one index selects one complete entry.
	/// </summary>
	public static float[] dRPE1 = new float[timesMax];
	public static float[] dRPE2 = new float[timesMax];
	public static float[] dRPE3 = new float[timesMax];
	public static float[] dRPE4 = new float[timesMax];
	public static float[] dRPE5 = new float[timesMax];
	public static string[] playerName = new string[timesMax];
	public static string[] teamName = new string[timesMax];
	public static string[] selectedTeamName = new string [timesMax];
	public static string[] time = new string[timesMax];
	public static string[] date = new string[timesMax];
	public static int[] field = new int[timesMax];
	public static DateTime[] dateValue = new DateTime[timesMax];

	public static string[] deviceName_p1 = new string[timesMax];
	public static string[] type_p1 = new string[timesMax];
	public static string[] duration_p1 = new string[timesMax];
	public static float[] dRPE1_p1 = new float[timesMax];
	public static float[] dRPE2_p1 = new float[timesMax];
	public static float[] dRPE3_p1 = new float[timesMax];
	public static float[] dRPE4_p1 = new float[timesMax];
	public static float[] dRPE5_p1 = new float[timesMax];
	public static string[] playerName_p1 = new string[timesMax];
	public static string[] teamName_p1 = new string[timesMax];
	public static string[] selectedTeamName_p1 = new string [timesMax];
	public static string[] time_p1 = new string[timesMax];
	public static string[] date_p1 = new string[timesMax];
	public static int[] field_p1 = new int[timesMax];
	public static DateTime[] dateValue_p1 = new DateTime[timesMax];
	public static float[] dateValueRel_p1 = new float[timesMax];	

	/// <summary>
	/// These are single values rather than arrays, so they hold one entry at a time and are
	/// overwritten by each new one.
	/// </summary>
	public static float currentdRPE1;
	public static float currentdRPE2;
	public static float currentdRPE3;
	public static float currentdRPE4;
	public static float currentdRPE5;
	/// <summary>
	/// filename has only 100 slots, which is a much smaller limit than the 10000 rows of the arrays
	/// above.
	/// </summary>
	public static string[] filename = new string[100];


	/// <summary>
	/// These counters start at zero and are changed only by code that uses this store.
	/// </summary>
	public static int fileOnServerCount = 0;
	public static float relTimeMax_p1 = 0;
	public static int count_p1 = 0;
	public static string currentPlayer = string.Empty;
	public static string currentDevice= string.Empty;
	public static string currentTeam= string.Empty;
	public static string currentType= string.Empty;
	public static string currentDuration= string.Empty;
	public static int timesAppUsed = 0;
	public static bool isConnectedToInternet = false;
	public static int f1=10;
	public static int f2 = 10;
	public static int f3=10;
	public static int fDebug=10;
	public static int f4=10;
	public static int f5=10;

	public static string CompletedPath="ftp://ftp.hosting.example/www/data/footballConference/";
	public static string ftpaddress="ftp://ftp.hosting.example/www/data/footballConference/"; 
	public static string LocalFileName = string.Empty;
	public static string ServerFileName = string.Empty;
	/// <summary>
	/// Application.persistentDataPath is read when Global is first touched, not at app start. Unity
	/// allows this call only on its main thread, so the first access to Global must come from that
	/// thread.
	/// </summary>
	public static string LocalFileName1 = Application.persistentDataPath;
	public static string ServerFileName1 = string.Empty;
	public static string LocalFileName2 = string.Empty;
	public static string ServerFileName2 = string.Empty;
	public static string LocalFileName3 = string.Empty;
	public static string ServerFileName3 = string.Empty;
	public static string LocalFileNameStatic = string.Empty;
	public static string ServerFileNameStatic = string.Empty;
	public static string ServerFileNameDownload = string.Empty;
	public static string LocalFileNameDownload = string.Empty;
	public static string PathFileName2 = string.Empty;
	/// <summary>
	/// questionString has 15 slots, so any index from 15 upward throws.
	/// </summary>
	public static string[] questionString = new string[15];


}
