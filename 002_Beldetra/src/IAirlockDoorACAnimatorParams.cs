/*
 * Exposes an Animator plus paired Set and Reset calls for three named airlock parameters.
 */
using UnityEngine;

public interface IAirlockDoorACAnimatorParams
{
    Animator TheAnimator { get; set; }
    void ResetAirlockDoor();
    void SetAirlockDoor();
    void ResetExitShip();
    void SetExitShip();
    void ResetEnterShip();
    void SetEnterShip();
}
