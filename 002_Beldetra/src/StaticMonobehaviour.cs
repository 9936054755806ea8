/*
 * Keeps one hidden, lazily created GameObject that hosts coroutines for code that is not itself a
 * MonoBehaviour, such as UnityVars.
 */
using System.Collections;
using UnityEngine;
using Mediator = strange.extensions.mediation.impl.Mediator;

public class StaticMonobehaviour : MonoBehaviour
{
    private static StaticMonobehaviour _instance;

    public Coroutine startCoroutine(IEnumerator coroutineMethod)
    {
        // Started by name, so it can be stopped by name through StopCoroutine("RunCoroutine");
        // RunCoroutine just returns the given enumerator for Unity to run.
        return StartCoroutine("RunCoroutine", coroutineMethod);
    }

    private IEnumerator RunCoroutine(IEnumerator coroutineMethod)
    {
        return coroutineMethod;
    }

    public static StaticMonobehaviour Instance
    {
        get
        {
            // Unity's == counts a destroyed object as null, so a destroyed host is recreated on
            // next access.
            if (_instance == null)
            {
                CreateStaticInstance();
            }
            return _instance;
        }
        set { _instance = value; }
    }

    public static void CreateStaticInstance()
    {
        if (_instance == null)
        {
            GameObject go = new GameObject("Static Monobehaviour");
            // DontSave keeps the host out of saved scenes.
            go.hideFlags = HideFlags.DontSave;
            _instance = go.AddComponent<StaticMonobehaviour>();
        }
    }

    private void OnApplicationQuit()
    {
        Destroy(gameObject);
    }
}
