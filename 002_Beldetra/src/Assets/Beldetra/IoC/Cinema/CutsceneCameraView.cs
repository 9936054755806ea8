/*
 * A camera view tagged with a CutsceneCameras value, plus the signal that selects a cutscene
 * camera by that value.
 */
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.Cinema
{
	public class CutsceneCameraView : CameraView
	{
		public CutsceneCameras Camera;
	}
	
	public class UseCustsceneCameraSignal : Signal<CutsceneCameras>
	{
	}
}
