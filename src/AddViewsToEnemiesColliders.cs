/*
 * Gives each collider tagged "Enemy_col" the collider view that matches its parent's tag. Parents
 * tagged spectre11, spectre12 and spectre13 map to one view each. For spectre21 and spectre31, the
 * collider's exact name selects the first view and any other name gets the second.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class AddViewsToEnemiesColliders : EventCommand
{

	private GameObject[] colliders;

	public override void Execute ()
    {
        // Find colliders by tag
        colliders = GameObject.FindGameObjectsWithTag("Enemy_col");

        // Every such collider needs a parent, because the parent's tag is read. Running the
        // command again adds a second copy of each view.
        foreach (GameObject endCollider in colliders){

            if (endCollider.gameObject.transform.parent.tag == "spectre11"){
                endCollider.AddComponent<Collider11View>();
            }
            if (endCollider.gameObject.transform.parent.tag == "spectre12"){
                endCollider.AddComponent<Collider12View>();
            }
            if (endCollider.gameObject.transform.parent.tag == "spectre13"){
                endCollider.AddComponent<Collider13View>();
            }
            if (endCollider.gameObject.transform.parent.tag == "spectre21"){

                // For example, "collider_2.1_1" under a spectre21 parent gets Collider21_1View,
                // while "collider_2.1_2" gets Collider21_2View.
                if (endCollider.gameObject.name == "collider_2.1_1"){
                  endCollider.AddComponent<Collider21_1View>();
                }
                else{
                    endCollider.AddComponent<Collider21_2View>();
                }
             }
            if (endCollider.gameObject.transform.parent.tag == "spectre31"){

                if (endCollider.gameObject.name == "collider_3.1_1"){
                        endCollider.AddComponent<Collider31_1View>();

                    }
                    else{
                        endCollider.AddComponent<Collider31_2View>();
                    }
            } 
        }
    }
}
