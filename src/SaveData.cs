/*
 * Holds the player's progress and options in public fields and mirrors them as JSON to
 * GameSaves.dat under the persistent data path, using the serializable GameSaves class. Awake
 * loads the file, so scripts that find this object by the Save tag in their Start already see
 * saved values. Save writes every field back. restart overwrites the file with defaults and leaves
 * the in-memory fields unchanged.
 */
using UnityEngine;
using System.IO;
using System;


[Serializable]
public class GameSaves
{
	public int ScorePoints;
	public int DurabilitySword;
	public int Coins;
	public int DurabilityShield;
	public int Level;
	public bool OptionsMusic;
	public float OptionsVolume;
	public String SceneLoad;
	
	public override string ToString()
	{
		return string.Format (" ScorePoints:{0} \n Sword:{1} \n Coins:{2} \n Shield:{3} \n Level:{4} \n Music: {5} \n Volume: {6} ",ScorePoints,DurabilitySword,Coins,DurabilityShield,Level,OptionsMusic,OptionsVolume);
	}
}
public class SaveData : MonoBehaviour {
	private string FilePath;
	private string jsonString;
	private bool AwakeAux;
	private float tiempo = 0;
	
	//Valores resetiables
	[HideInInspector]
	public int ScorePointsINT;
	/// <summary>
	/// These field defaults apply whenever no save file exists or the file fails to parse: sword
	/// durability 100, level 1, and zero coins, shield and score.
	/// </summary>
	[HideInInspector]
	public int CoinsINT = 0;
	[HideInInspector]
	public int DurabilityShieldINT = 0;
	
	[HideInInspector]
	public int DurabilitySwordINT = 100;
	[HideInInspector]
	public int LevelINT = 1;
	
	//Options
	[HideInInspector]
	public bool OptionsMusicBOOL;
	[HideInInspector]
	public float OptionsVolumeFLOAT;
	
	//Escena
	[HideInInspector]
	public string SceneString;
	
	// Use this for initialization
	void Awake () {
		
		Load();
		
	}
	
	void Start(){
		// Lifts a loaded Level of 0, such as from JSON with no Level key, up to 1. Level buttons
		// unlock when LevelINT is at least their Level, so this keeps the first level available.
		if (LevelINT == 0) {
			LevelINT = 1;
		}
		
	}

	public void restart(){
		// Only the file is rewritten; the fields keep their current values until Load runs again,
		// for example in the next Awake.
		GameSaves data = new GameSaves();
		data.ScorePoints=0;
		data.Coins=0;
		data.DurabilityShield=0;
		data.DurabilitySword=0;
		
		data.OptionsMusic=false;
		data.OptionsVolume=1;
		
		data.Level=1;	
		File.WriteAllText (Application.persistentDataPath + "/GameSaves.dat", JsonUtility.ToJson (data));
	}
	public void Save(){
		
		print ("EntroEnSave");
		GameSaves data = new GameSaves();
		data.ScorePoints=ScorePointsINT;
		data.Coins=CoinsINT;
		data.DurabilityShield=DurabilityShieldINT;
		data.DurabilitySword=DurabilitySwordINT;
		data.OptionsMusic=OptionsMusicBOOL;
		data.OptionsVolume=OptionsVolumeFLOAT;
		data.Level=LevelINT;
		// WriteAllText replaces the whole file, so each Save is a full snapshot rather than a
		// merge.
		File.WriteAllText (Application.persistentDataPath + "/GameSaves.dat", JsonUtility.ToJson (data));
		print (data);
	}
	public void Load(){
		if (File.Exists (Application.persistentDataPath + "/GameSaves.dat")) {
			print ("EntroEnLoad");
			
			jsonString = File.ReadAllText (Application.persistentDataPath + "/GameSaves.dat");
			GameSaves data;
			// Malformed JSON throws ArgumentException and a null result returns early; in both
			// cases every field keeps its earlier value.
			try {
				data = JsonUtility.FromJson<GameSaves> (jsonString);
			} catch (ArgumentException) {
				return;
			}
			if (data == null) {
				return;
			}
			
			CoinsINT=data.Coins;
			DurabilityShieldINT=data.DurabilityShield;
			DurabilitySwordINT=data.DurabilitySword;
			LevelINT=data.Level;
			ScorePointsINT=data.ScorePoints;
			OptionsMusicBOOL = data.OptionsMusic;
			OptionsVolumeFLOAT = data.OptionsVolume;
			print (data);
		}
		
	}
}
