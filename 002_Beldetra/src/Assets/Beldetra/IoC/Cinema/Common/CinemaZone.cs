/*
 * Serializable data for one camera zone: its main camera, the collider regions that place the
 * camera, its audio, music and ZoneView link, and four groups of real-time objects that are
 * switched on and off as units.
 */
using System;
using System.Collections.Generic;
using Assets.Beldetra.IoC.Cinema._View;
using UnityEngine;

namespace Assets.Beldetra.IoC.Cinema.Common
{
	[Serializable]
	public class CinemaZone
	{
		public Camera camera;
		public List<Camera> extraCameras;
		/// <summary>
		/// CinemaModelImpl keys each region by its collider, so every region needs a collider
		/// before its zone is registered.
		/// </summary>
		public List<CinemaRegion> cinemaRegions = new List<CinemaRegion>();

		public AudioZone audioZone;
		public AudioClip music;

		public ZoneView TheZoneView;

		public RTLightZone simpleLights = new RTLightZone();
		public RTLightZone complexLights = new RTLightZone();
		public RTLightZone reflectionProbes = new RTLightZone();
		public RTLightZone particleEffects = new RTLightZone();
	}

	[Serializable]
	public class CinemaRegion
	{
		public Transform cameraPosition;
		public Collider collider;
		public bool followPlayer;
		public float yOffset;
		public List<Navigation> mouseNavigation;
	}
	
	[Serializable]
	public class Navigation
	{
		public Transform walkToPosiion;
		public ArrowPosition arrowPosition;
		public bool enabledOnTouch;
	}
	
	[Serializable]
	public class RTLightZone
	{
		public Transform realTimeLighting;

		/// <summary>
		/// A group with no transform assigned is ignored.
		/// </summary>
		public void Enable()
		{
			if (realTimeLighting != null)
			{
				realTimeLighting.gameObject.SetActive(true);
			}
		}

		public void Disable()
		{
			if (realTimeLighting != null)
			{
				realTimeLighting.gameObject.SetActive(false);
			}
		}
	}
}
