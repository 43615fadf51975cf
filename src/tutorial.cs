using UnityEngine;
using System.Collections;

public class tutorial : MonoBehaviour {
	public GameObject StartFade;

	// Use this for initialization
	void Start () {
		StartCoroutine (Pause());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void QuitPause(){
		Time.timeScale = 1f;
		StartFade.SetActive(true);
		Destroy (gameObject);
	}

	IEnumerator Pause(){
		yield return new WaitForSeconds(0.1f);
		Time.timeScale = 0f;
	}
}
