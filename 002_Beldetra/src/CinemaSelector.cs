/*
 * Finds the camera region nearest the player by scanning every ZoneView's regions. It can skip
 * regions whose collider name is listed, and it measures to the nearest point of each collider's
 * bounds. SelectCamera makes that region current by dispatching an enter and an immediate exit for
 * its collider through the CinemaCharacterView's signals.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class CinemaSelector{

	public CinemaRegion FindCurrentCameraRegion()
	{
		return FindCurrentCameraRegion(new List<string>());
	}

	public CinemaRegion FindCurrentCameraRegion(List<string> omitRegions)
	{
		Vector3 playerPosition = GetPlayerPosition();

		List<ZoneView> zoneViews = Finder.FindAll<ZoneView>();

		float minimumDistance = Mathf.Infinity;
		CinemaRegion closestRegion = null;

		foreach (ZoneView zoneView in zoneViews)
		{
			foreach (var cinemaRegion in zoneView.cinemaZone.cinemaRegions)
			{
				if (resolveOmittedRegions(omitRegions, cinemaRegion))
					continue;

				// The closest point of the bounds is the player position itself when inside, so
				// any region the player stands in scores 0.
				var closestPoint = cinemaRegion.collider.bounds.ClosestPoint(playerPosition);
				var distance = Vector3.Distance(playerPosition, closestPoint);
				if (distance < minimumDistance)
				{
					minimumDistance = distance;
					closestRegion = cinemaRegion;
				}
			}
		}

		return closestRegion;
	}

	private Vector3 GetPlayerPosition()
	{
		var playerMove = Finder.FindMe<PlayerMoveMono>();

		// With no player found, distances are measured from the world origin.
		if (playerMove == null)
			return Vector3.zero;

		return playerMove.GetPlayerTransformObject().TheTransform.position;
	}

	private static bool resolveOmittedRegions(List<string> omitRegions, CinemaRegion region)
	{
		// Regions without a collider are never skipped.
		return region.collider != null && omitRegions.Any(omitRegion => region.collider.name == omitRegion);
	}

	public void SelectCamera()
	{
		var cinemaCharacterView = Finder.FindMe<CinemaCharacterView>();

		var closestRegion = FindCurrentCameraRegion();

		if (closestRegion == null)
			return;

		if (cinemaCharacterView != null)
		{
			// Entering and then exiting selects the region without leaving it marked as touched.
			cinemaCharacterView.EnterZone.Dispatch(closestRegion.collider);
			cinemaCharacterView.ExitZone.Dispatch(closestRegion.collider);
		}
	}
}
