/*
 * On start, reparents this marker to its grandparent; its animator state hash is always 0.
 */
using UnityEngine;

public class AledRegionDestinationId : Id
{

    protected override void OnStart()
    {
        base.OnStart();
        transform.parent = transform.parent.parent;
    }

    public int GetAnimatorStateHash()
    {
        return 0;
    }
}
