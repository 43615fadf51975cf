/*
 * Holds an injected local dispatcher; init, which its mediator calls on registration, looks up the
 * AnimationView component on the same object.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;


public class EnemySurvivalView : View
{
    [Inject]
    public IEventDispatcher viewDispatcher { get; set; }

    internal void init()
    {
        AnimationView anim = gameObject.GetComponent<AnimationView>();
        
    }
}
