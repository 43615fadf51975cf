/*
 * Stops the main audio source and shows the video object for TiempoVideo seconds of scaled time.
 * It then hides the object and plays the audio again from its start.
 */
using UnityEngine;
using System.Collections;

public class WatchVideo : MonoBehaviour {
	
	public GameObject AudioManager_Main;
	public GameObject Video;
	public float TiempoVideo = 0;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void SeeVideo(){
		AudioManager_Main.GetComponent<AudioSource>().Stop();
		Video.SetActive(true);
		StartCoroutine (VideoTime ());
	}
	
	
	IEnumerator VideoTime(){
		yield return new WaitForSeconds(TiempoVideo);
		AudioManager_Main.GetComponent<AudioSource>().Play();
		Video.SetActive(false);
		
		
	}
}
