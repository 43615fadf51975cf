/*
 * When an object tagged Player enters its trigger, it dispatches ON_SHIELD_PICKED_UP locally and
 * destroys its own GameObject.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

public class ShieldView : View
{
	[Inject]
	public IEventDispatcher viewDispatcher {get; set;}

	private void OnTriggerEnter2D(Collider2D col){

		if(col.gameObject.tag == "Player"){

			viewDispatcher.Dispatch(GameEvents.ON_SHIELD_PICKED_UP);

			Destroy(gameObject);

		}
		
	}

}
