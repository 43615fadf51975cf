/*
 * Connects PlayerView to the context. Registration first runs the view's init, then subscribes
 * handlers that unpack each event's data and call the matching view setter: speed changes, sword
 * and shield pickups, collectables and direction vectors. One handler listens on the view's own
 * dispatcher instead and re-dispatches ON_ENEMY_ATTACKED to the context. OnRemove mirrors every
 * subscription.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

public  class PlayerViewMediator : EventMediator
{
    [Inject]
    public PlayerView view { get; set; }

    public override void OnRegister()
    {
        // init runs before any listener is added, so the animator, save data and death panel are
        // in place before a speed or vector event reaches the view.
        view.init();

        // Speed up, speed down and restart share one handler because each carries the new speed as
        // a float in its data.
        dispatcher.AddListener(GameEvents.ON_PLAYER_SPEED_UP, updatePlayerSpeed);
        dispatcher.AddListener(GameEvents.ON_PLAYER_SPEED_DOWN, updatePlayerSpeed);
        dispatcher.AddListener(GameEvents.ON_RESTART_PLAYER_SPEED, updatePlayerSpeed);
        dispatcher.AddListener(GameEvents.ON_WOODEN_SWORD_PICKED_UP, setSwordType);
        dispatcher.AddListener(GameEvents.ON_WOODEN_SHIELD_PICKED_UP, setShieldType);
        // Unlike the others, this listens on the view's own dispatcher rather than the context.
        view.viewDispatcher.AddListener(GameEvents.ON_ENEMY_ATTACKED, onEnemyAttacked);
        dispatcher.AddListener(GameEvents.ON_COLLECTABLE_COLLISION, onAddPoints);
        dispatcher.AddListener(GameEvents.ON_CHANGE_PLAYER_VECTOR_DIRECTION, setNewVector);

    }


    public override void OnRemove()
    {
        dispatcher.RemoveListener(GameEvents.ON_PLAYER_SPEED_UP, updatePlayerSpeed);
        dispatcher.RemoveListener(GameEvents.ON_PLAYER_SPEED_DOWN, updatePlayerSpeed);
        dispatcher.RemoveListener(GameEvents.ON_RESTART_PLAYER_SPEED, updatePlayerSpeed);
        dispatcher.RemoveListener(GameEvents.ON_WOODEN_SWORD_PICKED_UP, setSwordType);
        dispatcher.RemoveListener(GameEvents.ON_WOODEN_SHIELD_PICKED_UP, setShieldType);
        view.viewDispatcher.RemoveListener(GameEvents.ON_ENEMY_ATTACKED, onEnemyAttacked);
        dispatcher.RemoveListener(GameEvents.ON_COLLECTABLE_COLLISION, onAddPoints);
        dispatcher.RemoveListener(GameEvents.ON_CHANGE_PLAYER_VECTOR_DIRECTION, setNewVector);
    }


    /******UPDATE SPEED*******/
    private void updatePlayerSpeed(IEvent evt)
    {
        // The cast unboxes evt.data, so the sender must put a float there; a boxed int or null
        // throws here.
        float speed = (float)evt.data;

        view.updateSpeed(speed);

    }

    /*******BECOME ARMED********/
    private void setSwordType(IEvent evt)
    {

        int swordType = (int)evt.data;

        view.setWeaponTye(swordType);

    }

    /*******BECOME GOT SHIELD********/
    private void setShieldType(IEvent evt)
    {

        int shieldType = (int)evt.data;

        view.setShieldType(shieldType);

    }

    private void onEnemyAttacked()
    {
        dispatcher.Dispatch(GameEvents.ON_ENEMY_ATTACKED);

    }



    private void onAddPoints()
    {
      
        // addPoints only raises the view's private counter and logs it; saveData's score is
        // untouched.
        view.addPoints();

    }

    private void setNewVector(IEvent evt)
    {

        // The data must be a boxed Vector3; the view stores it and playerMovement applies it every
        // frame.
        Vector3 delta = (Vector3)evt.data;
        view.updateMovementVector(delta);

    }
}
