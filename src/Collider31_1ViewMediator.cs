using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

public class Collider31_1ViewMediator : EventMediator
{
    //Attributes
    //Injections
    [Inject]
    public Collider31_1View view { get; set; }

    /// <summary>
    /// Keeps collider 31_1's object in step with AnimationViewMediator5. It is shown 0.1 s into
    /// each attack run and hidden at 1.0 s. The listeners are added on register and removed on
    /// removal.
    /// </summary>
    public override void OnRegister()
    {
        dispatcher.AddListener(GameEvents.DESACTIVATE_COLLIDER_31_1, desactivateGameobject);
        dispatcher.AddListener(GameEvents.ACTIVATE_COLLIDER_31_1, activateGameobject);

    }

    public override void OnRemove()
    {
        dispatcher.RemoveListener(GameEvents.DESACTIVATE_COLLIDER_31_1, desactivateGameobject);
        dispatcher.RemoveListener(GameEvents.ACTIVATE_COLLIDER_31_1, activateGameobject);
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
