/*
 * Runs a 4-second attack loop with two hit zones enabled almost at once. After the atack flag is
 * set, collider_3.1_1 turns on at 0.1 s and collider_3.1_2 at 0.2 s.
 */
using UnityEngine;
using System.Collections;

public class AnimationManagerSpectre31 : MonoBehaviour
{
	private Animator anim; 
	private bool timeRunning;
	private bool attack;
	private GameObject collider31_1;
	private GameObject collider31_2;

	void Start ()
	{
		anim = GetComponent<Animator> (); 
		timeRunning = true;
		collider31_1 = gameObject.transform.Find ("collider_3.1_1").gameObject;
		collider31_2 = gameObject.transform.Find ("collider_3.1_2").gameObject;
		collider31_1.SetActive(false);
		collider31_2.SetActive(false);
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
		yield return new WaitForSeconds (.1f); 
		collider31_1.SetActive (true); 
		yield return new WaitForSeconds (.1f); 
		collider31_2.SetActive (true); 
		// This wait brings the whole attack to 1 s, leaving the first zone active for 0.9 s and
		// the second for 0.8 s; with a 4 s timer, attacks never overlap.
		yield return new WaitForSeconds (.8f); 
		collider31_1.SetActive (false);
		collider31_2.SetActive (false);
		attack = false;
		anim.SetBool ("atack", attack);
	}

	void timerStart ()
	{
		StartCoroutine (timer ());
	}

}
