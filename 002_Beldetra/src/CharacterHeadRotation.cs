/*
 * Turns a character's head toward LookAtTransform within limits. Each frame,
 * UpdateTargetsToPosition works out a target yaw and pitch, and Update smooths them over half a
 * second. Update then writes them, scaled by Weight, to the virtual HeadAngle and HeadTilt
 * properties that subclasses map onto animator parameters.
 */
using UnityEngine;

public class CharacterHeadRotation : MonoBehaviour
{
	public Transform RootTransform;
	public Transform HeadTransform;
	public Transform LookAtTransform;

	private const float MaxHeadRotAngle = 110f;
	private const float MaxY = 40f;
	private const float MaxX = 60f;
	private const float DampTime = 0.5f;
	
	private float _rotX, _rotY;
	private float _targetRotX, _targetRotY;
	private float _dampXSpeed, _dampYSpeed;

	public float Weight { get; set; }

	protected virtual float HeadTilt {get; set;}
	protected virtual float HeadAngle { get; set; }

	void Update()
	{
		UpdateTargetsToPosition(LookAtTransform.position);
		
		_rotX = Mathf.SmoothDampAngle(_rotX, _targetRotX, ref _dampXSpeed, DampTime);
		_rotY = Mathf.SmoothDampAngle(_rotY, _targetRotY, ref _dampYSpeed, DampTime);
		
		//IK bones require euler angles.
		HeadAngle = Mathf.Lerp(0f, _rotX, Weight);
		HeadTilt = Mathf.Lerp(0f, _rotY, Weight);
	}
	
	private void UpdateTargetsToPosition(Vector3 position)
	{
		var direction = position - HeadTransform.position;
		// Yaw compares directions flattened onto the ground. A target 120° off forward exceeds
		// MaxHeadRotAngle and recentres the head, while one at 80° is clamped to 60.
		float targetAngle = Vector3.Angle(new Vector3(RootTransform.forward.x, 0, RootTransform.forward.z), new Vector3(direction.x, 0, direction.z));
		//Determine if we can even stay looking at that object
		if (targetAngle > MaxHeadRotAngle) {
			_targetRotX = 0f;
			_targetRotY = 0f;
		}
		else {
			_targetRotX = Mathf.Clamp(targetAngle, 0, MaxX);
			if (Vector3.Cross(new Vector3(RootTransform.forward.x, 0, RootTransform.forward.z), new Vector3(direction.x, 0, direction.z)).y < 0) {
				// A negative cross-product y means the target lies to the left, which gives a
				// negative yaw.
				_targetRotX = -_targetRotX;
			}
			
			_targetRotY = Vector3.Angle(RootTransform.forward, new Vector3(RootTransform.forward.x, direction.y, RootTransform.forward.z));
			_targetRotY = Mathf.Clamp(_targetRotY, 0, MaxY);
			if (direction.y < 0) {
				_targetRotY = -_targetRotY;
			}
		}
	}
}
