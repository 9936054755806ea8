/*
 * Empty CameraView subtype that AirlockCameraMediator gets injected as its view.
 */
using Assets.Beldetra.IoC.Cinema._View;
using UnityEngine;

public class AirlockCamera : CameraView
{
}
