/*
 * Lets its mediator show or hide the whole GameObject; deactivating it also stops its colliders.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

public class Collider31_1View : View
{
    public void activate()
    {
        gameObject.SetActive(true);
    }

    public void desactivate()
    {
        gameObject.SetActive(false);
    }
}
