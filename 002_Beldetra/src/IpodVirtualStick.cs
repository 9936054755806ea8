/*
 * Keeps the virtual stick anchored on screen at the camera-projected position of CenterPoint,
 * ignoring the position it is given.
 */
using Calratec.InputManager.GUI;
using Calratec.InputManager.GUI.VirtualStick;
using UnityEngine;

public class IpodVirtualStick : VirtualStickView
{
	public Camera PoVCamera;
	public Transform CenterPoint;

	protected override void SetPosition(Vector3 pos)
	{
		base.SetPosition(PoVCamera.WorldToScreenPoint(CenterPoint.position));
	}
}
