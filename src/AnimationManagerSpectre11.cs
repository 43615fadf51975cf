/*
 * Runs an endless attack loop for this enemy. Every 2 seconds a one-second attack starts, which
 * sets the animator's atack flag and enables the collider_1.1 child only during the second half of
 * the attack.
 */
using UnityEngine;
using System.Collections;

public class AnimationManagerSpectre11 : MonoBehaviour
{
	private Animator anim; 
	private bool timeRunning;
	private bool attack;
	private GameObject collider11;

	void Start ()
	{
		anim = GetComponent<Animator> (); 
		timeRunning = true;
		collider11 = gameObject.transform.Find ("collider_1.1").gameObject;
		// The hit zone starts off so that it can only hit during an attack.
		collider11.SetActive(false);
		timerStart ();
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	IEnumerator timer ()
	{
		while (timeRunning) {
			yield return new WaitForSeconds (2f);             
			StartCoroutine (attack2 ());		
		}
	}

	IEnumerator attack2 ()
	{
		attack = true;
		anim.SetBool ("atack", attack);
		yield return new WaitForSeconds (.5f); 
		collider11.SetActive (true); 
		yield return new WaitForSeconds (.5f); 
		collider11.SetActive (false);
		attack = false;
		anim.SetBool ("atack", attack);
	}

	void timerStart ()
	{
		StartCoroutine (timer ());
	}

}
