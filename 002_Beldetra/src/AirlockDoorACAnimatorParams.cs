/*
 * Sets and clears three named triggers on the Animator in TheAnimator. That property must be
 * assigned before any method runs.
 */
using UnityEngine;

public class AirlockDoorACAnimatorParams : IAirlockDoorACAnimatorParams {

    public Animator TheAnimator { get; set; }

    public AirlockDoorACAnimatorParams() {

    }

    /// <summary>
    /// ResetTrigger clears a trigger that was set but not yet consumed by a transition.
    /// </summary>
    public void ResetAirlockDoor() {
        TheAnimator.ResetTrigger("AirlockDoor");
    }

    public void SetAirlockDoor() {
        TheAnimator.SetTrigger("AirlockDoor");
    }

    public void ResetExitShip() {
        TheAnimator.ResetTrigger("ExitShip");
    }

    public void SetExitShip() {
        TheAnimator.SetTrigger("ExitShip");
    }

    public void ResetEnterShip() {
        TheAnimator.ResetTrigger("EnterShip");
    }

    public void SetEnterShip() {
        TheAnimator.SetTrigger("EnterShip");
    }
}
