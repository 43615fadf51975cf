using UnityEngine;

public class AudioVolumen : MonoBehaviour {
	private SaveData saveData;
	private GameObject saveDataObj;
	
	
	// Use this for initialization
	void Start () {
		
		saveDataObj = GameObject.FindGameObjectWithTag ("Save");
		saveData = saveDataObj.GetComponent<SaveData> ();
		
		AudioListener.volume = saveData.OptionsVolumeFLOAT;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
}
