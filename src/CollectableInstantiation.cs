/*
 * Adds a CollectableView to every active object tagged "Collectable" when the command runs.
 * FindGameObjectsWithTag skips inactive objects, so collectables disabled at that moment get no
 * view. Running the command twice adds a second view to each.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;

/// <summary>
/// This command instantiates the collectables and add the CollectableView
/// </summary>
public class CollectableInstantiation : EventCommand
{
    // Hardcoded collectable tag
    private const string COLLECTABLE_TAG = "Collectable";

    public GameObject[] collectableList { get; set; }

    public override void Execute()
    {
        // FInd all the collectables by their tag
        collectableList = GameObject.FindGameObjectsWithTag(COLLECTABLE_TAG);

        for (int i = 0; i < collectableList.Length; ++i)
        {

            // None injected
            collectableList[i].AddComponent<CollectableView>();

        }
    }

    
}
