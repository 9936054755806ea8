/*
 * Lets code that is not a MonoBehaviour start coroutines through one supplied later by SetMono.
 * Until that is set, StartCoroutine does nothing and returns null.
 */
using System.Collections;
using UnityEngine;

namespace Calratec
{
    public class UnityTasks
    {
        private MonoBehaviour _mono;

        public UnityTasks()
        {
        }

        public void SetMono(MonoBehaviour mono)
        {
            _mono = mono;
        }

        public Coroutine StartCoroutine(IEnumerator coroutine)
        {
            return _mono != null ? _mono.StartCoroutine(coroutine) : null;
        }
    }
}
