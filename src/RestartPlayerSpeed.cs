/*
 * Resets the model's speed to 1 and dispatches that value, whatever the speed was before.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class RestartPlayerSpeed : EventCommand {
	private const float standardSpeed = 1f;
	
	[Inject]
	public IPlayerModel myPlayer{get;set;}
	
	public override void Execute ( ){			
		myPlayer.speed =  standardSpeed;
		dispatcher.Dispatch (GameEvents.ON_RESTART_PLAYER_SPEED, myPlayer.speed);
	}
}
