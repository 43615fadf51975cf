/*
 * Steps speed down: 1 becomes 0.5, 0.5 stays 0.5, and any other value, such as 3, resets to 1; the
 * resulting speed is dispatched in every case.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class PlayerSpeedDown : EventCommand {

	private float standardSpeed = 1f;
	private float minSpeed = 0.5f;

	[Inject]
	public IPlayerModel myPlayer{get;set;}

	public override void Execute ( ){
			
		if(myPlayer.speed == standardSpeed){
			myPlayer.speed = minSpeed;
		}else if(myPlayer.speed == minSpeed){
			myPlayer.speed = minSpeed;
		}else{
			myPlayer.speed = standardSpeed;
		}
		
		dispatcher.Dispatch (GameEvents.ON_PLAYER_SPEED_DOWN, myPlayer.speed);
	}
}
