/*
 * Turns the event's string tag into a shield pickup event: "Wooden_Shield" dispatches type 1,
 * "Silver_Shield" dispatches type 2, and any other tag dispatches nothing.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class SetShieldType : EventCommand {

	#region CONSTANTS
	private const string WOODEN_SHIELD = "Wooden_Shield";
	private const string SILVER_SHIELD = "Silver_Shield";
	#endregion

	private int WOODEN_SHIELD_TYPE = 1;
	private int SILVER_SHIELD_TYPE = 2;

	#region IMPLEMENTED_METHODS
	public override void Execute () {
		// A payload that is not a string makes this cast throw.
		string tag = (string)evt.data;
		if(tag == WOODEN_SHIELD){
			dispatcher.Dispatch(GameEvents.ON_WOODEN_SHIELD_PICKED_UP, WOODEN_SHIELD_TYPE);
		}else if(tag == SILVER_SHIELD){
			dispatcher.Dispatch (GameEvents.ON_SILVER_SHIELD_PICKED_UP, SILVER_SHIELD_TYPE);
		}
	}
	#endregion
}
