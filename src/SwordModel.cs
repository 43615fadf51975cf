/*
 * Data holder for a sword's health value, stored as a float.
 */
using UnityEngine;

public class SwordModel : ISwordModel{
	public float health{get;set;}
}
