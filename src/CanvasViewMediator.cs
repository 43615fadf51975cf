/*
 * A plain MonoBehaviour, not an EventMediator, with empty Start and Update; it registers no
 * listeners.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class CanvasViewMediator : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}
