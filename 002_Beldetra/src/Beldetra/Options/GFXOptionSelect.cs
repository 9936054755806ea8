/*
 * An option selector for graphics settings that is never applied as soon as the value changes.
 * Cancel and tab presses are intercepted while the save file reports changed graphics settings. In
 * that case they open the sibling ApplyChangesWarning and hand it the matching menu signal to
 * dispatch once the warning closes. Otherwise the base navigation runs unchanged.
 */
using System;
using UnityEngine.EventSystems;
using Calratec.Menu;
using Beldetra.Graphics;

namespace Beldetra.Options
{
	public class GFXOptionSelect<TEnum> : CalratecOptionSelect<TEnum> where TEnum : struct
	{
		public override bool ApplyChangesImmediatly
		{
			get
			{
				return false;
			}
		}

		public override void OnCancel(BaseEventData eventData)
		{
			// Cancel is diverted only when the control is not in its selected state. Otherwise the
			// base class handles it.
			if (optionsSaveFile.HasGFXSettingsChanged && !isSelected)
			{
                DisplayWarning(() => menuSignals.GoBack.Dispatch());
			}
			else
			{
				base.OnCancel(eventData);
			}
		}

		public override void OnTabLeft(BaseEventData eventData)
		{
			if (optionsSaveFile.HasGFXSettingsChanged)
			{
                DisplayWarning(() => menuSignals.TabLeft.Dispatch());
            }
			else
			{
				base.OnTabLeft(eventData);
			}
		}

		public override void OnTabRight(BaseEventData eventData)
		{
			if (optionsSaveFile.HasGFXSettingsChanged)
			{
                DisplayWarning(() => menuSignals.TabRight.Dispatch());
            }
			else
			{
				base.OnTabRight(eventData);
			}
		}

        private void DisplayWarning(Action onExit)
		{
			// Passing true includes inactive children, so a hidden warning under the same parent
			// is still found. Only the first one found is used, and if there is none the
			// navigation is dropped.
			ApplyChangesWarning[] t = transform.parent.GetComponentsInChildren<ApplyChangesWarning>(true);
			if (t.Length > 0)
			{
                // The callback must be set before the panel becomes visible, so its OnExit runs
                // this navigation and not an older one.
                t[0].ActionOnExit = onExit;
				t[0].Visible = true;
			}
		}

		[Inject]
		public OptionsSaveFile optionsSaveFile { get; set; }

		[Inject]
		public IGraphicsModel graphicsModel { get; set; }

        protected override void OnValueChanged()
        {
            base.OnValueChanged();
        }
	}
}
