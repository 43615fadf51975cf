/*
 * Dispatches a (0, 0, -1) direction vector every time, without reading or changing the player
 * model.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class PlayerGoesDown : EventCommand {
	
	private Vector3 delta;
	
	#region IMPLEMENTED_METHODS
	public override void Execute(){
		delta = new Vector3(0.0f,0.0f,-1f);
		dispatcher.Dispatch(GameEvents.ON_CHANGE_PLAYER_VECTOR_DIRECTION, delta);
	}
	#endregion
	
}
