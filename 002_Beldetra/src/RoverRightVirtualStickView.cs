/*
 * Adds nothing; its own type lets the context pair it with RoverRightVirtualStickMediator.
 */
using Calratec.InputManager;
using Calratec.InputManager.GUI.VirtualStick;
using UnityEngine;

public class RoverRightVirtualStickView : RoverVirtualStickView
{
}
