/*
 * Option-select menu items cycle through a list of values with left and right arrow children.
 * Selecting the item and submitting enters an edit mode (isSelected) in which up and down
 * navigation is blocked, horizontal moves and tabs step the value, a second submit commits through
 * ApplyChanges, and cancel calls Reset and re-selects the item. After injection, OnConstrut runs
 * OnConstructed and then Reset, and every later OnEnable calls Reset again. The generic subclass
 * fills its options from an enum's values and shows the selected one's description text.
 */
using System;
using System.Collections.Generic;
using Calratec.Extensions;
using Beldetra.Options;
using Beldetra.Utility.UI;
using strange.extensions.context.api;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using strange.extensions.pool.api;

namespace Calratec.Menu
{

    /// <summary>
    /// TEnum must be an enum type. The struct constraint alone also admits other types, and
    /// Enum.GetValues rejects those with an ArgumentException.
    /// </summary>
    public class CalratecOptionSelect<TEnum> : CalratecOptionSelect where TEnum : struct
    {
        /// <summary>
        /// Index into Options. It starts at 0, the first value in Enum.GetValues order.
        /// </summary>
        protected int _selected;

        protected List<TEnum> Options = new List<TEnum>();

        /// <summary>
        /// Runs from the PostConstruct hook after injection. Passing false shows the first option
        /// without triggering OnValueChanged or ApplyChanges.
        /// </summary>
        protected override void OnConstructed()
        {
            base.OnConstructed();
            if (Application.isPlaying)
            {
                foreach (TEnum v in Enum.GetValues(typeof (TEnum)) as TEnum[])
                {
                    this.Options.Add(v);
                }
                this.SetText(false);
            }
        }

        /// <summary>
        /// Enum.Parse throws for a name that matches no member, and the match is case-sensitive.
        /// </summary>
        protected void SelectOption(string option)
        {
            TEnum toggle = (TEnum)Enum.Parse(typeof (TEnum), option);
            this.SelectOption(toggle);
        }

        /// <summary>
        /// A value not in Options is ignored and leaves the selection unchanged. The text is
        /// refreshed without applying, which suits showing a loaded setting.
        /// </summary>
        protected void SelectOption(TEnum option)
        {
            if (this.Options.Contains(option))
            {
                this._selected = this.Options.IndexOf(option);
                this.SetText(false);
            }
        }

        protected virtual void SetText(bool valueChanged = true)
        {
            this.SelectedOption.text = Options[_selected].ToDescription();
            if (valueChanged)
            {
                this.OnValueChanged();
            }
        }

        /// <summary>
        /// Wraps around. With three options, stepping left from index 0 gives index 2.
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

        /// <summary>
        /// Wraps around. With three options, stepping right from index 2 gives index 0.
        /// </summary>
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

        /// <summary>
        /// Commits on every arrow step when ApplyChangesImmediatly is true. Otherwise the change
        /// waits for an explicit ApplyChanges call.
        /// </summary>
        protected virtual void OnValueChanged()
        {
            if (ApplyChangesImmediatly)
            {
                this.ApplyChanges();
            }
        }
    }


    public class CalratecOptionSelect : CalratecMenuItem
    {
        /// <summary>
        /// Found in Awake by their direction. If several arrows share a direction, the last one
        /// found is kept.
        /// </summary>
        private CalratecMenuArrow LeftArrow;
        private CalratecMenuArrow RightArrow;

        public Text SelectedOption;

        /// <summary>
        /// Lets OnEnable call Reset only after OnConstrut has run, so Reset never runs before
        /// injection and OnConstructed.
        /// </summary>
        private bool _constructed;

        /// <summary>
        /// True while the item is in edit mode between the first and second submit.
        /// </summary>
        protected bool isSelected = false;

        [PostConstruct]
        public void OnConstrut()
        {
            this.OnConstructed();
            _constructed = true;

            this.Reset();
        }

        protected virtual void OnConstructed()
        {}

        protected override void OnEnable()
        {
            base.OnEnable();
            if(_constructed)
                this.Reset();
        }

        /// <summary>
        /// Arrow callbacks are wired before base.Awake. A Left and a Right CalratecMenuArrow must
        /// exist among the children, or the assignments throw.
        /// </summary>
        protected override void Awake()
        {
            if (Application.isPlaying)
            {
                var arrows = this.GetComponentsInChildren<CalratecMenuArrow>();
                foreach (var arrow in arrows)
                {
                    if (arrow.direction == ArrowDirection.Left)
                    {
                        this.LeftArrow = arrow;
                    }
                    else if (arrow.direction == ArrowDirection.Right)
                    {
                        this.RightArrow = arrow;
                    }
                }
                this.LeftArrow.SelectAction = this.OnLeftArrowClick;
                this.RightArrow.SelectAction = this.OnRightArrowClick;
            }
            base.Awake();
        }

