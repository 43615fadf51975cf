/*
 * Like SelectPlayerDirection but only branches toward the top: from "Main", speed 0.5 moves to
 * "Center_top" along +z and speed 3 does nothing. From any other direction, speed 0.5 returns to
 * "Main" with a -x vector and speed 3 with +x; other speeds change nothing.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class SelectPlayerDirection2 : EventCommand {
	
	#region CONSTANTS
	private const string CENTER_TOP_DIRECTION = "Center_top";
	private const string MAIN_DIRECTION = "Main";
	#endregion

	private Vector3 delta;
	
	private float minSpeed = 0.5f;
	private float maxSpeed = 3f;
	
	[Inject]
	public IPlayerModel myplayer{get;set;}
	
	#region IMPLEMENTED_METHODS
	public override void Execute(){
		if(MAIN_DIRECTION == myplayer.direction){
			if(myplayer.speed == minSpeed){
				delta = new Vector3(0.0f,0.0f,1f);
				myplayer.direction = CENTER_TOP_DIRECTION;
				dispatcher.Dispatch(GameEvents.ON_CHANGE_PLAYER_VECTOR_DIRECTION, delta);
			}
		}else{
			if(myplayer.speed == minSpeed){
				delta = new Vector3(-1f,0.0f,0.0f);
				myplayer.direction = MAIN_DIRECTION;
				dispatcher.Dispatch(GameEvents.ON_CHANGE_PLAYER_VECTOR_DIRECTION, delta);
			}else if(myplayer.speed == maxSpeed){
				delta = new Vector3(1f,0.0f,0.0f);
				myplayer.direction = MAIN_DIRECTION;
				dispatcher.Dispatch(GameEvents.ON_CHANGE_PLAYER_VECTOR_DIRECTION, delta);
			}
		}		
	}
	#endregion
}
