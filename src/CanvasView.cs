/*
 * A MonoBehaviour with empty Start and Update hooks; it holds no state.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class CanvasView : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}
