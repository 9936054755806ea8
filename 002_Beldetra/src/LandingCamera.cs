/*
 * Marker camera view for the landing shot, driven by LandingCameraMediator.
 */
using Assets.Beldetra.IoC.Cinema._View;

public class LandingCamera : CameraView 
{
}
