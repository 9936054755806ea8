/*
 * Keeps the camera at the offset from the car it had at Start.
 */
using UnityEngine;

public class CameraFollowCar : MonoBehaviour
{
    public Transform Car;

    private Vector3 _storedPos;

    private void Start()
    {
        _storedPos = transform.position - Car.position;
    }

    void LateUpdate()
    {
        transform.position = Car.position + _storedPos;
    }
}
