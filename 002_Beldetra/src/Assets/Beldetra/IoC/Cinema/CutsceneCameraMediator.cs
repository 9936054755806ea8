/*
 * Mediates one cutscene camera view. When UseCustsceneCameraSignal names this view's
 * CutsceneCameras value, it redispatches the view's Camera through UseCutsceneCamera. Its
 * SetCameraTarget override turns the camera on only when that camera is the target. The signal
 * action is attached in OnRegister and removed in OnRemove.
 */
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using UnityEngine;

namespace Assets.Beldetra.IoC.Cinema
{
	public class CutsceneCameraMediator : CameraMediator
	{
		[Inject]
		public CutsceneCameraView view { get; set; }
		
		[Inject]
		public UseCustsceneCameraSignal useCameraSignal { get; set; }
		
		[Inject]
		public UseCutsceneCamera useCameraCinema { get; set; }
		
		private Camera _theCamera;

		/// <summary>
		/// The component lookup runs once and is cached.
		/// </summary>
		private Camera theCamera
		{
			get
			{
				if (_theCamera == null)
				{
					_theCamera = view.GetComponent<Camera>();
				}

				return _theCamera;
			}
		}

		private SignalHandler theSignalHandler;
		public override void OnRegister()
		{
			base.OnRegister();
			
			theSignalHandler = new SignalHandler();
			theSignalHandler.AddActionToSignal<CutsceneCameras>(UseCam, useCameraSignal);
		}
		
		public override void OnRemove()
		{
			base.OnRemove();
			if (theSignalHandler != null) theSignalHandler.RemoveAll();
		}

		protected override void SetCameraTarget(CinemaTarget target)
		{
			if (theCamera.GetHashCode() == target.targetCamera.GetHashCode())
			{
				theCamera.enabled = true;
			}
			else
			{
				theCamera.enabled = false;
			}
		}
		
		private void UseCam(CutsceneCameras cutsceneCam)
		{
			// Several views can hear the same signal, and only the one whose Camera field matches
			// answers it.
			if (cutsceneCam == view.Camera)
			{
				useCameraCinema.Dispatch(theCamera);				
			}
		}
	}
}
