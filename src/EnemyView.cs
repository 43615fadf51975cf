using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;


public class EnemyView : View
{
    private float health;
    public string spectreName;

    [Inject]
    public IEventDispatcher viewDispatcher { get; set; }



    public void updateHealth(float health)
    {
        this.health = health;
        if (health< 1)
        {
            // No muere en el view, se encargará el controller de gestionar eso.
        }
    }

    public void damageReceived()
    {
        health--;
        updateHealth(health);
    }
}
