/*
 * Drives a group of rotating alarm lights and an alarm sound that fade in and out with the
 * player's ship-entry door animation. On construction it gives itself to the injected exit
 * handler, calls that handler's Init, and subscribes Activate and Deactivate to the enter and exit
 * signals of that animator state. Activate and Deactivate only record a start intensity and a
 * target and reset a timer. Update does the fade across LightLerpTime seconds, using the shared
 * fields _initalIntensity, _tagetIntensity, _lerpTime and activated.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using Beldetra.Player.Move;
using Beldetra.Common;
using Beldetra.Refactored;

public class AirlockLights : View
{
	public Light[] Lights;
	
	[Inject]
	public AirlockLightsExitAE ExitAE { get; set; }
	[Inject]
	public IPlayerMoveMono Player { get; set; }
	[Range(10,1000)]
	public float RotateSpeed;

	[Range(1, 4)]
	public float MaxIntensity = 2;
	[Range(0.1f, 1)]
	public float LightLerpTime = 0.4f;
	public AnimationCurve LightCurveIn;
	public AnimationCurve LightCurveOut;
	public SFXView AlarmSFX;
	public float MaxVolume;

	float _initalIntensity;
	float _tagetIntensity;
	float _lerpTime;
	bool activated;
	[PostConstruct]
	public void OnConstruct()
	{
		ExitAE.Lights = this;
		ExitAE.Init();

		Player.theTestPlayer.TheAnimatorSignals.OpenDoor_EnterShip.OnEnter.AddListener(Activate);
		Player.theTestPlayer.TheAnimatorSignals.OpenDoor_EnterShip.OnExit.AddListener(Deactivate);
	}

    protected override void OnDestroy()
    {
        base.OnDestroy();

        Player.theTestPlayer.TheAnimatorSignals.OpenDoor_EnterShip.OnEnter.RemoveListener(Activate);
        Player.theTestPlayer.TheAnimatorSignals.OpenDoor_EnterShip.OnExit.RemoveListener(Deactivate);
    }

    public void Activate()
	{
		activated = true;
		foreach (var light in Lights)
		{
			light.enabled = true;
		}
		// The fade starts from the first light's current intensity, so a Deactivate during a
		// fade-in continues from there instead of jumping. Lights must not be empty.
		_initalIntensity = Lights[0].intensity;
		_lerpTime = 0;
		_tagetIntensity = MaxIntensity;
		AlarmSFX.Play();
		AlarmSFX.SetPitch(1);
	}

	public void Deactivate()
	{
		activated = false;
		_initalIntensity = Lights[0].intensity;
		_lerpTime = 0;
		_tagetIntensity = 0;
		AlarmSFX.Stop(1);
	}

	void Update()
	{
		// After Deactivate this keeps running for LightLerpTime more seconds so the fade-out can
		// finish, and then rotation stops.
		if (activated || _lerpTime < LightLerpTime)
		{
			transform.Rotate(Vector3.right, RotateSpeed * Time.deltaTime);

			_lerpTime += Time.deltaTime;
			var curvePoint = 0f;
			// A rising target uses the in-curve, as in 0 to MaxIntensity 2. Falling or equal uses
			// the out-curve. With LightLerpTime 0.4, after 0.2 s the curve is read at 0.5.
			if (_tagetIntensity > _initalIntensity)
			{
				curvePoint = LightCurveIn.Evaluate(_lerpTime / LightLerpTime);
			}
			else
			{
				curvePoint = LightCurveOut.Evaluate(_lerpTime / LightLerpTime);
			}

			if (curvePoint < 1)
			{
				foreach (var light in Lights)
				{
					light.intensity = Mathf.Lerp(_initalIntensity, _tagetIntensity, curvePoint);
				}
				AlarmSFX.SetVolumeLive(Mathf.Lerp(0, MaxVolume, curvePoint));
				if (!activated)
				{
					AlarmSFX.SetPitch(Mathf.Lerp(1, 0, curvePoint));
				}
			}
			else
			{
				// Once the curve reaches 1, the intensity snaps to the target, and a zero target
				// switches the lights off.
				foreach (var light in Lights)
				{
					light.intensity = _tagetIntensity;
					if (_tagetIntensity == 0)
					{
						light.enabled = false;
					}
				}
			}
		}
	}

}
