/*
 * Connects AnimationView2 to the application dispatcher for collider 12. On register it
 * initializes the view, switches collider 12 off, and relays the view's activate and deactivate
 * events onto the shared dispatcher for Collider12ViewMediator to act on.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

public class AnimationViewMediator2 : EventMediator
{
    //Attributes
    //Injections
    [Inject]
    public AnimationView2 view { get; set; }

    public override void OnRegister()
    {
        view.init(); 
        dispatcher.AddListener(GameEvents.ON_SEND_TIME, onTimeReceived);
        // Ensures collider 12 begins inactive before any attack is reported.
        dispatcher.Dispatch(GameEvents.DESACTIVATE_COLLIDER_12);
        view.viewDispatcher.AddListener(GameEvents.ACTIVATE_COLLIDER_12, onAnimationStart);
        view.viewDispatcher.AddListener(GameEvents.DESACTIVATE_COLLIDER_12, onAnimationFinished);
    }

    public override void OnRemove()
    {
        dispatcher.RemoveListener(GameEvents.ON_SEND_TIME, onTimeReceived);
    }

    //Callbacks
    private void onTimeReceived(IEvent evt)
    {
        // The cast requires evt.data to be a boxed float, or it throws.
        float time = (float)evt.data; 
    }

    private void onAnimationStart()
    {
        dispatcher.Dispatch(GameEvents.ACTIVATE_COLLIDER_12);
    }

    private void onAnimationFinished()
    {
        dispatcher.Dispatch(GameEvents.DESACTIVATE_COLLIDER_12);
    }
}
