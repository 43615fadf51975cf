/*
 * Relays the shield view's pickup event to the context dispatcher with the view object's tag as
 * the payload, listening only between register and remove.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;

public class ShieldViewMediator : EventMediator 
{
	[Inject]
	public ShieldView view { set; get; }

	public override void OnRegister()
	{		
		view.viewDispatcher.AddListener(GameEvents.ON_SHIELD_PICKED_UP, onShieldPickedUp);
	}	
	public override void OnRemove()
	{		
		view.viewDispatcher.RemoveListener(GameEvents.ON_SHIELD_PICKED_UP, onShieldPickedUp);
	}	
	void onShieldPickedUp ()
	{
		dispatcher.Dispatch(GameEvents.ON_SHIELD_PICKED_UP,this.view.gameObject.tag);
	}
}
