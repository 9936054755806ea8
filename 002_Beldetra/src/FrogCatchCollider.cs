/*
 * A trigger that reacts when a collider carrying a ClawMachineFrog enters: it deactivates that
 * frog's GameObject and dispatches CatchFrog. Other colliders are ignored.
 */
using strange.extensions.mediation.impl;

public class FrogCatchCollider : View
{
    [Inject]
    public ClawMachineSignals TheClawMachineSignals { get; set; }

    public void OnTriggerEnter(UnityEngine.Collider col)
    {
        ClawMachineFrog clawMachineFrog = col.GetComponent<ClawMachineFrog>();
        if (clawMachineFrog)
        {
            clawMachineFrog.gameObject.SetActive(false);
            TheClawMachineSignals.CatchFrog.Dispatch();
        }
    }
}
