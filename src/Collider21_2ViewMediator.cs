using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

public class Collider21_2ViewMediator : EventMediator
{
    //Attributes
    //Injections
    [Inject]
    public Collider21_2View view { get; set; }

    /// <summary>
    /// Keeps collider 21_2's object in step with the ACTIVATE_COLLIDER_21_2 and
    /// DESACTIVATE_COLLIDER_21_2 events relayed by AnimationViewMediator4. The listeners are added
    /// on register and removed on removal.
    /// </summary>
    public override void OnRegister()
    {
        dispatcher.AddListener(GameEvents.DESACTIVATE_COLLIDER_21_2, desactivateGameobject);
        dispatcher.AddListener(GameEvents.ACTIVATE_COLLIDER_21_2, activateGameobject);

    }

    public override void OnRemove()
    {
        dispatcher.RemoveListener(GameEvents.DESACTIVATE_COLLIDER_21_2, desactivateGameobject);
        dispatcher.RemoveListener(GameEvents.ACTIVATE_COLLIDER_21_2, activateGameobject);
    }

    private void desactivateGameobject()
    {
        view.desactivate();
    }

    /// <summary>
    /// This still runs while the object is inactive, because the dispatcher calls the delegate
    /// directly; inactivity only stops Unity's own callbacks.
    /// </summary>
    private void activateGameobject()
    {
        view.activate();
    }
}
