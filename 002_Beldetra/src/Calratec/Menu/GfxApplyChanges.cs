/*
 * GfxApplyChanges is an ApplyChanges button that, after applying all items under ApplyTo and
 * running ActionOnSubmit, saves the graphics options. It also suppresses tab signals.
 */
using System;
using Beldetra.Options;

namespace Calratec.Menu
{
    [Serializable]
    public class GfxApplyChanges : ApplyChanges
    {
        [Inject]
        public OptionsSaveFile OptionsSaveFile { get; set; }

        /// <summary>
        /// Saving comes after base.Submit, so the values written are the ones just applied.
        /// </summary>
        public override void Submit()
        {
            base.Submit();
            this.OptionsSaveFile.SaveGraphics();
        }

        public override void OnTabLeft (UnityEngine.EventSystems.BaseEventData eventData)
        {
        }

        public override void OnTabRight (UnityEngine.EventSystems.BaseEventData eventData)
        {
        }
    }
}
