/*
 * Plain holder of public flags about the wheel and the player, each exposed through a getter that
 * returns the field unchanged. Nothing here sets them, and both Update methods have empty bodies,
 * so the flags change only when other code writes the public fields.
 */
using UnityEngine;
using Assets.Beldetra.IoC.Cinema;
using Assets.Beldetra.IoC.Cinema.Common;
using BGLogging;
using Beldetra.Common;
using Beldetra.Loader;

public class AledAiId : Id
{
	public bool _isWheelOpen;

	public void UpdateRegionController()
	{
	}
	
	// PUBLIC
	public bool _IsPositioningToCamera;
	public bool _IsBesidePlayer;
	public bool _IsSeeingPlayer;
	public bool _IsWithinPlayerRange;
	
	public void UpdateStopAledMoving()
	{
	}
	
	public bool IsWheelOpen()
	{
		return _isWheelOpen;
	}
	
	public bool IsWithinPlayerRange()
	{
		return _IsWithinPlayerRange;
	}
	
	public bool IsSeeingPlayer()
	{
		return _IsSeeingPlayer;
	}
	
	public bool IsBesidePlayer()
	{
		return _IsBesidePlayer;
	}
	
	public bool IsPositioningToCamera()
	{
		return _IsPositioningToCamera;
	}
}
