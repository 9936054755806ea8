/*
 * Creates the main context on this view at Awake, then loads two scenes additively.
 */
using UnityEngine;
using strange.extensions.context.impl;

namespace Calratec
{
    public class MainBootstrap : ContextView
    {
        void Awake()
        {
            context = new MainContext(this);
            Application.LoadLevelAdditive("InsideImperialise");
            Application.LoadLevelAdditive("AudioContextScene");
        }
    }
}
