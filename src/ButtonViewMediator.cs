/*
 * Forwards the three button events from ButtonView's viewDispatcher to the application dispatcher
 * under the same event keys: speed up, speed down and release. Listeners are added in OnRegister
 * and removed in OnRemove in matching pairs.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

public class ButtonViewMediator : EventMediator
{
    //Attributes
    //Injections
    [Inject]
    public ButtonView view { get; set; }

    public override void OnRegister()
    {
        view.viewDispatcher.AddListener(GameEvents.ON_SPEED_UP_BUTTON_PRESSED, onSpeedUp);
        view.viewDispatcher.AddListener(GameEvents.ON_SPEED_DOWN_BUTTON_PRESSED, onSpeedDown);
        view.viewDispatcher.AddListener(GameEvents.ON_BUTTON_RELEASE, onRestartSpeed);
    }

    public override void OnRemove()
    {
        view.viewDispatcher.RemoveListener(GameEvents.ON_SPEED_UP_BUTTON_PRESSED, onSpeedUp);
        view.viewDispatcher.RemoveListener(GameEvents.ON_SPEED_DOWN_BUTTON_PRESSED, onSpeedDown);
        view.viewDispatcher.RemoveListener(GameEvents.ON_BUTTON_RELEASE, onRestartSpeed);
    }

    /// <summary>
    /// Re-dispatches under the identical key, so application-side listeners subscribe to
    /// ON_SPEED_UP_BUTTON_PRESSED rather than to the view.
    /// </summary>
    private void onSpeedUp ()
    {
        dispatcher.Dispatch(GameEvents.ON_SPEED_UP_BUTTON_PRESSED);
    }

    private void onSpeedDown()
    {
        dispatcher.Dispatch(GameEvents.ON_SPEED_DOWN_BUTTON_PRESSED);
    }

    /// <summary>
    /// Forwards the release that ButtonView.restartSpeed raises.
    /// </summary>
    private void onRestartSpeed()
    {
        dispatcher.Dispatch(GameEvents.ON_BUTTON_RELEASE);
    }
}
