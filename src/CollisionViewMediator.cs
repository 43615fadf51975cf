/*
 * Relays the collision event from the view's local dispatcher to the context-wide dispatcher under
 * the same name; OnRegister adds the listener and OnRemove removes it again.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

public class CollisionViewMediator : EventMediator{

	[Inject]
	public CollisionView view{get;set;}

	public override void OnRegister(){

		view.viewDispatcher.AddListener(GameEvents.ON_COLLISION,onCollision);

	}

	public override void OnRemove(){

		view.viewDispatcher.RemoveListener(GameEvents.ON_COLLISION,onCollision);

	}

	private void onCollision(){

		dispatcher.Dispatch(GameEvents.ON_COLLISION);

	}

}
