/*
 * Attaches intersection behaviour in the scene: it gathers the active objects tagged
 * "Intersection", looks up five group parents by name, and gives each tagged object the
 * IntersectionColliderView type numbered after the group it sits under. Objects under none of the
 * five groups get no component.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class IntersectionCollidersInstantiation : EventCommand {
	#region CONSTANTS
	private const string INTERSECTION_TAG = "Intersection";
	private const string INTERSECTION_1_PARENT_NAME = "Intersection_Colliders_1";
	private const string INTERSECTION_2_PARENT_NAME = "Intersection_Colliders_2";
	private const string INTERSECTION_3_PARENT_NAME = "Intersection_Colliders_3";
	private const string INTERSECTION_4_PARENT_NAME = "Intersection_Colliders_4";
	private const string INTERSECTION_5_PARENT_NAME = "Intersection_Colliders_5";
	#endregion

	private GameObject intersection_1_parent;
	private GameObject intersection_2_parent;
	private GameObject intersection_3_parent;
	private GameObject intersection_4_parent;
	private GameObject intersection_5_parent;

	public GameObject[] IntersectionsList {get;set;}

	public override void Execute () {
		// Only active objects are returned, and Unity throws if the tag is not defined.
		IntersectionsList = GameObject.FindGameObjectsWithTag (INTERSECTION_TAG);

		// A name that is not found yields null, and the transform access in the loop throws once
		// it reaches that group's check.
		intersection_1_parent = GameObject.Find (INTERSECTION_1_PARENT_NAME);
		intersection_2_parent = GameObject.Find (INTERSECTION_2_PARENT_NAME);
		intersection_3_parent = GameObject.Find (INTERSECTION_3_PARENT_NAME);
		intersection_4_parent = GameObject.Find (INTERSECTION_4_PARENT_NAME);
		intersection_5_parent = GameObject.Find (INTERSECTION_5_PARENT_NAME);

		// Groups are checked 1 to 5 and the first match wins, so an object under two groups gets
		// only the lower-numbered view; IsChildOf also matches a parent that is itself tagged.
		for (int i = 0; i < IntersectionsList.Length; i++) {
			if(IntersectionsList[i].transform.IsChildOf(intersection_1_parent.transform)){
				IntersectionsList[i].AddComponent<IntersectionColliderView>();
			}else if(IntersectionsList[i].transform.IsChildOf(intersection_2_parent.transform)){
				IntersectionsList[i].AddComponent<IntersectionColliderView2>();
			}else if(IntersectionsList[i].transform.IsChildOf(intersection_3_parent.transform)){
				IntersectionsList[i].AddComponent<IntersectionColliderView3>();
			}else if(IntersectionsList[i].transform.IsChildOf(intersection_4_parent.transform)){
				IntersectionsList[i].AddComponent<IntersectionColliderView4>();
			}else if(IntersectionsList[i].transform.IsChildOf(intersection_5_parent.transform)){
				IntersectionsList[i].AddComponent<IntersectionColliderView5>();
			}
		}
	}
}
