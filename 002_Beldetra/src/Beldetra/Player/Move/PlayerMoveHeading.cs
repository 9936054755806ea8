/*
 * Turns a 2D input heading into the angle from the player's forward direction to that heading as
 * seen through a camera rotation. The heading becomes a yaw measured from up, which is combined
 * with the camera rotation, applied to world forward and reduced to 2D. A zero heading has no
 * direction and yields Angle.Zero.
 */
using Calratec.Extensions;
using Calratec.ValueObjects;
using UnityEngine;

namespace Beldetra.Player.Move
{
	public class PlayerMoveHeading
	{
		public Angle GetAngle(Vector2 playerForward, Vector2 heading)
		{
			return GetAngle(playerForward, heading, Vector3.zero.ToQuaternion());
		}

		public Angle GetAngle(Vector2 playerForward, Vector2 heading, Quaternion cameraRotation)
		{
			if (!heading.Equals(Vector2.zero))
			{
				Quaternion axisWorldRotation = getAxisWorldRotation(heading);
				Vector2 headingAxis = getHeadingAxis(cameraRotation, axisWorldRotation);
				return playerForward.GetAngleTo(headingAxis);
			}
			return Angle.Zero;
		}

		private static Quaternion getAxisWorldRotation(Vector2 heading)
		{
			return new Vector3(0f, heading.GetAngleFrom(Vector2.up).degrees, 0f).ToQuaternion();
		}

		private static Vector2 getHeadingAxis(Quaternion cameraRotation, Quaternion axisWorldRotation)
		{
			// Quaternion products act right to left, so the camera rotation is applied to forward
			// before the heading's yaw.
			return (axisWorldRotation * cameraRotation * Vector3.forward).GetPlaner();
		}
	}
}
