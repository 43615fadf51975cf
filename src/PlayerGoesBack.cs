/*
 * Turns the player back along x when the model's direction is one of the two forward states: the
 * state becomes the matching back state and a (-1, 0, 0) vector is dispatched. Any other direction
 * leaves the model unchanged and dispatches nothing.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class PlayerGoesBack : EventCommand {

	#region CONSTANTS
	private const string TOP_FOWARD_DIRECTION = "Top_Foward";
	private const string BOTTOM_FOWARD_DIRECTION = "Bottom_Foward";
	private const string TOP_BACK_DIRECTION = "Top_Back";
	private const string BOTTOM_BACK_DIRECTION = "Bottom_Back";
	#endregion

	private Vector3 delta;
	
	[Inject]
	public IPlayerModel myPlayer {get;set;}
	
	#region IMPLEMENTED_METHODS
	public override void Execute(){
		if(myPlayer.direction == TOP_FOWARD_DIRECTION){
			delta = new Vector3(-1f,0.0f,0.0f);
			myPlayer.direction = TOP_BACK_DIRECTION;
			dispatcher.Dispatch(GameEvents.ON_CHANGE_PLAYER_VECTOR_DIRECTION, delta);
		}else if(myPlayer.direction == BOTTOM_FOWARD_DIRECTION){
			delta = new Vector3(-1f,0.0f,0.0f);
			myPlayer.direction = BOTTOM_BACK_DIRECTION;
			dispatcher.Dispatch(GameEvents.ON_CHANGE_PLAYER_VECTOR_DIRECTION, delta);
		}
	}
	#endregion
	
}
