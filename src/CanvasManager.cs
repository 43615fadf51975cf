/*
 * Switches between two child panels found by the names MainMenu and LevelSelector; only the main
 * menu shows at start, and each public method shows one panel and hides the other.
 */
using UnityEngine;

public class CanvasManager : MonoBehaviour {

	GameObject MainMenu,LevelSelector;
	
	// Use this for initialization
	void Start () {
	    MainMenu = gameObject.transform.Find("MainMenu").gameObject;
	    LevelSelector = gameObject.transform.Find("LevelSelector").gameObject;
		LevelSelector.SetActive(false);
	
	}
	
	public void activateMainMenu(){
		MainMenu.SetActive(true);
		LevelSelector.SetActive(false);
	}
	public void activateLevelSelector(){
		LevelSelector.SetActive(true);
		MainMenu.SetActive(false);
	}
}
