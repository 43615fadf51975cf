/*
 * Connects AnimationView4 to the application dispatcher for two colliders, 21_1 and 21_2. On
 * register it initializes the view and switches both colliders off. It then relays each collider's
 * activate and deactivate events separately, so the two colliders can be turned on at different
 * moments. Collider21_1ViewMediator and Collider21_2ViewMediator act on the re-dispatched events.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

public class AnimationViewMediator4 : EventMediator
{
    //Attributes
    //Injections
    [Inject]
    public AnimationView4 view { get; set; }

    public override void OnRegister()
    {
        view.init();
        dispatcher.AddListener(GameEvents.ON_SEND_TIME, onTimeReceived);
        // Both colliders start inactive; each is switched on only by its own activate event from
        // the view.
        dispatcher.Dispatch(GameEvents.DESACTIVATE_COLLIDER_21_1);
        dispatcher.Dispatch(GameEvents.DESACTIVATE_COLLIDER_21_2);
        // Each view event maps to its own handler, which re-dispatches the same event key on the
        // application dispatcher. Mixing up the _1 and _2 pairs would toggle the wrong collider.
        view.viewDispatcher.AddListener(GameEvents.ACTIVATE_COLLIDER_21_1, onAnimationStart);
        view.viewDispatcher.AddListener(GameEvents.ACTIVATE_COLLIDER_21_2, onAnimationStart_2);
        view.viewDispatcher.AddListener(GameEvents.DESACTIVATE_COLLIDER_21_1, onAnimationFinished);
        view.viewDispatcher.AddListener(GameEvents.DESACTIVATE_COLLIDER_21_2, onAnimationFinished_2);
    }

    public override void OnRemove()
    {
        // Mirrors OnRegister exactly, removing all five listeners.
        dispatcher.RemoveListener(GameEvents.ON_SEND_TIME, onTimeReceived);
        view.viewDispatcher.RemoveListener(GameEvents.ACTIVATE_COLLIDER_21_1, onAnimationStart);
        view.viewDispatcher.RemoveListener(GameEvents.ACTIVATE_COLLIDER_21_2, onAnimationStart_2);
        view.viewDispatcher.RemoveListener(GameEvents.DESACTIVATE_COLLIDER_21_1, onAnimationFinished);
        view.viewDispatcher.RemoveListener(GameEvents.DESACTIVATE_COLLIDER_21_2, onAnimationFinished_2);
    }


    //Callbacks
    private void onTimeReceived(IEvent evt)
    {
        // The cast requires evt.data to be a boxed float.
        float time = (float)evt.data;
    }

    private void onAnimationStart()
    {
        dispatcher.Dispatch(GameEvents.ACTIVATE_COLLIDER_21_1);
    }

    private void onAnimationStart_2()
    {
        dispatcher.Dispatch(GameEvents.ACTIVATE_COLLIDER_21_2);
    }

    private void onAnimationFinished()
    {
        dispatcher.Dispatch(GameEvents.DESACTIVATE_COLLIDER_21_1);
    }

    private void onAnimationFinished_2()
    {
        dispatcher.Dispatch(GameEvents.DESACTIVATE_COLLIDER_21_2);
    }
}
