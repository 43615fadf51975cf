using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

public class Collider11ViewMediator : EventMediator
{
    //Attributes
    //Injections
    [Inject]
    public Collider11View view { get; set; }

    /// <summary>
    /// Keeps collider 11's object in step with the ACTIVATE_COLLIDER_11 and DESACTIVATE_COLLIDER_11
    /// events that AnimationViewMediator relays. The listeners are added on register and removed on
    /// removal.
    /// </summary>
    public override void OnRegister()
    {
        dispatcher.AddListener(GameEvents.DESACTIVATE_COLLIDER_11, desactivateGameobject);
        dispatcher.AddListener(GameEvents.ACTIVATE_COLLIDER_11, activateGameobject);

    }

    public override void OnRemove()
    {
        dispatcher.RemoveListener(GameEvents.DESACTIVATE_COLLIDER_11, desactivateGameobject);
        dispatcher.RemoveListener(GameEvents.ACTIVATE_COLLIDER_11, activateGameobject);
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
