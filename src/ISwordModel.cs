/*
 * A contract with one read-write float property, health.
 */
using UnityEngine;

public interface ISwordModel{
	float health{get;set;}
}
