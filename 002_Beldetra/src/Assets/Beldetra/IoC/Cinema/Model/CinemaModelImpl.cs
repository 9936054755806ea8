/*
 * Tracks which registered camera region the player is in and turns changes of region into camera
 * signals. Regions are indexed by their collider's hash code. Entering a collider adds it to a
 * touching list and makes it active; leaving the active one falls back to another touched
 * collider, preferring the previous one. Every activation records the camera and audio zone, but
 * navigation and camera-target signals go out only after StartCinema and while no cutscene camera
 * is in use.
 */
using System.Collections.Generic;
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema.Model;
using Calratec.InputManager.Model;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

namespace Assets.Beldetra.IoC.Cinema.Model
{
	public class CinemaModelImpl : ICinemaModel
	{
		[Inject]
		public SetActiveCamera setCameraSignal { get; set; }
		
		[Inject]
		public SetActiveCameraOffset preCameraSignal { get; set; }

		[Inject]
		public EnableCameraNavigation enableCameraNavigation { get; set; }
		
		[Inject]
		public DisableCameraNavigation disableCameraNavigation { get; set; }
		
		[Inject]
		public IInputTypeModel inputType { get; set; }

		[Inject]
		public IPlayerMoveMono Player { get; set; }
		
		/// <summary>
		/// All three dictionaries share one key, the hash code of a region's collider, and
		/// RegisterZone fills them together.
		/// </summary>
		private readonly Dictionary<int, AudioZone> audioZone = new Dictionary<int, AudioZone>();
		private readonly Dictionary<int, CinemaRegion> regionDictionary = new Dictionary<int, CinemaRegion>();
		/// <summary>
		/// Kept in entry order; a collider entered twice appears twice, and Remove drops only one
		/// entry.
		/// </summary>
		private readonly List<Collider> touchingColliders = new List<Collider>();
		private readonly Dictionary<int, CinemaZone> zoneDictionary = new Dictionary<int, CinemaZone>();
		
		private Camera _lerpCamera;

		public CinemaZone GetCinemaZone(Collider zoneCollider)
		{
			CinemaZone result;
			if (zoneCollider != null && zoneDictionary.TryGetValue(zoneCollider.GetHashCode(), out result))
			{
				return result;
			}

			return null;
		}

		public CinemaRegion GetCinemaRegion(Collider zoneCollider)
		{
			CinemaRegion result;
			if (zoneCollider != null && regionDictionary.TryGetValue(zoneCollider.GetHashCode(), out result))
			{
				return result;
			}

			return null;
		}

		public bool DoLerpNextCut { get; private set; }
		public Camera LerpFromCamera {
			get
			{
				// Reading clears DoLerpNextCut, so check the flag before reading the camera.
				DoLerpNextCut = false;
				return _lerpCamera;
			}
			set
			{
				DoLerpNextCut = true;
				_lerpCamera = value;
			}
		}

		private void SetActiveRegion(Collider collider, bool forceCut = false)
		{
			lastCollider = activeCollider;
			activeCollider = collider;
			
			
			CinemaRegion region = null;
			regionDictionary.TryGetValue(collider.GetHashCode(), out region);
			// The collider must be registered; otherwise GetCinemaZone returns null and reading
			// .camera throws.
			var newCam = GetCinemaZone(collider).camera;
			// A cut is reported when forced, when no camera was active, or when the zone's camera
			// changes; moving between regions of the same zone is not a cut.
			var isCameraCut = forceCut || ActiveCamera == null || ActiveCamera.GetHashCode() != newCam.GetHashCode();
			ActiveCamera = newCam;
			audioZone.TryGetValue(collider.GetHashCode(), out activeAudioZone);

			if (region != null && newCam != null)
			{
				var target = new CinemaTarget(newCam, region.cameraPosition, region.followPlayer, region.yOffset, isCameraCut);
				// Otherwise only the bookkeeping above happens, and StartCinema or
				// EnableCinemaCamera later replay the active region as a forced cut.
				if (active && !usingCutsceneCam)
				{
					disableCameraNavigation.Dispatch();
					preCameraSignal.Dispatch(target);
					setCameraSignal.Dispatch(target);
					foreach (var mouseNav in region.mouseNavigation)
					{
						// Keyboard and mouse shows every entry, touch shows only entries flagged
						// enabledOnTouch, and any other input type shows none.
						if (inputType.InputType == InputType.KeyboardAndMouse ||
						    (inputType.InputType == InputType.TouchDevice && mouseNav.enabledOnTouch))
						{
							enableCameraNavigation.Dispatch(new CameraNavigationData(mouseNav.arrowPosition, mouseNav.walkToPosiion));
						}
					}
				}
			}
		}

