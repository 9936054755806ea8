/*
 * Tests facing cones between Aled and the player: a dot product above 0.707 means the other lies
 * within about 45 degrees of the viewer's forward direction. The sweet-spot check always returns
 * false.
 */
using UnityEngine;

public class AledSight
{
    public Transform AledTransform;
    public Transform PlayerTranform;

    public bool IsSeeingPlayer()
    {
        var targetDir = PlayerTranform.position;
        var forward = Vector3.Normalize(targetDir - AledTransform.position);
        var dot = Vector3.Dot(forward, AledTransform.forward);
        return dot > 0.707f;
    }
    public bool IsInSeeingSweetSpotOfPlayer()
    {
        return false;
    }

    public bool PlayerIsSeeingAled()
    {
        var targetDir = AledTransform.position;
        var forward = Vector3.Normalize(targetDir - PlayerTranform.position);
        var dot = Vector3.Dot(forward, PlayerTranform.forward);
        return dot > 0.707f;
    }
}
