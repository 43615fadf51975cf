/*
 * Steps speed up: 3 stays 3, 1 becomes 3, and any other value, such as 0.5, resets to 1; the
 * resulting speed is dispatched in every case.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class PlayerSpeedUp : EventCommand {
	
	private float standardSpeed = 1f;
	private float maxSpeed = 3f;

	[Inject]
	public IPlayerModel myPlayer{get;set;}
	
	public override void Execute ( ){
			
		if(myPlayer.speed == maxSpeed){
			myPlayer.speed = maxSpeed;
		}else if(myPlayer.speed == standardSpeed){
			myPlayer.speed = maxSpeed;
		}else{
			myPlayer.speed = standardSpeed;
		}
		dispatcher.Dispatch (GameEvents.ON_PLAYER_SPEED_UP, myPlayer.speed);
	}
}
