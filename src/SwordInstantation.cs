/*
 * Attaches views to pickups in the scene: each active object tagged "Wooden_Sword" gets a
 * SwordView and an ISwordModel from the injector bound under its object name, and each active
 * "Wooden_Shield" object gets a ShieldView.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class SwordInstantation :  EventCommand{

	private const float HEALTH = 1f;

	public GameObject[] golist{get;set;}
	public GameObject[] golist2{get;set;}

	#region IMPLEMENTED_METHODS
	public override void Execute ( ){
		golist = GameObject.FindGameObjectsWithTag ("Wooden_Sword");
		for(int i = 0; i < golist.Length; i++){
			ISwordModel sm = injectionBinder.GetInstance<ISwordModel>();
			string id = golist [i].name;
			golist [i].AddComponent<SwordView> ();
			injectionBinder.Bind(id).To(sm);
		}

		golist2 = GameObject.FindGameObjectsWithTag ("Wooden_Shield");
		for(int i = 0; i < golist2.Length; i++){
			golist2 [i].AddComponent<ShieldView> ();
		}
	}
	#endregion
}
