/*
 * Adds no members to CameraView; ShotAtCameraMediator injects it to reach its Camera.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class ShotAtCameraView : Assets.Beldetra.IoC.Cinema._View.CameraView
{
}
