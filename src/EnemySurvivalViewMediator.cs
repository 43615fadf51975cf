/*
 * When registered, the mediator runs the view's init; OnRemove takes no action because nothing was
 * subscribed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;

public class EnemySurvivalViewMediator : EventMediator
{

    [Inject]
    public EnemySurvivalView view { get; set; }

    public override void OnRegister()
    {
        view.init();
    }

    public override void OnRemove()
    {

    }

    private void addView()
    {
       Debug.Log("2");
       // The event's data is the name of the view's GameObject, so listeners tell spectres apart
       // by that name.
       dispatcher.Dispatch(GameEvents.ADD_VIEW_TO_SURVIVAL_SPECTRE,view.gameObject.name);
    }


}
