/*
 * Extends the InsideImperialiseContext bindings. After the base mapping runs between stopwatch
 * calls, it loops over the binding table and, for each entry, binds the string type to a string
 * value.
 */
using System.Collections.Generic;
using System.Diagnostics;
using strange.framework.api;
using UnityEngine;

namespace Assets.Beldetra.IoC.GDC
{
    public class GDCContext : InsideImperialiseContext
    {
        public GDCContext(MonoBehaviour contextView) : base(contextView)
        {
        }

        protected override void mapBindings()
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            base.mapBindings();
            sw.Stop();
            sw.Reset();
            foreach (KeyValuePair<object, Dictionary<object, IBinding>> keyValuePair in bindings)
            {
                var text = "";
                injectionBinder.Bind(text.GetType()).ToValue(text);
            }
        }
    }
}
