/*
 * Relays the sword view's pickup event to the context dispatcher with the sword object's tag as
 * the payload. The view dispatches before destroying itself, so the relay runs while the view
 * still exists.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;

public class SwordViewMediator : EventMediator 
{
	[Inject]
	public SwordView view { set; get; }
		
	public override void OnRegister()
	{		
		view.viewDispatcher.AddListener(GameEvents.ON_SWORD_PICKED_UP, onSwordPickedUp);
	}
	
	public override void OnRemove()
	{
		view.viewDispatcher.RemoveListener(GameEvents.ON_SWORD_PICKED_UP, onSwordPickedUp);
	}
	
	void onSwordPickedUp ()
	{
		dispatcher.Dispatch(GameEvents.ON_SWORD_PICKED_UP , this.view.gameObject.tag);
	}
}
