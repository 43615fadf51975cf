using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

public class CollectableViewMediator : EventMediator
{
    //Attributes
    //Injections
    [Inject]
    public CollectableView view { get; set; }

    public override void OnRegister()
    {
        view.init();
        //Listen to the view dispatch to send the event to the rest of the application
        view.viewDispatcher.AddListener(GameEvents.ON_COLLECTABLE_COLLISION, onCollectableCollision);
    }

    public override void OnRemove()
    {
        view.viewDispatcher.RemoveListener(GameEvents.ON_COLLECTABLE_COLLISION, onCollectableCollision);
    }

    private void onCollectableCollision()
    {
        dispatcher.Dispatch(GameEvents.ON_COLLECTABLE_COLLISION);
    }
}
