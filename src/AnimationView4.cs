/*
 * Runs a repeating axe attack: every 4 seconds, after a 4-second delay, a one-second coroutine
 * raises the Animator's "atack" flag, plays the axe sound and activates collider 21_1 at 0.3 s,
 * adds 21_2 at 0.5 s, then deactivates both and drops the flag at 1 s.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using System.Collections;
using strange.extensions.dispatcher.eventdispatcher.api;

public class AnimationView4 : View {

	[Inject]
	public IEventDispatcher viewDispatcher{get;set;}

	private bool attack;
	private Animator anim;

	internal void init(){
		attack = false;
		anim = GetComponent<Animator> ();
		// Unity finds setAnimation by its name string, so renaming it stops the cycle.
		InvokeRepeating ("setAnimation", 4, 4);
	}
	public void setAnimation(){
		StartCoroutine (this.timerCollision ());
	}
	private IEnumerator timerCollision(){
		attack = true;
		anim.SetBool ("atack", attack);
		yield return new WaitForSeconds (0.3f);
		AudioManager.Instance.reproduceSound(AudioManager.Instance.axe);
		viewDispatcher.Dispatch(GameEvents.ACTIVATE_COLLIDER_21_1);
		yield return new WaitForSeconds (0.2f);
		viewDispatcher.Dispatch(GameEvents.ACTIVATE_COLLIDER_21_2);
		yield return new WaitForSeconds (0.5f);
		viewDispatcher.Dispatch(GameEvents.DESACTIVATE_COLLIDER_21_1);
		viewDispatcher.Dispatch(GameEvents.DESACTIVATE_COLLIDER_21_2);
		attack = false;
		anim.SetBool ("atack", attack);
	}
}
