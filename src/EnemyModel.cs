/*
 * Plain data holder for an enemy's health and attack time, both floats.
 */
using UnityEngine;

public class EnemyModel : IEnemyModel {
	public float health{get;set;}
	public float attackTime{get;set;}
}
