/*
 * Runs a 4-second attack loop with two hit zones that switch on in sequence. The atack flag is
 * set, collider_2.1_1 turns on at 0.3 s, collider_2.1_2 at 0.5 s, and both go off together at 1 s.
 */
using UnityEngine;
using System.Collections;

public class AnimationManagerSpectre21 : MonoBehaviour
{
	private Animator anim; 
	private bool timeRunning;
	private bool attack;
	private GameObject collider21_1;
	private GameObject collider21_2;

	void Start ()
	{
		anim = GetComponent<Animator> (); 
		timeRunning = true;
		collider21_1 = gameObject.transform.Find ("collider_2.1_1").gameObject;
		collider21_2 = gameObject.transform.Find ("collider_2.1_2").gameObject;
		collider21_1.SetActive(false);
		collider21_2.SetActive(false);
		timerStart ();
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	IEnumerator timer ()
	{
		while (timeRunning) {
			yield return new WaitForSeconds (4f);             
			StartCoroutine (attack2 ());		
		}
	}

	IEnumerator attack2 ()
	{
		attack = true;
		anim.SetBool ("atack", attack);
		yield return new WaitForSeconds (.3f); 
		collider21_1.SetActive (true); 
		yield return new WaitForSeconds (.2f); 
		collider21_2.SetActive (true); 
		// Over the whole attack the second zone is active for 0.5 s and the first for 0.7 s, after
		// which both are cleared along with the flag.
		yield return new WaitForSeconds (.5f); 
		collider21_1.SetActive (false);
		collider21_2.SetActive (false);
		attack = false;
		anim.SetBool ("atack", attack);
	}

	void timerStart ()
	{
		StartCoroutine (timer ());
	}

}
