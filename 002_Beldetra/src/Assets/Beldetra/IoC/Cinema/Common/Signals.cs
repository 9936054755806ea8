/*
 * Declares the payload types and the strange signals of the cinema system. CinemaTarget bundles a
 * camera, its placement transform, follow and offset settings, and whether the switch is a hard
 * cut; CinemaModelImpl dispatches it through SetActiveCameraOffset and then SetActiveCamera. Other
 * types carry volume changes, fades, shake values and navigation arrows. Most declare no members
 * of their own and exist as distinct injectable signal types.
 */
using strange.extensions.signal.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.Cinema.Common
{
	public class CinemaTarget
	{
		public Camera targetCamera;
		public Transform position;
		public bool followPlayer;
		public float yOffset;
		/// <summary>
		/// Set when the camera differs from the one active before, when no camera was active yet,
		/// or when the switch was forced.
		/// </summary>
		public bool isCut;

		public CinemaTarget(Camera camera, Transform pos, bool follow, float offset, bool isCameraCut)
		{
			targetCamera = camera;
			position = pos;
			followPlayer = follow;
			yOffset = offset;
			isCut = isCameraCut;
		}
	}
	
	/// <summary>
	/// Holds ready-made signal instances for volume and audio-state changes rather than being a
	/// signal itself.
	/// </summary>
	public class CinemaAudioSignals
	{
		public Signal<float> AjustMusicVolume = new Signal<float>();
		public Signal<float> AjustDialogueVolume = new Signal<float>();
		public Signal<float> AjustSFXVolume = new Signal<float>();
		public Signal<float> AjustMasterVolume = new Signal<float>();
		public Signal GoToNormal = new Signal();
		public Signal<float> GoToNormalOverTime = new Signal<float>();
		public Signal GoOutside = new Signal();
		public Signal GoToPowerOff = new Signal();
	}
	
	public class SetActiveCameraOffset : Signal<CinemaTarget>
	{
	}
	
	public class LerpCurrentCamera: Signal<Camera>
	{
	}

	public class SetActiveCamera : Signal<CinemaTarget>
	{
	}
	
	public class ShowUI : Signal<bool>
	{
	}
	
	/// <summary>
	/// CinemaZone here is a type parameter, not the CinemaZone class, so the payload type is chosen
	/// wherever this class is used.
	/// </summary>
	public class SetCienamaZone<CinemaZone> : Signal<CinemaZone>
	{
	}
	
	public class RegisterCinema: Signal<CinemaZone>{

	}
	
	public class PlayerSavePositionSet : Signal{
		
	}

	public class SetLookAtTransform : Signal<Transform>
	{
	}
	
	public class UseCutsceneCamera : Signal<Camera>
	{
		
	}
	
	public class UseCinemaCamera : Signal
	{
		
	}

	public class EnablePostEffects : Signal
	{
	}
	
	public class DisablePostEffects : Signal
	{
	}

	public class CameraShakeValue
	{
		public float strength;
		public bool forTime;
		public float time;
		
		public CameraShakeValue(float strength, float time)
		{
			this.strength = strength;
			forTime = true;
			this.time = time;
		}

		/// <summary>
		/// Untimed form: forTime stays false and time stays 0.
		/// </summary>
		public CameraShakeValue(float strength)
		{
			this.strength = strength;
		}
	}

	public class AddCameraShake : Signal<CameraShakeValue>
	{
		
	}

	public class FadeToBlack : Signal<float>
	{
		
	}
	
	public class FadeFromBlack : Signal<float>
	{
		
	}
	
	public class EnableCameraNavigation : Signal<CameraNavigationData>
	{
	}

	public class DisableCameraNavigation : Signal
	{
	}

	/// <summary>
	/// Pairs the place to draw a navigation arrow with the transform the player should walk to.
	/// </summary>
	public class CameraNavigationData
	{
		public ArrowPosition arrowPosition;
		public Transform destination;

		public CameraNavigationData(ArrowPosition arrowPosition, Transform destination)
		{
			this.arrowPosition = arrowPosition;
			this.destination = destination;
		}
	}
	
	public class TagName
	{
		public string Tag;

		public TagName(string tag)
		{
			Tag = tag;
		}
	}
}
