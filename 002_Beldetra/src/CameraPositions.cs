/*
 * Five camera position choices; Window is 0 and the default, RightHand is 4.
 */
using UnityEngine;

public enum CameraPositions
{
	Window,
	Aled,
	HandMidPoint,
	LeftHand,
	RightHand
}
