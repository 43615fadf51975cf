/*
 * Loads the Corto02 scene in place of the current one when any 2D trigger contact begins or when
 * loadMenu is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadMenu : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D col) {
		loadMenu ();
	}

	public void loadMenu(){
		SceneManager.LoadScene("Corto02", LoadSceneMode.Single);
	}
}
