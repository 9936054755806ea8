/*
 * Wraps Unity frame and object services behind an interface: delta time, the main camera, screen
 * size, starting and stopping coroutines, object search and string hashing.
 */
namespace Beldetra.Player.Move
{
    using strange.extensions.dispatcher.eventdispatcher.api;
    using UnityEngine;
    using UnityWrappers;

    public interface IUnityVars
    {
        float DeltaTime { get; }

        IUnityCamera MainCamera { get; }

        void StopAllCoroutines();

        void StartCoroutines(System.Collections.IEnumerator theCoroutine);

        Vector2 GetScreenSize();

        /// <summary>
        /// Object resolves to UnityEngine.Object through this file's using directive, not to
        /// System.Object.
        /// </summary>
        T[] FindObjectsOfType<T>()
            where T : Object;

        int StringToHash(string theString);
    }
}
