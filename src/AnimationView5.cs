/*
 * Plays a timed two-stage attack on a fixed cycle. init resets the attack flag, caches the
 * Animator and schedules setAnimation to run every 4 s after a 4 s delay. Each call starts
 * timerCollision, which raises the animator's "atack" flag. It then dispatches
 * ACTIVATE_COLLIDER_31_1 at 0.1 s, plays the long-sword sound and dispatches
 * ACTIVATE_COLLIDER_31_2 at 0.2 s. At 1.0 s it clears the flag and dispatches both DESACTIVATE
 * events.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using System.Collections;
using UnityEngine;

public class AnimationView5 : View
{
	//Attributes	
	private bool attack;
	private Animator anim;
    private Collider2D col;

    [Inject]
    public IEventDispatcher viewDispatcher { get; set; }
    internal void init()
	{
        attack = false;
		anim = GetComponent<Animator>();
		// The method is looked up by its string name, so renaming setAnimation stops the cycle
		// without a compile error. One run lasts 0.1 + 0.1 + 0.8 = 1.0 s, which ends before the
		// next 4 s tick.
		InvokeRepeating("setAnimation", 4f, 4f);
	}

	public void setAnimation()
	{       
		StartCoroutine(timerCollision());
    }

	

private IEnumerator timerCollision()
	{
        attack = true;
        anim.SetBool("atack", attack);
        // WaitForSeconds uses scaled time, so changing Time.timeScale stretches or shrinks these
        // gaps.
        yield return new WaitForSeconds(0.1f);
        if (attack)
        {
            viewDispatcher.Dispatch(GameEvents.ACTIVATE_COLLIDER_31_1);
        }
        yield return new WaitForSeconds(0.1f);
        AudioManager.Instance.reproduceSound(AudioManager.Instance.long_sword);
        if (attack)
        {
            viewDispatcher.Dispatch(GameEvents.ACTIVATE_COLLIDER_31_2);
        }
        yield return new WaitForSeconds(0.8f);        
        attack = false;
        anim.SetBool("atack", attack);
        if (!attack)
        {            
            viewDispatcher.Dispatch(GameEvents.DESACTIVATE_COLLIDER_31_1);
            viewDispatcher.Dispatch(GameEvents.DESACTIVATE_COLLIDER_31_2);
        }
	}
}
