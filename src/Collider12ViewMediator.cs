using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

public class Collider12ViewMediator : EventMediator
{
    //Attributes
    //Injections
    [Inject]
    public Collider12View view { get; set; }

    /// <summary>
    /// Keeps collider 12's object in step with the ACTIVATE_COLLIDER_12 and DESACTIVATE_COLLIDER_12
    /// events relayed by AnimationViewMediator2. The listeners are added on register and removed on
    /// removal.
    /// </summary>
    public override void OnRegister()
    {
        dispatcher.AddListener(GameEvents.DESACTIVATE_COLLIDER_12, desactivateGameobject);
        dispatcher.AddListener(GameEvents.ACTIVATE_COLLIDER_12, activateGameobject);

    }

    public override void OnRemove()
    {
        dispatcher.RemoveListener(GameEvents.DESACTIVATE_COLLIDER_12, desactivateGameobject);
        dispatcher.RemoveListener(GameEvents.ACTIVATE_COLLIDER_12, activateGameobject);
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
