/*
 * An Id that carries a DesignatedPoint transform, assigned in the inspector.
 */
using UnityEngine;

public class AiSubRegionId : Id
{
    public Transform DesignatedPoint;
}
