/*
 * Keeps an object near level while its parent tilts and lowers it as the tilt grows, recomputed
 * every frame from the parent's rotation.
 */
using UnityEngine;

public class TeaFaceUp : MonoBehaviour
{
	public float MaxRotation;
	public float MoveDistance;

	private float RotationAmount = 0.6f;
    Vector3 _startPosition;

    void Awake()
    {
        _startPosition = transform.localPosition;
    }

	void Update()
	{
		float angle = Vector3.Angle(Vector3.up, transform.parent.up);

		// Tilt as a 0 to 1 fraction of MaxRotation: MaxRotation 90 with a 45 degree tilt gives
		// 0.5, lowering the object by half of MoveDistance.
		float lerpValue = Mathf.Clamp(angle / MaxRotation, 0 , 1);

		Vector3 localEulerAngles = Quaternion.Inverse(transform.parent.rotation).eulerAngles;
		localEulerAngles = new Vector3(0, localEulerAngles.y, 0);

		// Blends 0.6 of the way from a yaw-only correction toward the full inverse of the parent's
		// rotation, which alone would give identity world rotation.
		transform.localRotation = Quaternion.Lerp(Quaternion.Euler(localEulerAngles), Quaternion.Inverse(transform.parent.rotation), RotationAmount);

		transform.localPosition = _startPosition - new Vector3(0, Mathf.Lerp(0, MoveDistance, lerpValue), 0);
	}
}
