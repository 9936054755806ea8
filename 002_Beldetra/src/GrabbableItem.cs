/*
 * Grabbable item base class. It holds references to the render, pivot, icon and examine parts,
 * which GrabbableItemFactory fills in. It also holds the UsedOn table of actions for when this
 * item is used on another item. The constructor sets up default callbacks. Interaction runs
 * ItemAction, which fires the grab trigger and sets up the StandardGrabItemAE handler. Default and
 * not-picked-up uses queue a dialogue coroutine and then a one-second wait on the job manager.
 * Pivot helpers move the active pivot between parents and copy local poses from reference
 * transforms.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Calratec;
using Calratec.Dialog;
using Calratec.Extensions;
using Beldetra.InteractiveItem;
using Beldetra.Player.UseEvent;
using Beldetra.Refactored;
using UnityEngine;
using Beldetra.Story;
using Beldetra.Common;

[Serializable]
public class GrabbableItem : StandardItem
{
    [Inject]
    public StandardGrabItemAE grab { get; set; }

    public List<ExaminePoint> ExaminePoints = new List<ExaminePoint>();

    public UseableItem _useableItemMono;
    public ItemActionCollection UsedOn = new ItemActionCollection();
    public Transform DynamicArea;
    public ItemPivotArea PivotArea;
    public Transform ItemRender;
    public Transform NextPivot;
    public Transform ItemDefaultPivot;
    public ItemIcon Icon { get; set; }
    public ItemExaxminePivot ExaminePivot { get; set; }
    public StoryStates StoryStateToProgressWhenPickedUp;
    /// <summary>
    /// This starts as an empty action, so it can be invoked without a null check.
    /// </summary>
    public Action OnInspect = () => { };

    /// <summary>
    /// The constructor wires the default interaction and use callbacks, so each instance has them
    /// before any factory or subclass constructor runs.
    /// </summary>
    public GrabbableItem()
    {
        InitAll(null);
    }

    public void InitAll(MonoBehaviour mono)
    {
        OnInteraction = () =>
        {
            new ItemJobs(this).InteractJob(ItemAction, true);
        };

        UsedOn.DefaultAction = DefaultUseAction;
        // Used when the item has not been picked up. It plays the no-combine dialogue instead of
        // the use dialogue, then waits the same one second.
        UsedOn.NotPickedUpAction = () => 
        {

            theGameSignals.ItemInteract.Dispatch(this, InteractionType.Use);
            TheJobManager.ClearJob();
            TheJobManager += NoCombineDialogue();
            TheJobManager += WaitForWheelToClose();
            TheJobManager.StartJob();
        };
    }

    /// <summary>
    /// Clears the current job and queues the use-dialogue coroutine, then the one-second wait, then
    /// starts the job. The two coroutines run in that order.
    /// </summary>
    public void DefaultUseAction(IBeldetraItem item)
    {
        theGameSignals.ItemInteract.Dispatch(this, InteractionType.Use);
        TheJobManager.ClearJob();
        TheJobManager += DefaultUseDialogue();
        TheJobManager += WaitForWheelToClose();
        TheJobManager.StartJob();
    }

    public void ParentAndPositionItem (RectTransform slotMono)
    {
        Icon.TheRectTransform.SetParent(slotMono);
        Icon.TheRectTransform.ZeroOutLocals();
        Icon.TheRectTransform.gameObject.SetActive (true);
    }

    /// <summary>
    /// This dispatches ItemInteract again, because DefaultUseAction already dispatched it before
    /// queuing. With no Dialogue component it only logs an error.
    /// </summary>
    public IEnumerator DefaultUseDialogue()
    {
        theGameSignals.ItemInteract.Dispatch(this, InteractionType.Use);
        if (Dialogue != null)
            Dialogue.PlayUse();
        else
            Debug.LogError("A GrabbableItem tried to play use dialogue with no Dialogue component: " + name);

        yield return null;
    }

    public IEnumerator NoCombineDialogue()
    {
        theGameSignals.ItemInteract.Dispatch(this, InteractionType.Use);
        if (Dialogue != null)
            Dialogue.PlayNoCombine();
        else
            Debug.LogError("A GrabbableItem tried to play use dialogue with no Dialogue component: " + name);

        yield return null;
    }

    /// <summary>
    /// After one second it fires the full animator trigger action with empty trigger names.
    /// </summary>
    IEnumerator WaitForWheelToClose()
    {
        yield return new UnityEngine.WaitForSeconds(1f);
        FireFullAnimatorTriggerAction(string.Empty, string.Empty);
    }

    public void ReturnPivotToItem()
    {
        PivotArea.ReturnPivots();
    }

    public virtual void OnItemAquired()
    {
        ProgressStory.Dispatch(StoryStateToProgressWhenPickedUp);
    }

    /// <summary>
    /// With keepPivot true, the pivots are left where they are, and only the item's root is moved
    /// under the holding object.
    /// </summary>
    public void ReturnItemToHolding(bool keepPivot = false)
    {
       if ( !keepPivot )
        PivotArea.ReturnPivots();
        TheId.transform.parent = Beldetra.Common.Finder.FindMe<ItemHoldingId>().transform;
    }

    /// <summary>
    /// Snaps the active pivot to the new parent's origin with no rotation. When useDefaultPivot is
    /// set, it then applies ItemDefaultPivot's local pose. For example, a default pivot at local
    /// (0, 0.1, 0) leaves the item 0.1 above the hand origin. A null default pivot leaves it
    /// zeroed.
    /// </summary>
    public void ParentAndZeroOut(Transform newParent, bool useDefaultPivot = true)
    {
        PivotArea.TheActivePivot.transform.parent = newParent;
        PivotArea.TheActivePivot.transform.localPosition = Vector3.zero;
        PivotArea.TheActivePivot.transform.localRotation = Quaternion.Euler(Vector3.zero);

        if (useDefaultPivot)
            SetActivePivot(ItemDefaultPivot, newParent);
    }

    public void Unparent()
    {
        PivotArea.TheActivePivot.transform.parent = null;
    }

    /// <summary>
    /// Copies only the local position and rotation of the reference transform onto the active
    /// pivot. A null reference leaves the pivot and its parent unchanged.
    /// </summary>
    public void SetActivePivot(Transform nextPivotToUse, Transform newParent)
    {
        if (nextPivotToUse != null)
        {
            PivotArea.TheActivePivot.transform.parent = newParent;
            PivotArea.TheActivePivot.transform.localPosition = nextPivotToUse.localPosition;
            PivotArea.TheActivePivot.transform.localRotation = nextPivotToUse.localRotation;
        }
    }

    /// <summary>
    /// NextPivot is recorded only when the item has a DynamicArea. Otherwise the call has no
    /// effect.
    /// </summary>
    public void SetNextPivot(Transform nextPivotToUse)
    {
        if (DynamicArea != null)
        {
            NextPivot = nextPivotToUse;
        }
    }

    /// <summary>
    /// This forwards only when a useable item has been assigned, for example by
    /// MetalDetectorItem.UseOnSofa.
    /// </summary>
    public void AddChangedItemToInventory()
    {
        if( _useableItemMono != null)
        {
            _useableItemMono.AddChangedItemToInventory();
        }
    }

    /// <summary>
    /// The grab handler is initialised before GrabItemMono is assigned, and the examine step runs
    /// last.
    /// </summary>
    public virtual void ItemAction()
    {
        FireFullAnimatorTriggerAction(TriggerName, TriggerName);
        grab.Init();
        grab.GrabItemMono = this;
        OnExamination();
    }

    public DialogDisplay GetDisplayName()
    {
        return DisplayDialog;
    }

    public DialogDisplay GetExamineDisplayName()
    {
        return ExamineDisplayName;
    }

    public void ReturnIcon()
    {
        Icon.TheRectTransform.SetParent(ItemTransform);
    }

    public void ZeroOutItemRender()
    {
        ItemRender.ZeroOutLocal();
    }

    /// <summary>
    /// This is an empty hook called during inspection. AledMug overrides it to detect tipping.
    /// </summary>
    public virtual void OnInspectUpdate()
    {
    }
}
