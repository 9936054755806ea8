/*
 * Sways its object around the local position it had at start, with each leg easing from the
 * current position to a random offset within ±Strength per axis. Each leg lasts its distance
 * divided by Speed and is shaped by animCurve.
 */
using UnityEngine;
using Calratec.Scripts;
namespace Assets.Beldetra.Mono.CameraControl
{
	public class CameraSway : BGView
	{
	    public Vector3 	Strength;
		public float	Speed;
		public AnimationCurve animCurve;
		Vector3 Origin;
		Vector3 StartPosition;
		Vector3 EndPosition;
		float time = 0;
		float maxTime =0;
		
		// Use this for initialization
		void Start ()
		{
			Origin = transform.localPosition;
			ResetPosition ();
		}
		
		void Update ()
		{
			time += Time.deltaTime;
			// A leg ends when the curve's value reaches 1, not when the time fraction does, so the
			// curve must reach 1 before a new target is picked.
			float percTraveled = animCurve.Evaluate (time / maxTime);
			if (percTraveled < 1f)
			//Lerp Position
			transform.localPosition = Vector3.Lerp (StartPosition, EndPosition, percTraveled);
			else
			ResetPosition ();
		}
		
		void ResetPosition ()
		{
			StartPosition = transform.localPosition;
			float randX = Random.Range (-1f, 1f) * Strength.x;
			float randY = Random.Range (-1f, 1f) * Strength.y;
			float randZ = Random.Range (-1f, 1f) * Strength.z;
			Vector3 vecMove = new Vector3 (randX, randY, randZ);
			
			EndPosition = Origin + vecMove;
			
			time = 0;
			maxTime = Vector3.Distance (EndPosition, StartPosition) / Speed;
		}
	}

}
