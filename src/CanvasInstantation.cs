/*
 * Loads the canvas prefab from Resources, instantiates it, names it "Canvas" and parents it under
 * the injected context view.
 */
using System;
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;

/// <summary>
/// This command instantiates the canvas and places it under the context view
/// </summary>
public class CanvasInstantation : EventCommand
{
    [Inject(ContextKeys.CONTEXT_VIEW)]
    public  GameObject contextView { get; set; }

    public override void Execute()
    {

        // If the prefab is not found, Resources.Load returns null and Instantiate throws. The
        // rename that follows drops the "(Clone)" suffix Unity adds to instances.
        GameObject canvas = UnityEngine.Object.Instantiate(Resources.Load(PrefabNames.CANVAS_PREFAB)) as GameObject;
        // change the name
        canvas.name = "Canvas";
        // Set it as child
        canvas.transform.SetParent(contextView.transform);
    }

    
}
