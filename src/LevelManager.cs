/*
 * Public methods that load the DemoEVA or Survival scene by name, or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour {
	
	public void loadDemo(){
		
		SceneManager.LoadScene("DemoEVA");
		
	}
	public void loadSurvival(){
		
		SceneManager.LoadScene("Survival");
		
	}
	public void exit(){
		
		Application.Quit();
		
	}
}
