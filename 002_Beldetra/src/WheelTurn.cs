using UnityEngine;

public class WheelTurn : MonoBehaviour {

public WheelCollider wc;
    // Update is called once per frame
    void Update()
    {
        // Only yaw is replaced with the steer angle. x and z are read back so spin set elsewhere
        // is kept.
        transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, wc.steerAngle, transform.localEulerAngles.z);
    }
}
