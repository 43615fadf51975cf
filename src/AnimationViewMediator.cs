/*
 * Connects AnimationView to the application dispatcher for collider 11. On register it initializes
 * the view and forces the collider off. It then relays the view's ACTIVATE_COLLIDER_11 and
 * DESACTIVATE_COLLIDER_11 events onto the shared dispatcher, where Collider11ViewMediator shows or
 * hides the collider object.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

public class AnimationViewMediator : EventMediator
{
    //Attributes
    //Injections
    [Inject]
    public AnimationView view { get; set; }

    public override void OnRegister()
    {
        view.init(); 
        dispatcher.AddListener(GameEvents.ON_SEND_TIME, onTimeReceived);
        // Collider 11 starts inactive and stays so until the view reports the start of its attack.
        dispatcher.Dispatch(GameEvents.DESACTIVATE_COLLIDER_11);
        view.viewDispatcher.AddListener(GameEvents.ACTIVATE_COLLIDER_11, onAnimationStart);
        view.viewDispatcher.AddListener(GameEvents.DESACTIVATE_COLLIDER_11, onAnimationFinished);
    }

    /// <summary>
    /// Removes the same three listeners that OnRegister added, so callbacks do not reach a
    /// destroyed view.
    /// </summary>
    public override void OnRemove()
    {
        dispatcher.RemoveListener(GameEvents.ON_SEND_TIME, onTimeReceived);
        view.viewDispatcher.RemoveListener(GameEvents.ACTIVATE_COLLIDER_11, onAnimationStart);
        view.viewDispatcher.RemoveListener(GameEvents.DESACTIVATE_COLLIDER_11, onAnimationFinished);

    }

    //Callbacks
    private void onTimeReceived(IEvent evt)
    {
        // evt.data must hold a boxed float; any other type makes this cast throw.
        float time = (float)evt.data; 
    }

    private void onAnimationStart()
    {
        dispatcher.Dispatch(GameEvents.ACTIVATE_COLLIDER_11);
    }

    private void onAnimationFinished()
    {
        dispatcher.Dispatch(GameEvents.DESACTIVATE_COLLIDER_11);
    }
}
