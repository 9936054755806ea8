/*
 * Selectable menu item with no colour transitions that turns cancel and tab input into menu
 * signals and registers itself as a Strange IoC view. On Start it finds the nearest ContextView
 * above it and adds itself to that context, falling back to the first context created. On destroy
 * it removes itself the same way. Subclasses hook in through OnStart, which runs after
 * registration.
 */
using System;
using Calratec.Menu;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using strange.extensions.mediation.api;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.mediation.impl;

public class ConsoleInputItem : Selectable, ITabEventHandler, ICancelHandler, IView
{
    /// <summary>
    /// Read by bubbleToContext: when true and no context is found on the final try, the view falls
    /// back to the first context or throws.
    /// </summary>
    private bool _requiresContext = true;
    protected bool registerWithContext = true;
    
    /// <summary>
    /// Filled in by injection once the view has been added to a context.
    /// </summary>
    [Inject]
    public MenuSignals menuSignals { get; set; }

    protected override void DoStateTransition(SelectionState state, bool instant)
    {
        //Suppress state transition colour changes
    }

    public virtual void OnCancel(BaseEventData eventData)
    {
        menuSignals.GoBack.Dispatch();
    }

    public virtual void OnTabLeft(BaseEventData eventData)
    {
        menuSignals.TabLeft.Dispatch();
    }

    public virtual void OnTabRight(BaseEventData eventData)
    {
        menuSignals.TabRight.Dispatch();
    }

    #region IView

    public bool requiresContext
    {
        get { return _requiresContext;}
        set { _requiresContext = value;}
    }

    public virtual bool autoRegisterWithContext
    {
        get { return registerWithContext; }
        set { registerWithContext = value; }
    }

    public bool registeredWithContext { get; set; }

    protected virtual void OnAwake()
    {
    }

    /// <summary>
    /// MonoBehaviour implementation.
    /// Handles self-registration with the framework.
    /// </summary>
    protected override void Start()
    {
        base.Start();
        if (Application.isPlaying)
        {
            // Skips registration when a subclass has turned auto-registration off or the view has
            // already been added.
            if (autoRegisterWithContext && !registeredWithContext)
            {
                bubbleToContext(this, true, true);
            }
            OnStart();
        }
    }

    protected virtual void OnStart()
    {
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        // Removal is not a final try, so if no context is found nothing happens and nothing is
        // thrown.
        bubbleToContext(this, false, false);
    }

    /// <summary>
    /// Sends the view to the containing context, or logs a warning if no context is available
    /// </summary>
    /// <param name="view">A valid MonoBehaviour that implements IView</param>
    /// <param name="toAdd">If true, add; if false, remove</param> 
    /// <param name="finalTry">If true, ignore views with requiresContext false; log warnings</param>
    protected virtual void bubbleToContext(MonoBehaviour view, bool toAdd, bool finalTry)
    {
        int safeCount = 0;
        Transform t = view.gameObject.transform;
        // The search starts at the parent, so a ContextView on this object itself is never used;
        // the counter caps the climb at 100 levels.
        while (t.parent != null && safeCount < 100)
        {
            safeCount++;
            t = t.parent;
            if (t.gameObject.GetComponent<ContextView>() != null)
            {
                ContextView contextView = t.gameObject.GetComponent<ContextView>();
                // A ContextView whose context is still null is passed over, and the search
                // continues upward.
                if (contextView.context != null)
                {
                    IContext context = contextView.context;
                    if (toAdd)
                    {
                        context.AddView(view);
                        registeredWithContext = true;
                    }
                    else
                    {
                        context.RemoveView(view);
                    }
                    // Stops at the first usable context, so only the nearest one receives the
                    // view.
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
                    registeredWithContext = true;
                }
                else
                {
                    String msg;
                    // A safeCount of 100 selects the loop-limit message.
                    if (safeCount == 100)
                    {
                        msg = "A view couldn't find a context. Loop limit reached.";
                    }
                    else
                    {
                        msg = "A view was added with no context. Views must be added into the hierarchy of their ContextView lest all hell break loose.";
                    }
                    msg += "\nView: " + view;
                    throw new MediationException(msg, MediationExceptionType.NO_CONTEXT);
                }
            }
        }
    }
    #endregion
}
