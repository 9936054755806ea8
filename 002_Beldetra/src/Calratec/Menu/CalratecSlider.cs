/*
 * The slider menu item keeps a 0–100 value in a child CalratecSliderBar and shows it as an integer
 * Number from 0 to floor(MaxValue). Arrow steps change Number by ChangeAmount and write the
 * matching value back. Update polls the bar each frame, so mouse drags and arrow steps alike
 * trigger OnValueChanged and show the new Number.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using Object = UnityEngine.Object;

namespace Calratec.Menu
{
    public class CalratecSlider : CalratecOptionSelect
    {

        public Text NumberText;

        private float sliderPerc;

        protected float preValue;

        /// <summary>
        /// Looked up with GetComponentInChildren on every access, and a CalratecSliderBar child
        /// must exist.
        /// </summary>
        private CalratecSliderBar sliderBar { get { return this.GetComponentInChildren<CalratecSliderBar>(); } }

        public int Number { get; set; }

        public float Value
        {
            get
            {
                return sliderBar.Value;
            }
            set
            {
                sliderBar.Value = value;
            }
        }

        public virtual void OnValueChanged()
        {
            if (ApplyChangesImmediatly)
            {
                this.ApplyChanges();
            }
        }

        /// <summary>
        /// Comparing against preValue catches every change to the bar, whatever its source, once
        /// per frame.
        /// </summary>
        void Update()
        {
            if (Application.isPlaying)
            {
                if (this.Value != this.preValue)
                {
                    this.OnValueChanged();
                }
                this.preValue = this.Value;

                Number = GetNumberFromValue();

                this.NumberText.text = Number.ToString();
            }
        }

        protected virtual float MaxValue { get { return 11.0f; } }

        protected virtual int ChangeAmount { get { return 1; } }

        /// <summary>
        /// Example with MaxValue 11: each step spans 100/11 ≈ 9.09, so a Value of 50 gives
        /// FloorToInt(5.5) = 5 and 100 gives 11.
        /// </summary>
        private int GetNumberFromValue()
        {
            return Mathf.FloorToInt(Value / (100 / MaxValue));
        }

        /// <summary>
        /// Inverse mapping, for example Number 5 gives 5/11 × 100 ≈ 45.45.
        /// </summary>
        private float GetValueFromNumber()
        {
            return (Number / MaxValue) * 100;
        }

        /// <summary>
        /// Clamped at 0, so stepping left from Number 0 leaves Value at 0.
        /// </summary>
        protected override void OnLeftArrowClick()
        {
                Number = Mathf.Max(GetNumberFromValue() - ChangeAmount, 0);
                Value = GetValueFromNumber();
        }

        /// <summary>
        /// Clamped at floor(MaxValue), 11 by default.
        /// </summary>
        protected override void OnRightArrowClick()
        {
                Number = Mathf.Min(GetNumberFromValue() + ChangeAmount, Mathf.FloorToInt(this.MaxValue));
                Value = GetValueFromNumber();
        }

        protected virtual void OnTabLeft()
        {
            Value = 0;
        }

        protected virtual void OnTabRight()
        {
            Value = 100;
        }

        /// <summary>
        /// Unity can call Reset in the editor, where the bar may not be ready, hence the play-mode
        /// guard. Setting preValue keeps the next Update from treating the current value as a
        /// change.
        /// </summary>
        public override void Reset()
        {
            if(Application.isPlaying)
                preValue = Value;
            base.Reset();
        }
    }
}
