/*
 * Sets up the player: finds the scene object named "Santa", attaches a PlayerView, writes the
 * starting values (speed 1, health 1, no weapon, no shield, direction "Main") into the injected
 * model, then copies them into the view and starts it moving along +x.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;

public class PlayerInstantiation :  EventCommand{

	private const float SPEED = 1f;
	private const bool HAS_A_WEAPON = false;
	private const bool HAS_A_SHIELD = false;
	private const float HEALTH = 1f;
	private GameObject go;
	private const string DIRECTION = "Main";

	[Inject(ContextKeys.CONTEXT_VIEW)]
	public GameObject contextView{get;set;}

	[Inject]
	public IPlayerModel myPlayer{get;set;}

	public override void Execute ( ){
		// A missing "Santa" object leaves go null and the next line throws.
		go = GameObject.Find ("Santa");
		go.AddComponent<PlayerView>();
		PlayerView playerEventView = go.GetComponent<PlayerView>();
		myPlayer.speed = SPEED;
		myPlayer.health = HEALTH;
		myPlayer.hasWeapon = HAS_A_WEAPON;
		myPlayer.hasShield = HAS_A_SHIELD;
		myPlayer.direction = DIRECTION;

		playerEventView.updateSpeed(myPlayer.speed);
		playerEventView.updateHealth (myPlayer.health);
		playerEventView.has_A_Weapon (myPlayer.hasWeapon);
		playerEventView.has_A_shield (myPlayer.hasShield);
		playerEventView.setNormalState ();
		playerEventView.updateMovementVector (new Vector3 (SPEED, 0.0f, 0.0f));
	}
}
