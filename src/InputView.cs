/*
 * Checks the arrow keys every frame and raises events on the local dispatcher: pressing right
 * speeds up and pressing left slows down. Releasing either key sends the same button-release
 * event, which InputViewMediator forwards to the context.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

public class InputView : View
{
  internal int item_n;

  [Inject]
  public IEventDispatcher viewDispatcher { get; set; }


  private void Update()
  {
    if (Input.GetKeyDown(KeyCode.RightArrow))
    {
      viewDispatcher.Dispatch(GameEvents.ON_SPEED_UP_BUTTON_PRESSED);
    }

    if (Input.GetKeyUp(KeyCode.RightArrow))
    {
      viewDispatcher.Dispatch(GameEvents.ON_BUTTON_RELEASE);
    }

    if (Input.GetKeyDown(KeyCode.LeftArrow))
    {
      viewDispatcher.Dispatch(GameEvents.ON_SPEED_DOWN_BUTTON_PRESSED);
    }

    if (Input.GetKeyUp(KeyCode.LeftArrow))
    {
      viewDispatcher.Dispatch(GameEvents.ON_BUTTON_RELEASE);
    }  


  }
  

}
