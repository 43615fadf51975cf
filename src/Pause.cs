/*
 * Pauses by setting the global time scale to zero and swapping this button for the pause panel;
 * each way out restores the time scale to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Pause : MonoBehaviour {
	public GameObject PanelPause;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void PauseGame(){
		Time.timeScale = 0;
		this.gameObject.SetActive(false);
		PanelPause.SetActive (true);
	}
	public void Resume(){
		Time.timeScale = 1;
		this.gameObject.SetActive(true);
		PanelPause.SetActive (false);
	}

	public void TryAgain(){
		// Time.timeScale persists across scene loads, so loading while it is 0 would start the new
		// scene frozen.
		Time.timeScale = 1;
		SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex);
	}

	public void ExitGame(){
		Time.timeScale = 1;
		SceneManager.LoadScene ("MainStage");
	}
}
