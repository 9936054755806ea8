using Beldetra.Achievements;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using UnityEngine;

/// <summary>
/// Player footsteps: pitch and volume averages move with the player's speed, and each played step
/// dispatches the Footstep signal and notifies the achievement manager.
/// </summary>
public class PlayerFootsteps : Beldetra.AudioSystem.Footsteps
{
	[Inject]
	public IPlayerMoveMono thePlayer
	{
		get;
		set;
	}

	[Inject]
	public PlayerSignals PlayerSignals
	{
		get;
		set;
	}

	[Inject]
	public IAchievementManager AchievementManager
	{
		get;
		set;
	}

	float Speed
	{
		get
		{
			var speed = thePlayer.GetPlayerTransformObject().TheSpeed.Value;

			// A stopped player counts as speed 1, giving the midpoint of the pitch and volume
			// ranges.
			if (speed < Mathf.Epsilon)
			{
				return 1f;
			}

			return speed;
		}
	}


	[Range(0, 0.5f)]
	public float SpeedPitchEffect;

	[Range(0, 0.5f)]
	public float SpeedVolumeEffect;

	public void Footstep0()
	{
	}

	public void Footstep1()
	{
	}

	protected override void OnFootstep()
	{
		PlayerSignals.Footstep.Dispatch();
		AchievementManager.OnStep();
	}

	protected override float GetAveragePitch()
	{
		// Mathf.Lerp clamps t to the range 0 to 1. Example: AveragePitch 1.0 and SpeedPitchEffect
		// 0.2 give 1.0 at speed 1 and 1.2 at speed 2 or more.
		return Mathf.Lerp(AveragePitch - SpeedPitchEffect,
						  AveragePitch + SpeedPitchEffect,
						  Speed / 2);
	}

	protected override float GetAverageVolume()
	{
		return Mathf.Lerp(AverageVolume - SpeedVolumeEffect,
						  AverageVolume + SpeedVolumeEffect,
						  Speed / 2);
	}
}
