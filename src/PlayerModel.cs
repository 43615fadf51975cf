/*
 * Mutable player state read and written by the commands: speed, equipment flags, health and
 * direction string.
 */
using UnityEngine;

public class PlayerModel : IPlayerModel{
	public float speed{get;set;}
	public bool hasWeapon{get;set;}
	public bool hasShield{get;set;}
	public float health{get;set;}
	public string direction{get;set;}
}
