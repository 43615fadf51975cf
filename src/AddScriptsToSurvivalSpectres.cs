/*
 * Takes a GameObject name from the event's data, finds that object and fetches its AnimationView.
 * The data must be a string or the cast throws, and the object must exist and be active or
 * GetComponent is called on null.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;

/// <summary>
/// This command looks up the AnimationView of a Spectre
/// of the Survival Mode
/// </summary>
public class AddScriptsToSurvivalSpectres : EventCommand
{
    private GameObject spectreGO;

    public override void Execute()
    {
        // Get the go name
        string spectreName = (string) evt.data;
        // find it
        spectreGO = GameObject.Find(spectreName);
        // get the script
        AnimationView animView = spectreGO.GetComponent<AnimationView>();
    }
}
