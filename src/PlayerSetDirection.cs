/*
 * Advances the player through two four-step loops of direction states, writing the next state into
 * the model and dispatching a unit vector for it. Top loop: Center_top to Top_Foward (+x), to
 * Top_Center (-z), to Bottom_Back (-x), back to Center_top (+z). Bottom loop: Center_Bottom to
 * Bottom_Foward (+x), to Bottom_Center (+z), to Top_Back (-x), back to Center_Bottom (-z). Any
 * other direction, such as "Main", matches no case and nothing is changed or dispatched.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class PlayerSetDirection : EventCommand {
    #region CONSTANTS
    private const string TOP_FOWARD_DIRECTION = "Top_Foward";
	private const string TOP_CENTER_DIRECTION = "Top_Center";
	/// <summary>
	/// Spelled with a lowercase t; the switch compares strings exactly, so this must equal the
	/// value SelectPlayerDirection writes.
	/// </summary>
	private const string CENTER_TOP_DIRECTION = "Center_top";
	private const string TOP_BACK_DIRECTION = "Top_Back";
	private const string BOTTOM_BACK_DIRECTION = "Bottom_Back";
	private const string CENTER_BOTTOM_DIRECTION = "Center_Bottom";
	private const string BOTTOM_FOWARD_DIRECTION = "Bottom_Foward";
	private const string BOTTOM_CENTER_DIRECTION = "Bottom_Center";
	#endregion

	private Vector3 delta;
	private string current_direction;

	[Inject]
	public IPlayerModel myPlayer{get;set;}

	#region IMPLEMENTED_METHODS
	public override void Execute(){
		current_direction = myPlayer.direction;

		switch(current_direction){
		case CENTER_TOP_DIRECTION:
			delta = new Vector3(1f,0.0f,0.0f);
			myPlayer.direction = TOP_FOWARD_DIRECTION;
			dispatcher.Dispatch(GameEvents.ON_CHANGE_PLAYER_VECTOR_DIRECTION, delta);
			break;
		case TOP_FOWARD_DIRECTION:
			delta = new Vector3(0.0f,0.0f,-1f);
			myPlayer.direction = TOP_CENTER_DIRECTION;
			dispatcher.Dispatch(GameEvents.ON_CHANGE_PLAYER_VECTOR_DIRECTION, delta);
			break;
		case TOP_CENTER_DIRECTION:
			delta = new Vector3(-1f,0.0f,0.0f);
			myPlayer.direction = BOTTOM_BACK_DIRECTION;
			dispatcher.Dispatch(GameEvents.ON_CHANGE_PLAYER_VECTOR_DIRECTION, delta);
			break;
		case BOTTOM_BACK_DIRECTION:
			delta = new Vector3(0.0f,0.0f,1f);
			myPlayer.direction = CENTER_TOP_DIRECTION;
			dispatcher.Dispatch(GameEvents.ON_CHANGE_PLAYER_VECTOR_DIRECTION, delta);
			break;
		case CENTER_BOTTOM_DIRECTION:
			delta = new Vector3(1f,0.0f,0.0f);
			myPlayer.direction = BOTTOM_FOWARD_DIRECTION;
			dispatcher.Dispatch(GameEvents.ON_CHANGE_PLAYER_VECTOR_DIRECTION, delta);
			break;
		case BOTTOM_FOWARD_DIRECTION:
			delta = new Vector3(0.0f,0.0f,1f);
			myPlayer.direction = BOTTOM_CENTER_DIRECTION;
			dispatcher.Dispatch(GameEvents.ON_CHANGE_PLAYER_VECTOR_DIRECTION, delta);
			break;
		case BOTTOM_CENTER_DIRECTION:
			delta = new Vector3(-1f,0.0f,0.0f);
			myPlayer.direction = TOP_BACK_DIRECTION;
			dispatcher.Dispatch(GameEvents.ON_CHANGE_PLAYER_VECTOR_DIRECTION, delta);
			break;
		// PlayerGoesBack can set Top_Back straight from Top_Foward, which moves the model from the
		// top loop into the bottom one.
		case TOP_BACK_DIRECTION:
			delta = new Vector3(0.0f,0.0f,-1f);
			myPlayer.direction = CENTER_BOTTOM_DIRECTION;
			dispatcher.Dispatch(GameEvents.ON_CHANGE_PLAYER_VECTOR_DIRECTION, delta);
			break;
		}
	}
	#endregion
}
