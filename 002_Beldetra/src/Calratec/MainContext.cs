/*
 * Main MVCS context that keeps the base bindings and adds one AudioSignals singleton shared across
 * contexts.
 */
using Calratec.Audio;
using strange.extensions.context.impl;
using UnityEngine;

namespace Calratec
{
    public class MainContext : MVCSContext
    {
        public MainContext(MonoBehaviour contextView) : base(contextView)
        {
        }

        protected override void mapBindings()
        {
            base.mapBindings();
            // CrossContext lets the contexts in the additively loaded scenes inject this same
            // instance.
            injectionBinder.Bind<AudioSignals>().ToSingleton().CrossContext();
        }
    }
}
