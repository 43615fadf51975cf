/*
 * Waits two seconds of scaled time after start, then replaces every open scene with MainStage.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class IntroScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(timeLapse());
	}

	IEnumerator timeLapse(){
	yield return new WaitForSeconds(2);
	SceneManager.LoadScene("MainStage", LoadSceneMode.Single);
	}
}
