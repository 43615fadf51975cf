/*
 * Forwards the three input events from InputView's local dispatcher to the context-wide dispatcher
 * under the same names, so controllers never listen to the view directly. OnRegister adds one
 * listener per event and OnRemove removes exactly the same three, so any new event must be added
 * to both.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.signal.impl;

public  class InputViewMediator : EventMediator
{

  [Inject]
  public InputView view { get; set; }

  public override void OnRegister()
  {
    view.viewDispatcher.AddListener(GameEvents.ON_SPEED_UP_BUTTON_PRESSED, onSpeedUp);
    view.viewDispatcher.AddListener(GameEvents.ON_SPEED_DOWN_BUTTON_PRESSED, onSpeedDown);
    // Releasing either arrow key arrives as this one event, so both keys restore speed through one
    // handler.
    view.viewDispatcher.AddListener(GameEvents.ON_BUTTON_RELEASE, onRestartSpeed);
  }

  public override void OnRemove()
  {
    view.viewDispatcher.RemoveListener(GameEvents.ON_SPEED_UP_BUTTON_PRESSED, onSpeedUp);
    view.viewDispatcher.RemoveListener(GameEvents.ON_SPEED_DOWN_BUTTON_PRESSED, onSpeedDown);
    view.viewDispatcher.RemoveListener(GameEvents.ON_BUTTON_RELEASE, onRestartSpeed);
  }

  private void onSpeedUp()
  {
    dispatcher.Dispatch(GameEvents.ON_SPEED_UP_BUTTON_PRESSED);
  }

  private void onSpeedDown()
  {
    dispatcher.Dispatch(GameEvents.ON_SPEED_DOWN_BUTTON_PRESSED);
  }

  private void onRestartSpeed()
  {
    dispatcher.Dispatch(GameEvents.ON_BUTTON_RELEASE);
  }
  
}
