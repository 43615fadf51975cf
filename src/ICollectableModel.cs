/*
 * A contract for one integer, value, that callers can read and write.
 */
using UnityEngine;

public interface ICollectableModel {
	int value{get;set;}
}
