/*
 * Relays ON_MAIN_INTERSECTION_REACHED from IntersectionColliderView's local dispatcher to the
 * context dispatcher under the same name; the listener is added on registration and removed on
 * removal, so a removed view leaves no handler behind.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.signal.impl;

public class IntersectionColliderViewMediator : EventMediator {

	[Inject]
	public IntersectionColliderView view{get;set;}

	public override void OnRegister(){

		view.viewDispatcher.AddListener(GameEvents.ON_MAIN_INTERSECTION_REACHED,onCenterIntersectionReached);

	}

	public override void OnRemove(){

		view.viewDispatcher.RemoveListener(GameEvents.ON_MAIN_INTERSECTION_REACHED,onCenterIntersectionReached);

	}

	private void onCenterIntersectionReached(){

		dispatcher.Dispatch(GameEvents.ON_MAIN_INTERSECTION_REACHED);

	}
	
}
