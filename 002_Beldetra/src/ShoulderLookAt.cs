/*
 * Turns this transform to face Hand when it wakes and again every frame.
 */
using UnityEngine;

public class ShoulderLookAt : MonoBehaviour
{
    public Transform Hand;

    void Awake()
    {
        this.transform.LookAt(Hand);
    }

    void Update()
    {
        this.transform.LookAt(Hand);
    }
}
