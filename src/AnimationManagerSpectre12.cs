/*
 * Runs the enemy's attack loop on a 3-second period. Each attack sets the atack flag, keeps
 * collider_1.2 active from 0.5 s to 1 s, then clears both.
 */
using UnityEngine;
using System.Collections;

public class AnimationManagerSpectre12 : MonoBehaviour
{
	private Animator anim; 
	private bool timeRunning;
	private bool attack;
	private GameObject collider12;

	void Start ()
	{
		anim = GetComponent<Animator> (); 
		timeRunning = true;
		collider12 = gameObject.transform.Find ("collider_1.2").gameObject;
		collider12.SetActive(false);
		timerStart ();
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	IEnumerator timer ()
	{
		while (timeRunning) {
			yield return new WaitForSeconds (3f);             
			// attack2 runs as a separate coroutine, so the timer keeps counting; a 1 s attack ends
			// well before the next one starts.
			StartCoroutine (attack2 ());		
		}
	}

	IEnumerator attack2 ()
	{
		attack = true;
		anim.SetBool ("atack", attack);
		yield return new WaitForSeconds (.5f); 
		collider12.SetActive (true); 
		yield return new WaitForSeconds (.5f); 
		collider12.SetActive (false);
		attack = false;
		anim.SetBool ("atack", attack);
	}

	void timerStart ()
	{
		StartCoroutine (timer ());
	}

}
