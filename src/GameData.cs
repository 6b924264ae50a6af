/*
 * Keeps player progress in an XML file under Application.persistentDataPath and moves it to and
 * from GameState's static fields. Awake calls LoadPlayer. LoadPlayer either reads the file element
 * by element into GameState or, when no file exists yet, copies the bundled gameD text resource
 * there. SavePlayer later rewrites the recognised elements of that existing file and saves it
 * back, so saving depends on the file having been created by an earlier load. playEDtimes counts
 * Start calls in memory, and the other statics declared here are not touched by the save or load
 * paths.
 */
using System;
using System.Net.NetworkInformation;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;

public class GameData : MonoBehaviour
{
    /// <summary>
    /// Save and load below move values between the file and GameState's statics, not these fields,
    /// so these keep only their in-memory values.
    /// </summary>
    public static int BestScore;
    public static int blood;
    public static bool fleaVB;
    public static bool beeVB;
    public static bool wenVB;
    public static bool flyVB;
    public static bool POPUPrate_ED;
    public static bool POPUPad_ED;
    /// <summary>
    /// Incremented in Start each time a GameData component starts; the matching playEDtime element
    /// is matched but skipped, so the count is not written to the file.
    /// </summary>
    public static int playEDtimes;
    private static System.Collections.Generic.Dictionary<string, int> MaxLevel = new System.Collections.Generic.Dictionary<string, int>();
    private static System.Collections.Generic.Dictionary<string, int> MaxJifen = new System.Collections.Generic.Dictionary<string, int>();
    /// <summary>
    /// Both flags start as true in every process; their XML elements are matched but not read, so a
    /// value in the file does not change them.
    /// </summary>
    public static bool ONCE_PUSH = true;
    public static bool ONCE_REPORT_NOPUSH = true;
    /// <summary>
    /// Loads the existing file, overwrites the inner text of each recognised element with the
    /// current GameState value, and saves to the same path. When the file is missing nothing is
    /// written. Elements with other names, and those in the empty cases, keep the text they already
    /// had.
    /// </summary>
    public static void SavePlayer()
    {
	    XmlDocument doc = new XmlDocument();
	    // With no resolver set, XmlDocument does not fetch external DTDs or entities that the file
	    // references while loading.
	    doc.XmlResolver = null;
	    if(File.Exists(Application.persistentDataPath + "/gameD.xml"))
	    {
	    	XmlNodeList gameDNodes;
			string path=Application.persistentDataPath + "/gameD.xml";
	    	doc.Load(path);
	    	// Only direct children of the document's first node are scanned, so saved values must
	    	// sit at that level; deeper elements are never visited.
	    	gameDNodes = doc.FirstChild.ChildNodes;
	    	foreach (XmlNode gameDnode in gameDNodes)
	    	{
			    switch (gameDnode.Name)
			    {
			    	// Values go out through ToString, giving text such as "42" or "True"/"False",
			    	// which LoadPlayer's Convert calls parse back.
			    	case "bestScore":gameDnode.InnerText = GameState.TheBestScore.ToString();
			    		break;
			    	// Recognised names with an empty case leave the element's text exactly as it
			    	// was loaded.
			    	case "U3DADS":
			    		break;
			    	case "goldstar":gameDnode.InnerText = GameState.GoldStar.ToString();
			    		break;
			    	case "ballappearanceid":gameDnode.InnerText = GameState.BallAppearanceIndex.ToString();
			    		break;
			    	case "flyVB":
			    		break;
			    	case "playEDtime":
			    		break;
			    	case "ADS":gameDnode.InnerText = GameState.isShowAds.ToString();
			    		break;
			    	case "newStimes":
			    		break;
			    	case "POPUPrate_ED":
			    		break;
			    	case "POPUPad_ED":
			    		break;
			    	case "ONCE_PUSH":
			    		break;
			    	case "ONCE_REPORT_NOPUSH":
			    		break;
			    	// Element GoodsUnlockDataNN takes GameState.GoodsUnlockData[NN]; for example,
			    	// GoodsUnlockData05 receives entry 5. An index beyond the array's end throws
			    	// before doc.Save runs, leaving the file unchanged.
			    	case "GoodsUnlockData00":gameDnode.InnerText = GameState.GoodsUnlockData[0].ToString();
			    		break;
			    	case "GoodsUnlockData01":gameDnode.InnerText = GameState.GoodsUnlockData[1].ToString();
			    		break;
			    	case "GoodsUnlockData02":gameDnode.InnerText = GameState.GoodsUnlockData[2].ToString();
			    		break;
			    	case "GoodsUnlockData03":gameDnode.InnerText = GameState.GoodsUnlockData[3].ToString();
			    		break;
			    	case "GoodsUnlockData04":gameDnode.InnerText = GameState.GoodsUnlockData[4].ToString();
			    		break;
			    	case "GoodsUnlockData05":gameDnode.InnerText = GameState.GoodsUnlockData[5].ToString();
			    		break;
			    	case "GoodsUnlockData06":gameDnode.InnerText = GameState.GoodsUnlockData[6].ToString();
			    		break;
			    	case "GoodsUnlockData07":gameDnode.InnerText = GameState.GoodsUnlockData[7].ToString();
			    		break;
			    	case "GoodsUnlockData08":gameDnode.InnerText = GameState.GoodsUnlockData[8].ToString();
			    		break;
			    	case "GoodsUnlockData09":gameDnode.InnerText = GameState.GoodsUnlockData[9].ToString();
			    		break;
			    	case "GoodsUnlockData10":gameDnode.InnerText = GameState.GoodsUnlockData[10].ToString();
			    		break;
			    	case "GoodsUnlockData11":gameDnode.InnerText = GameState.GoodsUnlockData[11].ToString();
			    		break;
			    	case "GoodsUnlockData12":gameDnode.InnerText = GameState.GoodsUnlockData[12].ToString();
			    		break;
			    	case "GoodsUnlockData13":gameDnode.InnerText = GameState.GoodsUnlockData[13].ToString();
			    		break;
			    	case "GoodsUnlockData14":gameDnode.InnerText = GameState.GoodsUnlockData[14].ToString();
			    		break;
			    	case "GoodsUnlockData15":gameDnode.InnerText = GameState.GoodsUnlockData[15].ToString();
			    		break;
			    	case "GoodsUnlockData16":gameDnode.InnerText = GameState.GoodsUnlockData[16].ToString();
			    		break;
			    	case "GoodsUnlockData17":gameDnode.InnerText = GameState.GoodsUnlockData[17].ToString();
			    		break;
			    	case "GoodsUnlockData18":gameDnode.InnerText = GameState.GoodsUnlockData[18].ToString();
			    		break;
			    	case "GoodsUnlockData19":gameDnode.InnerText = GameState.GoodsUnlockData[19].ToString();
			    		break;
			    	case "GoodsUnlockData20":gameDnode.InnerText = GameState.GoodsUnlockData[20].ToString();
			    		break;
			    	case "GoodsUnlockData21":gameDnode.InnerText = GameState.GoodsUnlockData[21].ToString();
			    		break;
			    	case "GoodsUnlockData22":gameDnode.InnerText = GameState.GoodsUnlockData[22].ToString();
			    		break;
			    	case "GoodsUnlockData23":gameDnode.InnerText = GameState.GoodsUnlockData[23].ToString();
			    		break;
			    	case "GoodsUnlockData24":gameDnode.InnerText = GameState.GoodsUnlockData[24].ToString();
			    		break;
			    	case "GoodsUnlockData25":gameDnode.InnerText = GameState.GoodsUnlockData[25].ToString();
			    		break;
			    	case "GoodsUnlockData26":gameDnode.InnerText = GameState.GoodsUnlockData[26].ToString();
			    		break;
			    	case "GoodsUnlockData27":gameDnode.InnerText = GameState.GoodsUnlockData[27].ToString();
			    		break;
			    }// switch
	    	}//foreach
	    	// Writing back to the path it was loaded from replaces the whole file with the edited
	    	// document.
	    	doc.Save(path);
	   }
    }
    /// <summary>
    /// Reads the save file into GameState, or creates the file from the bundled resource on the
    /// first run. Score, appearance index and gold stars go through locals and reach GameState only
    /// at the end. The ads flag and the unlock entries are written to GameState as soon as their
    /// elements are met.
    /// </summary>
    public static void LoadPlayer()
    {
    	// These locals start at 0, which is what GameState receives when the file lacks the
    	// elements or has just been created.
    	int tmp_BestScore=0;
    	int tmp_BallAppearanceIndex =0;
    	int tmp_GoldStar=0;
    	XmlDocument doc = new XmlDocument();
    	doc.XmlResolver = null;
    		string filePath = Application.persistentDataPath + "/gameD.xml";
	    if(File.Exists(Application.persistentDataPath + "/gameD.xml"))
	    {
	    	doc.Load(filePath);
	    	XmlNodeList gameDNodes= doc.FirstChild.ChildNodes;
	    	foreach (XmlNode gameDnode in gameDNodes)
	    	{
			    switch (gameDnode.Name)
			    {
			    	case "bestScore":
			    		// Convert.ToInt32 throws FormatException for empty or non-numeric text, so
			    		// a damaged value ends the load before the final three assignments.
			    		tmp_BestScore = Convert.ToInt32(gameDnode.InnerText);
			    		break;
			    	case "U3DADS":

			    		break;
			    	case "goldstar":
			    		tmp_GoldStar = Convert.ToInt32(gameDnode.InnerText);
			    		break;
			    	case "ballappearanceid":
			    		tmp_BallAppearanceIndex = Convert.ToInt32(gameDnode.InnerText);
			    		break;
			    	case "flyVB":

			    		break;
			    	// Convert.ToBoolean accepts "True" or "False" in any letter case, matching
			    	// what SavePlayer writes, and throws FormatException otherwise.
			    	case "ADS": GameState.isShowAds = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "playEDtime":
			    		break;
			    	case "newStimes":
			    		break;
			    	case "POPUPrate_ED":
			    		break;
			    	case "POPUPad_ED":
			    		break;
			    	case "ONCE_PUSH":
			    		break;
			    	case "ONCE_REPORT_NOPUSH":
			    		break;
			    	// An unlock entry whose element is absent keeps its initial value from
			    	// GameState.
			    	case "GoodsUnlockData00": GameState.GoodsUnlockData[0] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData01": GameState.GoodsUnlockData[1] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData02": GameState.GoodsUnlockData[2] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData03": GameState.GoodsUnlockData[3] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData04": GameState.GoodsUnlockData[4] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData05": GameState.GoodsUnlockData[5] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData06": GameState.GoodsUnlockData[6] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData07": GameState.GoodsUnlockData[7] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData08": GameState.GoodsUnlockData[8] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData09": GameState.GoodsUnlockData[9] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData10": GameState.GoodsUnlockData[10] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData11": GameState.GoodsUnlockData[11] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData12": GameState.GoodsUnlockData[12] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData13": GameState.GoodsUnlockData[13] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData14": GameState.GoodsUnlockData[14] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData15": GameState.GoodsUnlockData[15] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData16": GameState.GoodsUnlockData[16] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData17": GameState.GoodsUnlockData[17] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData18": GameState.GoodsUnlockData[18] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData19": GameState.GoodsUnlockData[19] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData20": GameState.GoodsUnlockData[20] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData21": GameState.GoodsUnlockData[21] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData22": GameState.GoodsUnlockData[22] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData23": GameState.GoodsUnlockData[23] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData24": GameState.GoodsUnlockData[24] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData25": GameState.GoodsUnlockData[25] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData26": GameState.GoodsUnlockData[26] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    	case "GoodsUnlockData27": GameState.GoodsUnlockData[27] = Convert.ToBoolean(gameDnode.InnerText);
			    		break;
			    }// switch
	    	}//foreach
	    }// if(File.Exists(Application.persistentDataPath + "/gameD.xml"))
	  	else{
	  		// On a first run the bundled gameD text asset is parsed and written out as the save
	  		// file, but its values are not read, so the three locals stay 0. A TextAsset named
	  		// gameD must exist under a Resources folder.
	  		TextAsset xmlFile = Resources.Load("gameD", typeof(TextAsset)) as TextAsset;
			doc.Load(new StringReader(xmlFile.text));
			doc.Save(Application.persistentDataPath + "/gameD.xml");
	  		}

	     // Assigned after both branches, so these three values are replaced on every load.
	     GameState.TheBestScore=tmp_BestScore;
	     GameState.BallAppearanceIndex = tmp_BallAppearanceIndex;
         GameState.GoldStar = tmp_GoldStar;
	    }
    
    
    /// <summary>
    /// Printing the path logs where the save lives. Loading in Awake fills GameState before any
    /// scene object's Start runs, including GoodsController.Start, which reads the unlock entries
    /// and the appearance index.
    /// </summary>
    void Awake ()
    {
    	print(Application.persistentDataPath);
    	LoadPlayer();
	}
	void Start () {
	playEDtimes++;
	}
	void Update () {
	
	}
}
