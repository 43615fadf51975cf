/*
 * Dispatches ON_ALTERNATIVE_INTERSECTION_REACHED locally whenever any 2D collider enters its
 * trigger, whatever that collider's tag.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

public class IntersectionColliderView2 : View
{

  [Inject]
  public IEventDispatcher viewDispatcher { get; set; }

  private void OnTriggerEnter2D(Collider2D col)
  {
        viewDispatcher.Dispatch(GameEvents.ON_ALTERNATIVE_INTERSECTION_REACHED);
  }

}
