using System;
using System.Collections;
using UnityEngine;

namespace Calratec.Data
{

    /// <summary>
    /// This UTILITY simulates an async read/write to PlayerPrefs without needing
    /// the JSON/PlayerPrefSaver combo on scripts, etc.
    ///
    /// Usage:
    ///
    /// Create local var: AsyncSim sim = new AsyncSim();
    /// Save()
    /// {
    ///     sim.StartAsync(() => PlayerPrefs.SetString(playerPref, jsonString), 240);
    /// }
    ///
    /// Load()
    /// {
    ///     sim.StartAsync(() => string json = PlayerPrefs.GetString(playerPref), 240);
    ///     callload(json);
    /// }
    ///
    /// </summary>
    public class AsyncSim
    {
        MonoBehaviour _mono;
        public AsyncSim()
        {

        }

        public void StartAsync(Action myAction, int delayInFrames)
        {
            mono.StartCoroutine(RunDelayAction(myAction, delayInFrames));
        }

        public MonoBehaviour mono
        {
            get
            {

                // Borrows the first MonoBehaviour found to host coroutines, cached once found. The
                // coroutine stops if that object is disabled or destroyed.
                return this._mono ?? (this._mono = UnityEngine.Object.FindObjectOfType<MonoBehaviour>());
            }
        }

        /// <summary>
        /// Waits delayInFrames end-of-frame yields, e.g. 240 is 4 seconds at 60 fps. At 0 or less,
        /// the action runs inside StartCoroutine.
        /// </summary>
        public IEnumerator RunDelayAction(Action myAction, int delayInFrames)
        {
            int time = 0;
            while(time < delayInFrames)
            {
                time ++;
                yield return new WaitForEndOfFrame();
            }

            myAction.Invoke();
        }

    }
}
