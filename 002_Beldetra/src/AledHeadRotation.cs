/*
 * Drives Aled's HeadAngle and HeadTilt animator parameters toward a target, and reads
 * Time.deltaTime, so call it once per frame. UpdateHeadRotation measures the horizontal angle from
 * Aled's forward to the target. It sets a weight goal of 1 within 110 degrees, or 0 beyond that or
 * with no target. The weight eases up but drops at once, and both angles are smooth-damped.
 * TheAnimatorDriver must always be set, and Aled and HeadUnityTransform must be set whenever
 * Target is.
 */
using UnityWrappers;
using UnityEngine;
using System.Net.Mime;

public class AledHeadRotation
{
	private const float MAX_HEAD_ROT_ANGLE = 110.0f;
	private const float MaxY = 40f;
	private const float MaxX = 60f;
	
	public IUnityTransform Aled;
	float _lookAtWeight;
	float _targetWeight;
	float WeightLerpTime = 0.3f;
	public Transform Target;
	float initalWeight;
	float time;
	float finalAngle;
	float rotX;
	float rotY;
	float _targetRotX;
	float _targetRotY;
	float dampXSpeed;
	float dampYSpeed;

	public AledHeadRotation()
	{
		HeadRotationEnabled = true;
	}

	public Transform HeadUnityTransform { get; set; }
	public IAledSurfaceACAnimatorParams TheAnimatorDriver { get; set; }

	public bool HeadRotationEnabled { get; set; }

	public bool HasTarget { get; private set; }

	float TargetWeight
	{
		get { return _targetWeight; }
		set
		{
			// Only a changed goal restarts the ramp; assigning the same value each frame lets time
			// keep accumulating.
			if (_targetWeight != value)
			{
				initalWeight = _lookAtWeight;
				_targetWeight = value;
				time = 0f;
				// Ramp length scales with finalAngle: 55 gives 55/110*0.6 = 0.3 s and 110 gives
				// 0.6 s, and the clamp keeps it within 0.3 to 0.6.
				WeightLerpTime = Mathf.Clamp(
					(finalAngle / MAX_HEAD_ROT_ANGLE) * 0.6f,
					0.3f,
					0.6f);
			}
		}
	}

	public void UpdateHeadRotation()
	{
		if (IsHeadRotationAllowed() && Target != null)
		{
			var direction = Target.position - HeadUnityTransform.position;
			var ro = Vector3.Angle(
                new Vector3(Aled.forward.x, 0f, Aled.forward.z),
				new Vector3(direction.x, 0f, direction.z));

			TargetWeight = 1f;

			if (ro > MAX_HEAD_ROT_ANGLE)
			{
				TargetWeight = 0f;
				_targetRotX = 0f;
				_targetRotY = 0f;
			}
			else
			{
				// Yaw caps at 60, so a target 90 degrees to the right turns the head 60; a
				// negative cross-product y means left and makes it -60.
				_targetRotX = Mathf.Clamp(ro, 0, MaxX);
				
				var sign = Vector3.Cross(
					new Vector3(Aled.forward.x, 0f, Aled.forward.z),
					new Vector3(direction.x, 0f, direction.z));

				if (sign.y < 0f)
				{
					_targetRotX = -_targetRotX;
				}

				// With a level unit forward and the target 1 unit higher, this gives 45 degrees
				// regardless of horizontal distance, which the next line caps to 40.
				_targetRotY = Vector3.Angle(Aled.forward, new Vector3(Aled.forward.x, direction.y, Aled.forward.z));
				_targetRotY = Mathf.Clamp(_targetRotY, 0, MaxY);

				if (direction.y < 0f)
				{
					_targetRotY = -_targetRotY;
				}
			}
		}
		else
		{
			TargetWeight = 0f;
			_targetRotX = 0f;
			_targetRotY = 0f;
		}

		if (_lookAtWeight != TargetWeight)
		{
			if (TargetWeight > 0f)
			{
				time += Time.deltaTime;

				var t = time/WeightLerpTime;

				if (t < 1f)
				{
					_lookAtWeight = Mathf.Lerp(initalWeight, TargetWeight, t);
				}
				else
				{
					_lookAtWeight = TargetWeight;
				}
			}
			else
			{
				_lookAtWeight = 0f;
			}

			HasTarget = _lookAtWeight > 0.5f;
		}

		// Damping time runs from 0.4 s at weight 0 to 0.1 s at full weight, so an engaged look
		// tracks faster.
		var rotS = Mathf.Lerp(0.4f, 0.1f, _lookAtWeight);

		rotX = Mathf.SmoothDampAngle(rotX, _targetRotX, ref dampXSpeed, rotS);
		rotY = Mathf.SmoothDampAngle(rotY, _targetRotY, ref dampYSpeed, rotS);

		TheAnimatorDriver.HeadAngle = rotX;
		TheAnimatorDriver.HeadTilt = rotY;
	}
	
	public bool IsHeadRotationAllowed()
	{
		return HeadRotationEnabled;
	}
}
