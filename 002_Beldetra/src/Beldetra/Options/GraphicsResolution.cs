/*
 * Resolution picker that lists the display resolutions Unity reports, steps through them with
 * wrapping arrows and shows the current entry as width x height. Reset rebuilds the list and
 * preselects the entry that matches the current screen size. The choice reaches the saved graphics
 * options through ApplyChanges, or when SelectOption picks a listed entry, but not through the
 * arrows. Like GFXOptionSelect, it turns cancel and tab presses into an apply-changes warning
 * while graphics settings have unsaved changes.
 */
using System.Collections.Generic;
using System.Linq;
using Calratec.Menu;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Beldetra.Options
{
    public class GraphicsResolution : CalratecOptionSelect
    {
        protected int _selected;

        [Inject]
        public OptionsSaveFile optionsSaveFile { get; set; }

        [Inject]
        public Graphics.IGraphicsModel graphicsModel { get; set; }

        protected List<UnityEngine.Resolution> Options = new List<UnityEngine.Resolution>();

        public override bool ApplyChangesImmediatly
        {
            get { return false; }
        }

        public override void OnCancel(BaseEventData eventData)
        {
            if (optionsSaveFile.HasGFXSettingsChanged && !isSelected)
            {
                DisplayWarning(menuSignals.GoBack.Dispatch);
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
                DisplayWarning(menuSignals.TabLeft.Dispatch);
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
                DisplayWarning(menuSignals.TabRight.Dispatch);
            }
            else
            {
                base.OnTabRight(eventData);
            }
        }

        private void DisplayWarning(System.Action onExit)
        {
            var warning = transform.parent.GetComponentsInChildren<ApplyChangesWarning>(true);
            if (warning.Length > 0)
            {
                warning[0].ActionOnExit = onExit;
                warning[0].Visible = true;
            }
        }

        public override void ApplyChanges()
        {
            // Writes the same value as OnValueChanged, converting Unity's resolution into the
            // options' own Resolution type.
            optionsSaveFile.graphicsOptions.Resolution = new Beldetra.Options.Resolution(Options[_selected].width, Options[_selected].height);
        }

        public override void Reset()
        {
            if (Application.isPlaying)
            {
                // Cleared first so that repeated Resets don't add duplicate entries.
                Options.Clear();
                foreach (var resolution in Screen.resolutions)
                {
                    Options.Add(resolution);
                }
                // The match uses the current Screen size, not the saved values. If several entries
                // share that size, the last one wins; with no match, or with no saved resolution,
                // the previous index stays.
                if (optionsSaveFile.graphicsOptions.Resolution != null)
                {
                    for (var i = 0; i < Options.Count; i++)
                    {
                        var option = Options[i];
                        if (option.width == Screen.width)
                        {
                            if (Options[i].height == Screen.height)
                            {
                                _selected = i;
                            }
                        }
                    }
                }
                SetText();
            }
            base.Reset();
        }

        protected void SelectOption(UnityEngine.Resolution option)
        {
            // Does nothing for a resolution that isn't in the list; a match also writes the
            // resolution to the options through SetText(true).
            if(Options.Contains(option))
            {
                _selected = Options.IndexOf(option);
                SetText(true);
            }
        }
        
        private void SetText(bool valueChanged = false)
        {
            // Guards against an index left over from a longer list; in that case the text and the
            // stored value stay as they were.
            if (_selected < Options.Count)
            {
                SelectedOption.text = Options[_selected].width + "x" + Options[_selected].height;
                if (valueChanged)
                {
                    OnValueChanged();
                }
            }
        }
        
        /// <summary>
        /// Steps left and wraps, so with three entries index 0 goes to 2. The arrows only update
        /// the text and never call OnValueChanged.
        /// </summary>
        protected override void OnLeftArrowClick()
        {
            if (_selected > 0)
            {
                _selected--;
            }
            else
            {
                _selected = Options.Count - 1;
            }

            SetText();
        }

        protected override void OnRightArrowClick()
        {
            // Stepping right past the last index wraps to 0, for example from 2 to 0 with three
            // entries.
            if (_selected + 1 < Options.Count)
            {
                _selected++;
            }
            else
            {
                _selected = 0;
            }

            SetText();
        }

        protected virtual void OnValueChanged()
        {
            optionsSaveFile.graphicsOptions.Resolution = new Beldetra.Options.Resolution(Options[_selected].width, Options[_selected].height);
        }
    }
}
