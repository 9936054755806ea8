/*
 * Shows or hides its game object once, at Start, according to Type.
 */
using System;
using UnityEngine;

public class GraphicsMenu : MonoBehaviour
{
    public enum GraphicsMenuType
    {
        PC,
        Console,
        AlwaysShow,
        AlwaysHide,
        Tablet
    };

    public GraphicsMenuType Type;

    void Start()
    {
        if (Type == GraphicsMenuType.AlwaysShow)
        {
            gameObject.SetActive(true);
        }
        else if (Type == GraphicsMenuType.AlwaysHide)
        {
            gameObject.SetActive(false);
        }
        else
        {
            // PC and Console also land in this branch, so among the remaining types only Tablet
            // stays active.
            gameObject.SetActive(Type == GraphicsMenuType.Tablet);
        }

    }
}
