/*
 * Sets a level button's sprite, and whether it can be clicked, from saved progress when the scene
 * starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelIndicator : MonoBehaviour {
	private SaveData saveData;
	private GameObject saveDataObj;
	public Sprite Locked;
	public Sprite Unlocked;
	public int Level;
	
	// Use this for initialization
	void Start () {
		
		saveDataObj = GameObject.FindGameObjectWithTag ("Save");
		saveData = saveDataObj.GetComponent<SaveData> ();
		
		// A button is unlocked once saved progress reaches its Level. With LevelINT 3, Levels 1 to
		// 3 unlock and Level 4 stays locked. Setting raycastTarget to false stops the image from
		// receiving clicks.
		if (saveData.LevelINT >= Level){
			GetComponent<Image>().raycastTarget = true;
			GetComponent<Image>().sprite=Unlocked;
		}else{
			GetComponent<Image>().raycastTarget = false;
			GetComponent<Image>().sprite=Locked;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
