/*
 * Holds only an injected viewDispatcher and a PLAYER_NAME constant; it defines no behavior of its
 * own.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

public class CollisionView : View
{
    const string PLAYER_NAME = "Santa";

    [Inject]
    public IEventDispatcher viewDispatcher { get; set; }
}
