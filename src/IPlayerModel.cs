/*
 * Five read-write properties: float speed and health, two flags, and direction.
 */
using UnityEngine;

public interface IPlayerModel{
	float speed{get;set;}
	bool hasWeapon{get;set;}
	bool hasShield{get;set;}
	float health{get;set;}
	string direction{get;set;}
}
