/*
 * Strange view holding a public StayAxis vector and a private flag. Its Update method is empty.
 */
using Calratec;
using Calratec.InputManager;
using Beldetra.InteractionWheel;
using strange.extensions.signal.impl;
using UnityEngine;

public class WheelMouseInputs : strange.extensions.mediation.impl.View
{
    private bool ClearedToGo;
    public Vector2 StayAxis;

    private void Update()
    {
    }
}
