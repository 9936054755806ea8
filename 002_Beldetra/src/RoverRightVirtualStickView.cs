using Calratec.EntityAndComponent;
using Calratec.InputManager;
using Calratec.InputManager.GUI.VirtualStick;
using UnityEngine;
using Calratec.Pooling;

/// <summary>
/// Kept as its own type so the context can give it the right-stick mediator.
/// </summary>
public class RoverRightVirtualStickView : RoverVirtualStickView
{
}
