/*
 * LocalisedOptionSelect is an option select whose options are DialogDisplay entries rendered in
 * the current language from ILanguageModel. It redraws when the language changes and calls Reset
 * when the save GUI finishes loading. Arrow steps wrap around the list and, when
 * ApplyChangesImmediatly is true, apply at once. ToggleOptionSelect fills two entries, On then
 * Off, and reads the selected index as a Beldetra.Options.Toggle.
 */
using Calratec.Dialog;
using System.Collections.Generic;
using UnityEngine;

namespace Calratec.Menu
{
    public class LocalisedOptionSelect : CalratecOptionSelect
    {
        [Inject]
        public LanguageSignals LanguageSignal { get; set; }

        [Inject]
        public ILanguageModel LanguageModel { get; set; }

        [Inject]
        public SavingGUI SaveGUI { get; set; }

        /// <summary>
        /// These fields are declared here, independent of the generic CalratecOptionSelect version.
        /// </summary>
        protected int _selected;

        protected List<DialogDisplay> Options = new List<DialogDisplay>();

        /// <summary>
        /// Runs after injection, and OnDestroy removes both listeners again.
        /// </summary>
        protected override void OnConstructed()
        {
            base.OnConstructed();
            this.LanguageSignal.LanguageChanged.AddListener(this.OnLanguageChanged);
            this.SaveGUI.OnLoadComplete.AddListener(this.Reset);
        }

        /// <summary>
        /// The null checks cover destruction before injection filled these members.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (this.LanguageSignal != null)
            {
                this.LanguageSignal.LanguageChanged.RemoveListener(this.OnLanguageChanged);
            }
            if (this.SaveGUI != null)
            {
                this.SaveGUI.OnLoadComplete.RemoveListener(this.Reset);
            }
        }

        private void OnLanguageChanged()
        {
            this.SetText(false);
        }

        /// <summary>
        /// Takes the index unchecked, and SetText handles values outside the list.
        /// </summary>
        protected void SelectOption(int option)
        {
            _selected = option;
            this.SetText(false);
        }

        /// <summary>
        /// An index past the end logs, resets to 0 and leaves the text unchanged. For example, an
        /// empty list with index 0 takes that path. OnValueChanged still runs when requested, and
        /// nothing happens at all while SelectedOption is unassigned.
        /// </summary>
        protected void SetText(bool valueChanged = true)
        {
            if (this.SelectedOption != null)
            {
                if (Options.Count > _selected)
                {
                    this.SelectedOption.text = Options[_selected].GetDisplayText(this.LanguageModel.GetLanguage());
                }
                else
                {
                    Debug.Log("Caught index out of range on menu option: " + this.name);
                    _selected = 0;
                }
                if (valueChanged)
                {
                    this.OnValueChanged();
                }
            }
        }

        /// <summary>
        /// Wraps around, so with two options, stepping left from 0 gives 1.
        /// </summary>
        protected override void OnLeftArrowClick()
        {
            if (_selected > 0)
            {
                _selected -= 1;
            }
            else
            {
                _selected = Options.Count - 1;
            }
            this.SetText();
        }

        protected override void OnRightArrowClick()
        {
            if (_selected + 1 < Options.Count)
            {
                _selected += 1;
            }
            else
            {
                _selected = 0;
            }
            this.SetText();
        }

        protected virtual void OnValueChanged()
        {
            if (ApplyChangesImmediatly)
            {
                this.ApplyChanges();
            }
        }
    }

    /// <summary>
    /// The index is cast directly to the Toggle enum, so On sits at index 0 and Off at index 1.
    /// </summary>
    public class ToggleOptionSelect : LocalisedOptionSelect
    {
        public MenuTextSO On;
        public MenuTextSO Off;

        public virtual Beldetra.Options.Toggle Toggle { get { return (Beldetra.Options.Toggle) _selected; } }

        /// <summary>
        /// Unlike SelectOption(int), this calls SetText with its default of true, so it also
        /// applies when ApplyChangesImmediatly is true.
        /// </summary>
        public void SelectOption(Beldetra.Options.Toggle toggle)
        {
            this._selected = (int) toggle;
            this.SetText();
        }

        /// <summary>
        /// Adds the two texts after the base registers its listeners, then shows index 0 without
        /// applying.
        /// </summary>
        protected override void OnConstructed()
        {
            base.OnConstructed();
            if (Application.isPlaying)
            {
                Options.Add(On.Text);
                Options.Add(Off.Text);
                this.SetText(false);
            }
        }
    }
}
