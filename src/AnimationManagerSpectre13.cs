/*
 * Runs the enemy's attack loop on a 5-second period. Each attack raises the atack flag, keeps
 * collider_1.3 active from 0.5 s to 1 s, then resets both.
 */
using UnityEngine;
using System.Collections;

public class AnimationManagerSpectre13 : MonoBehaviour
{
	private Animator anim; 
	private bool timeRunning;
	private bool attack;
	private GameObject collider13;

	void Start ()
	{
		anim = GetComponent<Animator> (); 
		timeRunning = true;
		// Find searches direct children by name; if collider_1.3 is absent, reading .gameObject
		// throws.
		collider13 = gameObject.transform.Find ("collider_1.3").gameObject;
		collider13.SetActive(false);
		timerStart ();
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	IEnumerator timer ()
	{
		while (timeRunning) {
			yield return new WaitForSeconds (5f);             
			StartCoroutine (attack2 ());		
		}
	}

	IEnumerator attack2 ()
	{
		attack = true;
		anim.SetBool ("atack", attack);
		yield return new WaitForSeconds (.5f); 
		collider13.SetActive (true); 
		yield return new WaitForSeconds (.5f); 
		collider13.SetActive (false);
		attack = false;
		anim.SetBool ("atack", attack);
	}

	void timerStart ()
	{
		StartCoroutine (timer ());
	}

}