		public Camera ActiveCamera { get; private set; }

		public AudioZone ActiveAudioZone
		{
			get { return activeAudioZone; }
		}

		private AudioZone activeAudioZone;
		private float closestDistance = float.PositiveInfinity;

		public void SelectClosestCamera()
		{
			closestDistance = float.PositiveInfinity;
			foreach (var region in regionDictionary.Values)
			{
				TestRegionDistance(region.collider);
			}
		}

		private void TestRegionDistance(Collider region)
		{
			var distance = Vector3.Distance(region.bounds.center, Player.GetPlayerTransformObject().TheTransform.transform.position);

			if (distance < closestDistance)
			{
				closestDistance = distance;
				// Entering and then exiting makes the region active without keeping it in the
				// touching list. If the player still touches one collider, ExitZone hands activity
				// back to it; with several, it goes to the last or first touched one.
				EnterZone(region);
				ExitZone(region);
			}
		}

		public void RegisterZone(CinemaZone zone)
		{
			foreach (var cinemaRegion in zone.cinemaRegions)
			{
				// Dictionary.Add throws on a duplicate key, so a collider can belong to only one
				// registered region.
				regionDictionary.Add(cinemaRegion.collider.GetHashCode(), cinemaRegion);
				zoneDictionary.Add(cinemaRegion.collider.GetHashCode(), zone);
				audioZone.Add(cinemaRegion.collider.GetHashCode(), zone.audioZone);
				
				// closestDistance is not reset here, so a region wins only if it is nearer than
				// every region tested since the last SelectClosestCamera.
				TestRegionDistance(cinemaRegion.collider);
			}
		}

		Collider activeCollider;
		Collider lastCollider;
		public void EnterZone(Collider collider)
		{
			touchingColliders.Add(collider);
			
			SetActiveRegion(collider);
		}

		public void ExitZone(Collider collider)
		{
			touchingColliders.Remove(collider);
			
			if (activeCollider != null && collider.GetHashCode() == activeCollider.GetHashCode())
			{
				if (touchingColliders.Count == 1)
				{
					SetActiveRegion(touchingColliders[0]);
				}
				else if (touchingColliders.Count > 1)
				{
					// Entering B while inside A and C makes B active with C as last; leaving B
					// then reactivates C, not the first-listed A.
					if (touchingColliders.Contains(lastCollider))
					{
						SetActiveRegion(lastCollider);
					}
					else
					{
						SetActiveRegion(touchingColliders[0]);
					}
				}
			}
		}

		public void EnableNonCinemaCamera(Camera camera)
		{
			usingCutsceneCam = true;
			var target = new CinemaTarget(camera, camera.transform, false, 1f, true);
			preCameraSignal.Dispatch(target);
			setCameraSignal.Dispatch(target);
		}
		
		public void EnableCinemaCamera()
		{
			usingCutsceneCam = false;
			if (activeCollider != null)
			{
				// The cut is forced because the view is coming back from a cutscene, even if the
				// zone camera matches ActiveCamera.
				SetActiveRegion(activeCollider, true);
			}
		}

		public void StartCinema()
		{
			active = true;
			if (activeCollider != null)
			{
				SetActiveRegion(activeCollider, true);

			}
		}

		private bool active;
		private bool usingCutsceneCam;
	}
}
