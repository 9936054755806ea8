/*
 * CalratecMenuItem is the base for menu entries: a Selectable that colours its direct child
 * Graphic and Text components from a ColorScheme by selection state, and turns submit, click,
 * cancel and tab input into Submit calls or MenuSignals dispatches. Awake and Start register the
 * item with the nearest StrangeIoC ContextView ancestor, and OnDestroy removes it, so menuSignals
 * is filled by injection. Navigation can take explicit targets from OverrideNavigation, and, when
 * IsCycleable is set, moving up or down also dispatches a position-ordered cycle through every
 * enabled interactable Selectable. Subclasses supply behaviour through Submit, ApplyChanges,
 * Reset, OnAwake and OnStart.
 */
using BGLog = BGLogging.BGLog;
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using Calratec.Extensions;

namespace Calratec.Menu
{
    /// <summary>
    /// Serves as a StrangeIoC view by handling its own context registration, so it can inherit from
    /// Selectable instead of the mediation View class.
    /// </summary>
    public class CalratecMenuItem :
        Selectable,
        ITabEventHandler,
        IPointerClickHandler,
        ISubmitHandler,
        ICancelHandler,
        IJuicySubmitEventHandler,
        IView
    {
        /// <summary>
        /// DoStateTransition reads the Background and Text colour sets from here, so it must be
        /// assigned before any state change.
        /// </summary>
        public ColorScheme ColorScheme;

        /// <summary>
        /// CycleMenu returns at once unless this is true.
        /// </summary>
        public bool IsCycleable;

        /// <summary>
        /// The mode selects the behaviour. With Explicit, its selectOn targets replace Unity's
        /// choice while they are interactable. With Horizontal, Vertical or None, CycleMenu may run
        /// when IsCycleable is set.
        /// </summary>
        public Navigation OverrideNavigation;

        /// <summary>
        /// Set by injection after bubbleToContext registers the item, so the handlers that dispatch
        /// through it need that registration to have succeeded.
        /// </summary>
        [Inject]
        public MenuSignals menuSignals { get; set; }

        /// <summary>
        /// Subclasses that return false do not commit on each change. Their ApplyChanges runs
        /// later, for example from an ApplyChanges item's Submit.
        /// </summary>
        public virtual bool ApplyChangesImmediatly
        {
            get { return true; }
        }

        /// <summary>
        /// Starts as an empty delegate so Submit can invoke it without a null check. Assigning null
        /// would make the base Submit throw.
        /// </summary>
        public System.Action ActionOnSubmit = () => { };

        /// <summary>
        /// Direct-child Graphic components gathered in Awake and recoloured in DoStateTransition.
        /// </summary>
        private readonly List<Graphic> graphics = new List<Graphic>();

        private readonly List<Text> text = new List<Text>();

        /// <summary>
        /// Set by OnSelect and cleared by OnDeselect. DoStateTransition uses Highlighted colours
        /// only while this is true, so hovering over an unselected item shows Normal colours.
        /// </summary>
        protected bool selected = false;

        public virtual void OnCancel(BaseEventData eventData)
        {
            menuSignals.GoBack.Dispatch();
        }

        /// <summary>
        /// Clicks on a non-interactable item are ignored. OnSubmit below has no such check.
        /// </summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (interactable)
            {
                this.Submit();
            }
        }

        public virtual void OnSubmit(BaseEventData eventData)
        {
            this.Submit();
        }

        public virtual void OnTabLeft(BaseEventData eventData)
        {
            menuSignals.TabLeft.Dispatch();
        }

        public virtual void OnTabRight(BaseEventData eventData)
        {
            menuSignals.TabRight.Dispatch();
        }

        private bool _requiresContext = true;

        /// <summary>
        /// Decides whether bubbleToContext may fall back to Context.firstContext or throw when no
        /// ContextView ancestor is found on the final try.
        /// </summary>
        public bool requiresContext
        {
            get { return _requiresContext; }
            set { _requiresContext = value; }
        }

        protected bool registerWithContext = true;
        public virtual bool autoRegisterWithContext
        {
            get { return registerWithContext; }
            set { registerWithContext = value; }
        }

        /// <summary>
        /// Set by bubbleToContext after a successful AddView. Start skips its second attempt when
        /// Awake already succeeded.
        /// </summary>
        public bool registeredWithContext { get; set; }

