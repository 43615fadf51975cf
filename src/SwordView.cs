/*
 * When an object tagged Player enters its trigger, dispatches the pickup event on its own
 * dispatcher and then destroys itself; SwordViewMediator relays that event.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

public class SwordView : View 
{
	[Inject]
	public IEventDispatcher viewDispatcher{set;get;}
	
	void OnTriggerEnter2D (Collider2D col)
	{
		if(col.gameObject.tag == "Player")
		{
			viewDispatcher.Dispatch(GameEvents.ON_SWORD_PICKED_UP);
			Destroy(gameObject);
		}
	}
}
