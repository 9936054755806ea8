/*
 * Blends this transform's local pose toward the local pose of a CSCCameraPosition target over
 * maxTime divided by speedMultiplier seconds. A new blend starts from the current pose whenever
 * Target is given a new non-null value or reports HasMoved, and each start clears that flag.
 */
using UnityEngine;

namespace Beldetra.CockpitSimulator {
	public class CSCamLookAt : MonoBehaviour
	{
		CSCCameraPosition oTarget;
		Quaternion LerpStartRotation;
		Quaternion LerpDestinationRotation;
		Vector3 LerpStartPosition;
		Vector3 LerpDestinationPosition;
		
		public float speedMultiplier = 1;
		
		float currentTime;
		float maxTime = 1.5f;
		bool paused = false;
		
		public CSCCameraPosition Target {
			get {
				return oTarget;
			}
			set {
				if(value != oTarget)
				{
					oTarget = value;
					if(oTarget != null)
						ResetLerp ();
				}
			}
		}
		
		float CamRotSpeed {
			get {
				return 2 * Time.deltaTime * speedMultiplier;
			}
		}
		
		float CamMoveSpeed {
			get {
				return 0.1f * Time.deltaTime * speedMultiplier;
			}
		}
		
		void Update ()
		{
			if(paused)return;
			
			if(Target!=null)
			{
	
				if (Target.HasMoved)
						ResetLerp ();
				currentTime += Time.deltaTime;
				// With the default 1.5 seconds and a speedMultiplier of 2, the blend finishes
				// after 0.75 seconds; from then on the pose is set to the exact destination every
				// frame.
				float percTraveled = currentTime / (maxTime / speedMultiplier);
				if (percTraveled < 1)
				{
					transform.localRotation = Quaternion.Lerp(LerpStartRotation, LerpDestinationRotation, percTraveled);
					transform.localPosition = Vector3.Lerp(LerpStartPosition, LerpDestinationPosition, percTraveled);
				}
				else
				{
					transform.localRotation = LerpDestinationRotation;
					transform.localPosition = LerpDestinationPosition;
				}
			}
			
			
			
	    }

	    void ResetLerp ()
		{
			LerpStartRotation = transform.localRotation;
			LerpDestinationRotation = Target.transform.localRotation;
			LerpStartPosition = transform.localPosition;
			LerpDestinationPosition = Target.transform.localPosition;
			currentTime = 0;
			Target.HasMoved = false;
		}
		
		
		void OnPause(){
			paused = true;
		}
		void OnResume (){
			paused = false;
		}
	}
}
