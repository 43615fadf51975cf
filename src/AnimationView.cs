/*
 * Runs a repeating attack for collider 11: every 2 seconds, after a 2-second delay, a one-second
 * coroutine raises the Animator's "atack" flag, plays a sword sound at 0.5 s and keeps the
 * collider active until the flag drops at 1 s.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using System.Collections;
using strange.extensions.dispatcher.eventdispatcher.api;

public class AnimationView : View {

	[Inject]
	public IEventDispatcher viewDispatcher{get;set;}

	private bool attack;
	private Animator anim;

	internal void init(){
		attack = false;
		anim = GetComponent<Animator> ();
		// Unity finds setAnimation by its name string, so renaming it stops the cycle.
		InvokeRepeating ("setAnimation", 2, 2);
	}
	public void setAnimation(){
		StartCoroutine (this.timerCollision ());
	}
	private IEnumerator timerCollision(){
		attack = true;
		anim.SetBool ("atack", attack);
		yield return new WaitForSeconds (0.5f);
		AudioManager.Instance.reproduceSound(AudioManager.Instance.short_sword);
		if (attack) {
			viewDispatcher.Dispatch(GameEvents.ACTIVATE_COLLIDER_11);
		}
		yield return new WaitForSeconds (0.5f);
		attack = false;
		anim.SetBool ("atack", attack);
		if (!attack) {
			viewDispatcher.Dispatch(GameEvents.DESACTIVATE_COLLIDER_11);
		}
	}
}
