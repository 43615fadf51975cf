/*
 * Turns the event's string tag into a sword pickup event: "Wooden_Sword" dispatches type 1,
 * "Silver_Sword" dispatches type 2, and any other tag dispatches nothing.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class SetSwordType : EventCommand {

	#region CONSTANTS
	private const string WOODEN_SWORD = "Wooden_Sword";
	private const string SILVER_SWORD = "Silver_Sword";
	#endregion

	private int WOODEN_SWORD_TYPE = 1;
	private int SILVER_SWORD_TYPE = 2;

	#region IMPLEMENTED_METHODS
	public override void Execute () {
		// A payload that is not a string makes this cast throw.
		string tag = (string)evt.data;
		if(tag == WOODEN_SWORD){
			dispatcher.Dispatch(GameEvents.ON_WOODEN_SWORD_PICKED_UP, WOODEN_SWORD_TYPE);
		}else if(tag == SILVER_SWORD){
			dispatcher.Dispatch (GameEvents.ON_SILVER_SWORD_PICKED_UP, SILVER_SWORD_TYPE);
		}
	}
	#endregion
}
