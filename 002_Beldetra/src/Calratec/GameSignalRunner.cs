/*
 * Relays per-frame Update and LateUpdate calls to the given UnitySignals' signals. It skips both
 * on frames where Unity's Time.deltaTime is near zero, as happens when the time scale is 0.
 */
using System;

namespace Calratec
{
    public class GameSignalRunner
    {
        private readonly UnitySignals _unitySignals;

        public GameSignalRunner(UnitySignals unitySignals)
        {
            _unitySignals = unitySignals;
        }

        private bool isPaused()
        {
            // The threshold is 0.001 seconds, so a frame delta of 0.0005 counts as paused and one
            // of 0.016 does not.
            return Math.Abs(UnityEngine.Time.deltaTime) < 0.001f;
        }

        public void Update()
        {
            if (isPaused()) return;
            _unitySignals.Update.Dispatch();
        }

        public void LateUpdate()
        {
            if (isPaused()) return;
            _unitySignals.LateUpdate.Dispatch();
        }
    }
}
