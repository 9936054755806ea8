/*
 * Extension methods for Unity transforms, split into two static classes. The first reduces
 * positions and forward vectors to 2D with GetPlaner and builds distances, angles and "is at"
 * tests on top of each other; for example, IsAtFullPlaner combines IsAtPlaner (distance under
 * 0.001) with IsAtRotationY (yaw within 0.1 degree). The second copies position or rotation from
 * another transform and rebuilds rotation from Euler angles one axis at a time.
 */
using Calratec;
using Calratec.ValueObjects;
using UnityEngine;
using Calratec.Extensions;

namespace Beldetra.Common
{
	public static class TransformExtensions_ReplacingTransformObject
	{
		/// <summary>
		/// Default tolerance for IsAtRotation when none is given; it is passed to the quaternion
		/// CompareTo.
		/// </summary>
		const float ROTATION_TOLERANCE = 0.05f;
		/// <summary>
		/// Default distance for IsAtPlaner, measured between the two projected 2D positions.
		/// </summary>
		const float PLANER_TOLERANCE = 0.001f;

		public static Vector2 GetPlaner(this Transform transform) { return transform.position.GetPlaner(); }
		/// <summary>
		/// Normalizes after projection because dropping the vertical part shortens a tilted forward
		/// vector.
		/// </summary>
		public static Vector2 GetPlanerForward(this Transform transform) { return transform.forward.GetPlaner().normalized; }

		/// <summary>
		/// Only x and z change: the planar vector's y maps to world z, and the transform keeps its
		/// own height.
		/// </summary>
		public static void SetPlanerTo(this Transform transform, Transform to) { Vector2 pos = to.position.GetPlaner(); transform.position = transform.position.SetX(pos.x); transform.position = transform.position.SetZ(pos.y); }
		/// <summary>
		/// Copies the whole rotation of the other transform, so tilt is copied as well as yaw.
		/// </summary>
		public static void SetFullPlanerTo(this Transform transform, Transform to) { SetPlanerTo(transform, to); transform.SetRotation(to); }

		public static Vector3 GetRelativePositionFrom(this Transform transform, Transform from) { return transform.position - from.position; }
		public static Vector3 GetRelativePositionTo(this Transform transform, Transform to) { return to.position - transform.position; }


		public static bool IsAtRotation(this Transform transform, Transform other, float tolerance) { return transform.rotation.CompareTo(other.rotation, tolerance); }
		/// <summary>
		/// Takes the angle between the two planar forwards, and is true when the absolute degrees
		/// of its GetDirectional value are below 90.
		/// </summary>
		public static bool IsAcuteTo(this Transform transform, Transform to) { var answer = transform.GetPlanerForward().GetAngleTo(to.GetPlanerForward()).GetDirectional(); return Mathf.Abs(answer.degrees) < Angle.Deg90.degrees; }
		/// <summary>
		/// Measures from this transform's planar forward to the planar offset toward other, and
		/// tests that angle against 90 degrees.
		/// </summary>
		public static bool IsBehind(this Transform transform, Transform other) { var answer = transform.GetAngleRelativeTo(other).GetDirectional(); return Mathf.Abs(answer.degrees) < Angle.Deg90.degrees; }

		public static float GetPlanerDistanceTo(this Transform transform, Transform to) { return Vector2.Distance(transform.GetPlaner(), to.GetPlaner()); }
		public static float GetDistanceTo(this Transform transform, Transform to) { return Vector3.Distance(transform.position, to.position); }

		public static Angle GetAngleTo(this Transform transform, Transform to) { return transform.GetPlanerForward().GetAngleTo(to.GetPlanerForward()); }
		/// <summary>
		/// Unlike GetAngleTo, the second vector is the offset to the other transform's position,
		/// not its forward.
		/// </summary>
		public static Angle GetAngleRelativeTo(this Transform transform, Transform to) { return transform.GetPlanerForward().GetAngleTo(transform.GetRelativePositionTo(to).GetPlaner()); }
		public static Angle GetRotationalAngleRelativeTo(this Transform transform, Transform to) { return transform.GetPlanerForward().GetAngleTo(to.GetPlanerForward()); }

		public static bool IsAtRotation(this Transform transform, Transform other) { return IsAtRotation(transform, other, ROTATION_TOLERANCE); }

		public static bool IsAtPlaner(this Transform transform, Transform other) { return IsAtPlaner(transform, other, PLANER_TOLERANCE); }
		public static bool IsAtPlaner(this Transform transform, Transform other, float tolerance) { return transform.GetPlanerDistanceTo(other) < tolerance; }

		/// <summary>
		/// Both checks use their default tolerances: 0.001 planar distance and 0.1 degree of yaw.
		/// </summary>
		public static bool IsAtFullPlaner(this Transform transform, Transform other) { return transform.IsAtPlaner(other) && transform.IsAtRotationY(other); }

		/// <summary>
		/// Compares yaw only, wrapping the difference into -180..180 so angles either side of the
		/// 0/360 seam match. Example: 359.95 and 0.02 differ by 359.93; subtracting 360 gives
		/// -0.07, which is under 0.1, so the result is true.
		/// </summary>
		public static bool IsAtRotationY(this Transform transform, Transform other)
		{
			float dif;


			dif = transform.eulerAngles.y - other.eulerAngles.y;

			if (dif > 180f)
				dif -= 360f;

			if (dif < -180f)
				dif += 360f;
			return Mathf.Abs(dif) < 0.1f;
		}
	}

	public static class TransformExtensions_Standard
	{
		public static void SetLocationDataTo(this Transform transform, Transform other) { transform.SetPosition(other); transform.SetRotation(other); }
		public static void SetRotation(this Transform transform, Transform other) { transform.rotation = other.rotation; }
		public static void SetPosition(this Transform transform, Transform other) { transform.position = other.position; }
		public static void SetPosY(this Transform transform, Transform other) { SetPosY(transform, other.position.y); }
		public static void SetPosY(this Transform transform, float y) { transform.position = transform.position.SetY(y); }

		/// <summary>
		/// Each single-axis setter reads the other two current Euler angles and rebuilds the whole
		/// rotation through SetEuler, because eulerAngles returns a copy and cannot be changed per
		/// component.
		/// </summary>
		public static void SetEulerX(this Transform transform, float x) { transform.SetEuler(x, transform.eulerAngles.y, transform.eulerAngles.z); }
		public static void SetEulerY(this Transform transform, float y) { transform.SetEuler(transform.eulerAngles.x, y, transform.eulerAngles.z); }
		public static void SetEulerZ(this Transform transform, float z) { transform.SetEuler(transform.eulerAngles.x, transform.eulerAngles.y, z); }
		public static void SetEuler(this Transform transform, float x, float y, float z) { Quaternion _ = Quaternion.Euler(x, y, z); transform.rotation = _; }
		/// <summary>
		/// Keeps only the yaw, which levels the transform.
		/// </summary>
		public static void ZeroOutEularXZ(this Transform transform) { transform.SetEuler(0, transform.eulerAngles.y, 0); }
	}
}
