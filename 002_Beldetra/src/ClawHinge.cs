/*
 * Whenever the component is disabled, puts the local position and rotation back to the stored
 * OriginalPosition and OriginalRotation.
 */
using UnityEngine;

public class ClawHinge : MonoBehaviour
{
    Vector3 OriginalPosition;
    Quaternion OriginalRotation;

    void OnEnable()
    {

    }

    void OnDisable()
    {
        transform.localPosition = OriginalPosition;
        transform.localRotation = OriginalRotation;
    }
}