        /// <summary>
        /// Awake makes a non-final registration attempt that never throws, and Start retries with
        /// finalTry set. Only play mode registers and collects the children to recolour, then
        /// OnAwake runs for subclasses.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            if (Application.isPlaying)
            {
                if (autoRegisterWithContext && !registeredWithContext)
                    bubbleToContext(this, true, false);
                this.graphics.Clear();
                this.text.Clear();
                var graphics = this.GetFirstLevelChildren<Graphic>();
                foreach (var g in graphics)
                {
                    this.graphics.Add(g);
                }
                var text = this.GetFirstLevelChildren<Text>();
                foreach (var t in text)
                {
                    this.text.Add(t);
                }
                this.OnAwake();
            }
        }

        /// <summary>
        /// Looks only at direct children, taking one T per child. The cast to UnityEngine.Object
        /// makes Unity's overloaded null check treat a missing component as null, which the
        /// unconstrained generic T could not do.
        /// </summary>
        private List<T> GetFirstLevelChildren<T>()
        {
            var toReturn = new List<T>();
            for (int i = 0; i < base.transform.childCount; i++)
            {
                T component = base.transform.GetChild(i).GetComponent<T>();
                if ((component as UnityEngine.Object) != null)
                {
                    toReturn.Add(base.transform.GetChild(i).GetComponent<T>());
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Maps a state to one colour pair for all collected children. Disabled and Pressed always
        /// use their own colours. Highlighted does so only while selected. Any other case,
        /// including Highlighted on an unselected item, falls back to Normal.
        /// </summary>
        protected override void DoStateTransition(SelectionState state, bool instant)
        {
            if (state == SelectionState.Disabled)
            {
                foreach (var g in this.graphics)
                {
                    g.color = this.ColorScheme.Background.Disabled;
                }
                foreach (var t in this.text)
                {
                    t.color = this.ColorScheme.Text.Disabled;
                }
            }
            else if (state == SelectionState.Highlighted && selected)
            {
                foreach (var g in this.graphics)
                {
                    g.color = this.ColorScheme.Background.Highlighted;
                }
                foreach (var t in this.text)
                {
                    t.color = this.ColorScheme.Text.Highlighted;
                }
            }
            else if (state == SelectionState.Pressed)
            {
                foreach (var g in this.graphics)
                {
                    g.color = this.ColorScheme.Background.Pressed;
                }
                foreach (var t in this.text)
                {
                    t.color = this.ColorScheme.Text.Pressed;
                }
            }
            else
            {
                foreach (var g in this.graphics)
                {
                    g.color = this.ColorScheme.Background.Normal;
                }
                foreach (var t in this.text)
                {
                    t.color = this.ColorScheme.Text.Normal;
                }
            }
        }

        public override void OnSelect(BaseEventData eventData)
        {
            selected = true;
            base.OnSelect(eventData);
        }

        public override void OnDeselect(BaseEventData eventData)
        {
            selected = false;
            base.OnDeselect(eventData);
        }

        /// <summary>
        /// The base result is computed first. An explicit, interactable selectOnDown replaces it.
        /// Otherwise CycleMenu(false) runs as a side effect, and the base result is still returned.
        /// </summary>
        public override Selectable FindSelectableOnDown()
        {
            Selectable toReturn = base.FindSelectableOnDown();

            if (OverrideNavigation.mode == Navigation.Mode.Explicit)
            {
                if (OverrideNavigation.selectOnDown != null && OverrideNavigation.selectOnDown.IsInteractable())
                {
                    return OverrideNavigation.selectOnDown;
                }
            }

            CycleMenu(false);

            return toReturn;
        }

        public override Selectable FindSelectableOnUp()
        {
            Selectable toReturn = base.FindSelectableOnUp();

            if (OverrideNavigation.mode == Navigation.Mode.Explicit)
            {
                if (OverrideNavigation.selectOnUp != null && OverrideNavigation.selectOnUp.IsInteractable())
                {
                    return OverrideNavigation.selectOnUp;
                }
            }

            CycleMenu(true);

            return toReturn;
        }

        /// <summary>
        /// Gathers every enabled, interactable Selectable from Selectable.allSelectables and orders
        /// them by world position, so the lowest x or y comes first. It then finds the currently
        /// selected object's index and dispatches SetSelectedGameObject with the index from the
        /// MoveIndexUp or MoveIndexDown extension. Nothing is dispatched when the list is empty or
        /// nothing is selected.
        /// </summary>
        public void CycleMenu(bool isMoveUp = true)
        {
            if (!IsCycleable)
            {
                return;
            }
            // Automatic and Explicit never cycle, so in practice cycling happens only in
            // Horizontal, Vertical and None modes.
            if (OverrideNavigation.mode == Navigation.Mode.Automatic || OverrideNavigation.mode == Navigation.Mode.Explicit)
            {
                return;
            }
            List<Selectable> selectables = Selectable.allSelectables.Where(x => x.enabled && x.interactable).ToList();

            switch (OverrideNavigation.mode)
            {
                case Navigation.Mode.Horizontal:
                    selectables.Sort((a, b) => a.transform.position.x.CompareTo(b.transform.position.x));
                    break;
                case Navigation.Mode.Vertical:
                    selectables.Sort((a, b) => a.transform.position.y.CompareTo(b.transform.position.y));
                    break;
            }
            // This sort by y runs after the mode sort for every mode except Horizontal, which keeps its x order.
            if (OverrideNavigation.mode != Navigation.Mode.Horizontal)
                selectables.Sort((a, b) => a.transform.position.y.CompareTo(b.transform.position.y));

            if (selectables.Count > 0)
            {
                if (EventSystem.current.currentSelectedGameObject != null)
                {
                    Selectable navObj = null;
                    foreach (Selectable obj in selectables)
                    {
                        if (obj.gameObject == EventSystem.current.currentSelectedGameObject)
                        {
                            navObj = obj;
                        }
                    }

                    // navObj stays null if the current selection is not in the filtered list.
                    int obj2 = selectables.IndexOf(navObj);

                    int cycleIndex = isMoveUp ?
                        selectables.MoveIndexUp(obj2) :
                        selectables.MoveIndexDown(obj2);

                    menuSignals.SetSelectedGameObject.Dispatch(selectables[cycleIndex].gameObject);
                }
            }
        }

        /// <summary>
        /// Same explicit-override rule as up and down, but horizontal moves never call CycleMenu.
        /// </summary>
        public override Selectable FindSelectableOnLeft()
        {
            Selectable toReturn = base.FindSelectableOnLeft();

            if (OverrideNavigation.mode == Navigation.Mode.Explicit)
            {
                if (OverrideNavigation.selectOnLeft != null && OverrideNavigation.selectOnLeft.IsInteractable())
                {
                    return OverrideNavigation.selectOnLeft;
                }
            }

            return toReturn;
        }

        public override Selectable FindSelectableOnRight()
        {
            Selectable toReturn = base.FindSelectableOnRight();

            if (OverrideNavigation.mode == Navigation.Mode.Explicit)
            {
                if (OverrideNavigation.selectOnRight != null && OverrideNavigation.selectOnRight.IsInteractable())
                {
                    return OverrideNavigation.selectOnRight;
                }
            }

            return toReturn;
        }

        /// <summary>
        /// The base action only runs the ActionOnSubmit delegate. Overrides that skip base.Submit
        /// never run it.
        /// </summary>
        public virtual void Submit()
        {
            ActionOnSubmit ();
        }

        /// <summary>
        /// Shows Pressed colours instantly while the submit input is held, then Highlighted on
        /// release in OnSubmitUp.
        /// </summary>
        public new virtual void OnSubmitDown(BaseEventData eventData)
        {
            DoStateTransition(SelectionState.Pressed, true);
        }

        public new virtual void OnSubmitUp(BaseEventData eventData)
        {
            DoStateTransition(SelectionState.Highlighted, true);
        }

        /// <summary>
        /// Hook for subclasses to commit their current value. It is called by ApplyChanges.Submit
        /// and by option selects whose ApplyChangesImmediatly is true.
        /// </summary>
        public virtual void ApplyChanges()
        {}

        /// <summary>
        /// Unity also sends a Reset message to MonoBehaviours in the editor when a component is
        /// added or reset, so overrides may run outside play mode.
        /// </summary>
        public virtual void Reset()
        {}

        protected virtual void OnAwake()
        {}

        /// <summary>
        /// Second registration attempt with finalTry set, so a missing context now falls back or
        /// throws.
        /// </summary>
        protected override void Start()
        {
            base.Start();

            if (Application.isPlaying)
            {
                if (autoRegisterWithContext && !registeredWithContext)
                    bubbleToContext(this, true, true);

                OnStart();
            }
        }

        protected virtual void OnStart()
        {}

        /// <summary>
        /// Runs on every destroy. The removal attempt does nothing when no ContextView ancestor is
        /// found, because finalTry is false.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            bubbleToContext(this, false, false);
        }

        /// <summary>
        /// Walks up from the view's parent through at most 100 ancestors. The first ContextView
        /// with a non-null context gets AddView or RemoveView, then the method returns. A
        /// ContextView whose context is still null is passed over. If nothing is found, only a
        /// final add with requiresContext set does more: it uses Context.firstContext if there is
        /// one, or else throws MediationException.
        /// </summary>
        protected virtual void bubbleToContext(MonoBehaviour view, bool toAdd, bool finalTry)
        {
            var watch = 0;
            var parent = view.gameObject.transform;
            while (parent.parent != null && watch < 100)
            {
                watch++;
                parent = parent.parent;
                if (parent.gameObject.GetComponent<ContextView>() != null)
                {
                    var contextView = parent.gameObject.GetComponent<ContextView>();
                    if (contextView.context != null)
                    {
                        IContext context = contextView.context;
                        if (toAdd)
                        {
                            context.AddView(view);
                            this.registeredWithContext = true;
                        }
                        else
                        {
                            context.RemoveView(view);
                        }

                        return;
                    }
                }
            }

            if (requiresContext)
            {
                if (finalTry)
                {
                    if (Context.firstContext != null)
                    {
                        Context.firstContext.AddView(view);
                        this.registeredWithContext = true;
                        return;
                    }

                    // The message depends on why the walk ended. For example, a view three levels
                    // under the root with no context leaves watch at 3 and reports "added with no
                    // context". Only a walk stopped at 100 reports the loop limit.
                    string aggregatedErrorNotice = watch == 100 ? "A view couldn't find a context. Loop limit reached." : "A view was added with no context. " +
                                                   "Views must be added into the hierarchy of their ContextView lest all hell break loose.";
                    aggregatedErrorNotice += "\nView: " + view;
                    throw new MediationException(aggregatedErrorNotice, MediationExceptionType.NO_CONTEXT);
                }
            }
        }
    }
}
