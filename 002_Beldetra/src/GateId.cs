/*
 * Swinging open disables the NavMeshObstacle so navigation agents can path through the gate.
 */
using UnityEngine;


public class GateId : Id
{
    public void SwingOpen()
    {
        GetComponent<UnityEngine.AI.NavMeshObstacle>().enabled = false;
    }

}
