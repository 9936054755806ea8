/*
 * Gives game code access to Unity time, camera, screen size, object lookup, animator hashing and
 * coroutines through IUnityVars, so tests can substitute them. Time and Camera are static hooks
 * whose delegates tests can replace.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Beldetra.Player.Move;
using UnityWrappers;
using UnityEngine;

public class UnityVars : Beldetra.Player.Move.IUnityVars
{
    public UnityVars()
    {
        // Makes sure the shared coroutine host exists before any coroutine call.
        StaticMonobehaviour.CreateStaticInstance();
    }

    public float DeltaTime
    {
        // Inside this class, Time is the nested static class, so the frame time comes from the
        // swappable deltaTimeAction.
        get { return UnityVars.Time.deltaTime; }
    }

    public IUnityCamera MainCamera
    {
        // Reads UnityEngine.Camera.main directly, so replacing Camera.MainAction does not affect
        // this property.
        get { return UnityCameraExtension.ToUnity(UnityEngine.Camera.main); }
    }

    public void StopAllCoroutines()
    {
        // Stops every coroutine on the shared host, including those started by other callers.
        StaticMonobehaviour.Instance.StopAllCoroutines();
    }

    public void StartCoroutines(IEnumerator theCoroutine)
    {
        StaticMonobehaviour.Instance.StartCoroutine(theCoroutine);
    }

    public Vector2 GetScreenSize()
    {
        return new Vector2(Screen.width, Screen.height);
    }

    public T[] FindObjectsOfType<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectsOfType<T>();
    }

    public int StringToHash(string theString)
    {
        return Animator.StringToHash(theString);
    }

    public static class Time
    {
        /// <summary>
        /// Tests replace this delegate, such as FakeInputerHandler pinning it to zero, and must
        /// restore the previous one afterwards.
        /// </summary>
        public static Func<float> deltaTimeAction = delegate { return UnityEngine.Time.deltaTime; };

        public static float deltaTime
        {
            get { return deltaTimeAction(); }
        }
    }

    public static class Camera
    {
        public static IUnityCamera Main
        {
            get { return MainAction(); }
        }

        public static Func<IUnityCamera> MainAction =
            delegate { return UnityCameraExtension.ToUnity(UnityEngine.Camera.main); };
    }
}
