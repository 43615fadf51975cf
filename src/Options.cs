/*
 * Edits and stores audio options. The slider drives the listener volume live, and ExitSave writes
 * the volume and the music flag into SaveData and saves.
 */
using UnityEngine;
using UnityEngine.UI;

public class Options : MonoBehaviour {
	
	public Slider volume;
	public Toggle Music_No;
	
	private SaveData saveData;
	private GameObject saveDataObj;
	// Use this for initialization
	void Start () {
		
		print ("Opciones");
		
		saveDataObj = GameObject.FindGameObjectWithTag ("Save");
		saveData = saveDataObj.GetComponent<SaveData> ();
		
		volume.value = saveData.OptionsVolumeFLOAT;
		// The toggle means music off, so it shows the inverse of the saved flag, and ExitSave
		// inverts it back.
		Music_No.isOn = !saveData.OptionsMusicBOOL;
		
	}
	
	public void ExitSave(){
		// Reads the listener volume, which Update keeps equal to the slider value every frame.
		saveData.OptionsVolumeFLOAT = AudioListener.volume;
		if (Music_No.isOn) {
			saveData.OptionsMusicBOOL = false;
			saveData.Save();
		} else {
			saveData.OptionsMusicBOOL = true;
			saveData.Save();
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		AudioListener.volume = volume.value;
	}
}
