/*
 * Holds one integer value for a collectable as a plain property.
 */
using UnityEngine;

public class CollectableModel : ICollectableModel {
	public int value{get;set;}
}
