/*
 * Two read-write float properties on an enemy model: health and attackTime.
 */
using UnityEngine;

public interface IEnemyModel {
	float health{get;set;}
	float attackTime{get;set;}
}
