/*
 * Starts the view's timer on register and forwards each tick to the context dispatcher with the
 * elapsed seconds as the payload. The first tick arrives one second after the listener is added.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;


public class TimerViewMediator : EventMediator
{

	[Inject]
	public TimerView view{ set;get;}

	public override void OnRegister(){
	view.init ();
	view.viewDispatcher.AddListener (GameEvents.ON_SEND_TIME, onSendTime);
	}

	public override void OnRemove (){
	view.viewDispatcher.RemoveListener (GameEvents.ON_SEND_TIME, onSendTime);
	}

	void onSendTime(){
	dispatcher.Dispatch (GameEvents.ON_SEND_TIME,view.levelTime);
	}
}