        /// <summary>
        /// The right mouse button steps the value left. Any other button steps it right through the
        /// arrow's click handler.
        /// </summary>
        public override void OnPointerClick(PointerEventData eventData)
        {
            if (interactable)
            {
                // control for which arrow clicked
                if (eventData.button == PointerEventData.InputButton.Right)
                {
                    LeftArrow.OnPointerClick(eventData);
                }
                else
                {
                    RightArrow.OnPointerClick(eventData);
                }
            }
        }

        protected virtual void OnLeftArrowClick()
        {}

        protected virtual void OnRightArrowClick()
        {}

        /// <summary>
        /// Returning null in edit mode keeps focus on this item instead of moving it.
        /// </summary>
        public override Selectable FindSelectableOnUp()
        {
            if (isSelected)
            {
                return null;
            }
            return base.FindSelectableOnUp();
        }

        public override Selectable FindSelectableOnDown()
        {
            if (isSelected)
            {
                return null;
            }
            return base.FindSelectableOnDown();
        }

        /// <summary>
        /// In edit mode a left move triggers the arrow's OnSelect and keeps focus here.
        /// </summary>
        public override Selectable FindSelectableOnLeft()
        {
            if (isSelected)
            {
                this.LeftArrow.OnSelect();
                return null;
            }
            return base.FindSelectableOnLeft();
        }

        public override Selectable FindSelectableOnRight()
        {
            if (isSelected)
            {
                this.RightArrow.OnSelect();
                return null;
            }
            return base.FindSelectableOnRight();
        }

        /// <summary>
        /// The first submit enters edit mode and shows Pressed colours. The second commits through
        /// Submit, leaves edit mode and dispatches this object as the selection again.
        /// </summary>
        public override void OnSubmit(BaseEventData eventData)
        {
            if (!isSelected)
            {
                isSelected = true;
                this.DoStateTransition(SelectionState.Pressed, true);
            }
            else
            {
                this.Submit();
                isSelected = false;
                menuSignals.SetSelectedGameObject.Dispatch(this.gameObject);
            }
        }

        /// <summary>
        /// These empty overrides stop the base Pressed and Highlighted transitions and Selectable's
        /// pointer-down handling, so the colours set by OnSubmit stay during edit mode.
        /// </summary>
        public override void OnSubmitDown(BaseEventData eventData)
        {}

        public override void OnSubmitUp(BaseEventData eventData)
        {}

        public override void OnPointerDown(PointerEventData eventData)
        {}

        /// <summary>
        /// Commits only when ApplyChangesImmediatly is true, and does not run ActionOnSubmit.
        /// </summary>
        public override void Submit()
        {
            if (ApplyChangesImmediatly)
                this.ApplyChanges();
        }

        /// <summary>
        /// In edit mode, Reset reverts to whatever the subclass restores. Dispatching null before
        /// this object means the re-selection follows an actual change of the selected object.
        /// </summary>
        public override void OnCancel(BaseEventData eventData)
        {
            if (isSelected)
            {
                this.Reset();

                isSelected = false;
                menuSignals.SetSelectedGameObject.Dispatch(null);
                menuSignals.SetSelectedGameObject.Dispatch(this.gameObject);
            }
            else
            {
                base.OnCancel(eventData);
            }
        }

        /// <summary>
        /// In edit mode, tabbing steps the value instead of sending a tab signal.
        /// </summary>
        public override void OnTabLeft(BaseEventData eventData)
        {
            if (isSelected)
            {
                OnLeftArrowClick();
            }
            else
            {
                base.OnTabLeft(eventData);
            }
        }

        public override void OnTabRight(BaseEventData eventData)
        {
            if (isSelected)
            {
                OnRightArrowClick();
            }
            else
            {
                base.OnTabRight(eventData);
            }
        }

        /// <summary>
        /// Copies the item's interactable flag to both arrows each frame.
        /// </summary>
        void Update()
        {
            if (LeftArrow != null)
            {
                LeftArrow.Interactable = this.interactable;
            }
            if (RightArrow != null)
            {
                RightArrow.Interactable= this.interactable;
            }
        }
    }
}
