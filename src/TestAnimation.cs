/*
 * Runs the same 2-second attack loop as the 1.1 enemy, enabling collider_1.1 from 0.5 s to 1 s of
 * each attack. It also disables the object's own PolygonCollider2D at start and counts cycles in
 * levelTime.
 */
using UnityEngine;
using System.Collections;

public class TestAnimation : MonoBehaviour {

	private Collider2D col;
	private Animator anim; 
	private bool timeRunning;
	private float levelTime;
	private bool attack;
	private GameObject collider11;



	void Start () {

		anim = GetComponent<Animator> (); 
		// If no PolygonCollider2D is attached, col is null and the next line throws.
		col = GetComponent<PolygonCollider2D> ();
		col.enabled = false;
		timeRunning =true;
		collider11 = gameObject.transform.Find ("collider_1.1").gameObject;
		collider11.SetActive(false);

		timerStart();
	}

	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator timer()
	{
		while(timeRunning)
		{
			yield return new WaitForSeconds (2F);
			levelTime = levelTime + 1;
			StartCoroutine (attack2 ());

		}
	}

	IEnumerator attack2()
	{

		attack = true;
		anim.SetBool ("atack", attack);
		yield return new WaitForSeconds (.5f); 
		collider11.SetActive(true); 
		yield return new WaitForSeconds (.5f); 
		collider11.SetActive(false);
		attack = false;
		anim.SetBool ("atack", attack);

	}



	void timerStart()
	{
		StartCoroutine (timer ());
	}
    
}
