/*
 * Relays ON_ALTERNATIVE_INTERSECTION_REACHED from IntersectionColliderView2's local dispatcher to
 * the context dispatcher under the same name; the listener is added on registration and removed on
 * removal, so a removed view leaves no handler behind.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.signal.impl;

public class IntersectionColliderViewMediator2 : EventMediator {

	[Inject]
	public IntersectionColliderView2 view{get;set;}

	public override void OnRegister(){

		view.viewDispatcher.AddListener(GameEvents.ON_ALTERNATIVE_INTERSECTION_REACHED,onResetIntersectionReached);

	}

	public override void OnRemove(){

		view.viewDispatcher.RemoveListener(GameEvents.ON_ALTERNATIVE_INTERSECTION_REACHED,onResetIntersectionReached);

	}

	private void onResetIntersectionReached(){

		dispatcher.Dispatch(GameEvents.ON_ALTERNATIVE_INTERSECTION_REACHED);

	}
	
}
