/*
 * Wraps the player's auto-move and auto-position coroutines from the injected signals into arrays.
 * AutoMoveAndPosition puts moving before positioning. Each method reads ThePlayerSignals, so
 * injection must have happened first.
 */
using System.Collections;
using Beldetra.Refactored;
using UnityEngine;

public class PlayerTaskGenerator
{
    #region ..Injects

    [Inject] public PlayerSignals ThePlayerSignals { get; set; }

    #endregion

    public IEnumerator[] AutoMove(Transform destination)
    {
        return new IEnumerator[] {ThePlayerSignals.AutoMoveTask(destination)};
    }

    public IEnumerator[] AutoPosition()
    {
        return new IEnumerator[] {ThePlayerSignals.AutoPositionTask()};
    }

    public IEnumerator[] AutoMoveAndPosition(Transform destination)
    {
        return new IEnumerator[] {ThePlayerSignals.AutoMoveTask(destination), ThePlayerSignals.AutoPositionTask()};
    }
}
