/*
 * Relays ON_OPOSITE_INTERSECTION_REACHED from IntersectionColliderView3's local dispatcher to the
 * context dispatcher under the same name; the listener is added on registration and removed on
 * removal, so a removed view leaves no handler behind.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.signal.impl;

public class IntersectionColliderViewMediator3 : EventMediator {

	[Inject]
	public IntersectionColliderView3 view{get;set;}

	public override void OnRegister(){

		view.viewDispatcher.AddListener(GameEvents.ON_OPOSITE_INTERSECTION_REACHED,onOpositeIntersectionReached);

	}

	public override void OnRemove(){

		view.viewDispatcher.RemoveListener(GameEvents.ON_OPOSITE_INTERSECTION_REACHED,onOpositeIntersectionReached);

	}

	private void onOpositeIntersectionReached(){

		dispatcher.Dispatch(GameEvents.ON_OPOSITE_INTERSECTION_REACHED);

	}
	
}
