/*
 * Relays ON_MAIN_INTERSECTION_LEFT_REACHED from IntersectionColliderView4's local dispatcher to
 * the context dispatcher under the same name; the listener is added on registration and removed on
 * removal, so a removed view leaves no handler behind.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.signal.impl;

public class IntersectionColliderViewMediator4 : EventMediator {

	[Inject]
	public IntersectionColliderView4 view{get;set;}

	public override void OnRegister(){

		view.viewDispatcher.AddListener(GameEvents.ON_MAIN_INTERSECTION_LEFT_REACHED,onMainItersectionLeftReached);

	}

	public override void OnRemove(){

		view.viewDispatcher.RemoveListener(GameEvents.ON_MAIN_INTERSECTION_LEFT_REACHED,onMainItersectionLeftReached);

	}

	private void onMainItersectionLeftReached(){

		dispatcher.Dispatch(GameEvents.ON_MAIN_INTERSECTION_LEFT_REACHED);

	}
	
}
