/*
 * Drives a loading screen for level selection. Each stage method stores a scene name and starts a
 * coroutine that shows the loading object, waits one second, then loads that scene asynchronously.
 * Meanwhile Update sets the loading text once and keeps pulsing its alpha.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SceneEmision : MonoBehaviour {
	bool LoadScene = false;
	public Text loadingText;
	public GameObject LoadingGame;
	public string GotoScene;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
		// The first Update sets the text and flips the flag. The pulse below then runs in that
		// same frame and in every later one.
		if (LoadScene == false) {
			LoadScene = true;
			loadingText.text = " ... ";
		}
		
		if (LoadScene == true){
			// PingPong over Time.time sweeps alpha from 0 to 1 and back every two seconds; at
			// Time.time 1.5, alpha is 0.5.
			loadingText.color = new Color(loadingText.color.r,loadingText.color.g,
			                                loadingText.color.b, Mathf.PingPong (Time.time,1));
		}
		
	}
	
	IEnumerator LoadNewScene(){
		LoadingGame.SetActive (true);
		yield return new WaitForSeconds(1);
		
		// GotoScene is read here, after the wait. If two stage buttons are pressed within that
		// second, both coroutines load whichever name was set last.
		AsyncOperation async = SceneManager.LoadSceneAsync (GotoScene);
	
		// Yields one frame at a time until the asynchronous load reports done.
		while (!async.isDone){
			yield return null;
		}
	}
	
	public void Survival(){
		GotoScene="Survival";
		StartCoroutine(LoadNewScene());
	}	
	public void Stage01(){
		GotoScene="Stage01";
		StartCoroutine(LoadNewScene());
	}
	public void Stage02(){
		GotoScene="Stage02";
		StartCoroutine(LoadNewScene());
	}
	public void Stage03(){
		GotoScene="Stage03";
		StartCoroutine(LoadNewScene());
	}
	public void Stage04(){
		GotoScene="Stage04";
		StartCoroutine(LoadNewScene());
	}
	public void Stage05(){
		GotoScene="Stage05";
		StartCoroutine(LoadNewScene());
	}
	public void Stage06(){
		GotoScene="Stage06";
		StartCoroutine(LoadNewScene());
	}
	public void Stage07(){
		GotoScene="Stage07";
		StartCoroutine(LoadNewScene());
	}
	public void Stage08(){
		GotoScene="Stage08";
		StartCoroutine(LoadNewScene());
	}
	public void Stage09(){
		GotoScene="Stage09";
		StartCoroutine(LoadNewScene());
	}
	public void Stage10(){
		GotoScene="Stage10";
		StartCoroutine(LoadNewScene());
	}
	public void Stage11(){
		GotoScene="Stage11";
		StartCoroutine(LoadNewScene());
	}
	public void Stage12(){
		GotoScene="Stage12";
		StartCoroutine(LoadNewScene());
	}
}
