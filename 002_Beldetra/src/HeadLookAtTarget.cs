/*
 * Moves its own transform toward a followed Transform each frame with SmoothDamp, so it trails the
 * target over about SMOOTH_TIME seconds; SetPosition swaps the target and can snap to it at once.
 */
using UnityEngine;

public class HeadLookAtTarget : Id
{
    private Transform Target;
    private const float SMOOTH_TIME = 0.4f;
    /// <summary>
    /// Carried between SmoothDamp calls by ref, which gives the eased motion across frames.
    /// </summary>
    private Vector3 velocity = Vector3.zero;

    public void SetPosition(Transform position, bool instant = false)
    {
        Target = position;
        if (instant)
        {
            transform.position = Target.position;
        }
    }

    public float DistanceToTarget(Vector3 target)
    {
        return Vector3.Distance(transform.position, target);
    }

    void Update ()
    {
        // With no target the object stays put.
        if (Target != null)
        { 
            transform.position = Vector3.SmoothDamp(transform.position, Target.position, ref velocity, SMOOTH_TIME);
        }
    }
}
