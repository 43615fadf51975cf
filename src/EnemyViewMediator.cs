using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;

public class EnemyViewMediator : EventMediator
{

    [Inject]
    public EnemyView view { get; set; }

    public override void OnRegister()
    {
        dispatcher.AddListener(GameEvents.ON_ENEMY_ATTACKED, onDamageReceived);
    }

    public override void OnRemove()
    {
        dispatcher.RemoveListener(GameEvents.ON_ENEMY_ATTACKED, onDamageReceived);
    }

    private void onDamageReceived(IEvent evt)
    {
        // Every enemy's mediator hears the event; only the enemy sent with it takes the damage.
        if (evt.data as GameObject == view.gameObject)
        {
            view.damageReceived();
        }
    }


}
