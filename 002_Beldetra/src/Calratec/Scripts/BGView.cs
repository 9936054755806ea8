using strange.extensions.mediation.impl;

namespace Calratec.Scripts
{
    /// <summary>
    /// Base of the game's views: a strange View, so it is injected by the context above it and its
    /// mediators are made for it.
    /// </summary>
    public class BGView : View
    {
        /// <summary>
        /// True once the view's Start has run.
        /// </summary>
        public bool Started { get; private set; }

        protected override void Start()
        {
            base.Start();
            Started = true;
        }
    }
}
