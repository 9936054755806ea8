/*
 * Keeps a camera aimed at Target, with its local position and Euler angles held inside limits
 * fixed at Awake around its starting pose. Each frame, Update derives a focus vector and clamps a
 * destination position from it. It also builds a look rotation along that vector and clamps that
 * rotation too. When the result differs from the current pose, both values are written and
 * HasMoved is raised, which CSCamLookAt reads to restart its blend and then clears.
 */
using UnityEngine;

namespace Beldetra.CockpitSimulator
{
	public class CSCCameraPosition : MonoBehaviour
	{
		public Transform Target;
		public Vector3 MovementAllowed = new Vector3 (0.2f,0,0);
		public Vector3 maxRotations = new Vector3 (18f,2,1);
		
		bool hasMoved;
		Quaternion DestinationRotation;
		Vector3 DestinationPosition;
		Vector3 DefaultPosition;

		Vector3 minPosition;
		Vector3 maxPosition;
		Vector3 minRotation;
		Vector3 maxRotation;
		
		public bool HasMoved {
			get {
				return hasMoved;
			}
			set {
				hasMoved = value;
			}
		}

		// Use this for initialization
		void Awake ()
		{
			DefaultPosition = transform.localPosition;
			// Position bounds are the start position plus or minus MovementAllowed per axis; with
			// the default (0.2, 0, 0), only x can move, by 0.2 either way.
			minPosition = DefaultPosition - MovementAllowed;
			maxPosition = DefaultPosition + MovementAllowed;

			// Angles are taken in the -180..180 range so the bounds can straddle zero; a starting
			// x of 5 degrees with maxRotations.x of 18 lets x range from -13 to 23.
			minRotation = GetAngleBetweenPositiveAndNegative180(transform.localRotation) - maxRotations;
			maxRotation = GetAngleBetweenPositiveAndNegative180(transform.localRotation) + maxRotations;
			
		}
		
		// Update is called once per frame
		void Update ()
		{
			if(Target!=null){
			Vector3 FocusPosition = (Target.position - DestinationPosition);
				DestinationPosition = EnforceMovementBounds(FocusPosition);
				DestinationRotation = Quaternion.LookRotation(FocusPosition);
				DestinationRotation = EnforceRotationBounds(DestinationRotation);
			
				if (transform.rotation != DestinationRotation ||transform.position!= DestinationPosition)
				{
					HasMoved = true;
					transform.localRotation = DestinationRotation;
					transform.localPosition = DestinationPosition;
				}
			}
		}
		
		
		Vector3 GetAngleBetweenPositiveAndNegative180(Quaternion rotation)
		{
			// eulerAngles reports 0..360, so 350 becomes -10 here, letting the clamps compare
			// against bounds that run below zero.
			Vector3 angles = rotation.eulerAngles;
			if(angles.x > 180){angles.x-=360;}
			if(angles.y > 180){angles.y-=360;}
			if(angles.z > 180){angles.z-=360;}

			return angles;
		}
		
		Vector3 EnforceMovementBounds(Vector3 destinationPosition)
		{
			Vector3 newPosition = destinationPosition;
			if(newPosition.x > maxPosition.x){newPosition.x = maxPosition.x;}
			else if (newPosition.x < minPosition.x){newPosition.x = minPosition.x;}
			if(newPosition.y > maxPosition.y){newPosition.y = maxPosition.y;}
			else if (newPosition.y < minPosition.y){newPosition.y = minPosition.y;}
			if(newPosition.z > maxPosition.z){newPosition.z = maxPosition.z;}
			else if (newPosition.z < minPosition.z){newPosition.z = minPosition.z;}
			
			return newPosition;
		}
		Quaternion EnforceRotationBounds(Quaternion destinationRotation)
		{
			Vector3 newAngle = GetAngleBetweenPositiveAndNegative180(destinationRotation);
			if(newAngle.x > maxRotation.x){newAngle.x = maxRotation.x;}
			else if (newAngle.x < minRotation.x){newAngle.x = minRotation.x;}
			if(newAngle.y > maxRotation.y){newAngle.y = maxRotation.y;}
			else if (newAngle.y < minRotation.y){newAngle.y = minRotation.y;}
			if(newAngle.z > maxRotation.z){newAngle.z = maxRotation.z;}
			else if (newAngle.z < minRotation.z){newAngle.z = minRotation.z;}
			
			return Quaternion.Euler(newAngle);
		}
	}
}
