using Beldetra.Common;
using UnityEngine;

/// <summary>
/// Forwards trigger enter and exit to the mover; ignored until the mover is assigned.
/// </summary>
public class AledItemColliderId : ItemColliderId
{
    [HideInInspector]
    public AledMoverId TheAledMoverId;

    // This function is called when the Collider other enters the trigger.
    private void OnTriggerEnter(Collider trigger)
    {
        if (TheAledMoverId != null)
            TheAledMoverId.MyOnTriggerEnterAledCollider(trigger);
    }

    private void OnTriggerExit(Collider trigger)
    {
        if (TheAledMoverId != null)
            TheAledMoverId.MyOnTriggerExitAledCollider(trigger);
    }
}
