/*
 * StandardItem is the base interactive object. Each interact, talk, use or examine command first
 * dispatches an ItemInteract game signal and then runs a replaceable Action field. By default
 * those fields queue a job on the player job manager that plays the matching ItemDialogue line.
 * Services come from injected properties, and ItemId.BasePopulate copies some of them in. The
 * class also drives highlighting through HighlighterDriver, fires animator triggers on the player
 * and on its own animators, and restores its ItemState from a save. ActionPersister builds
 * persisters into a tree whose calls fan out to the children, and ActionPersisterHandler looks one
 * up by the active scene's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calratec;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.Dialogue;
using Beldetra.ItemNameDisplay;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;

namespace Beldetra.InteractiveItem.StandardItem
{

public class StandardItem : IBeldetraItem, IIdTracker
{
    /// <summary>
    /// The field initializers further down run before this body, so the delegates assigned here
    /// replace their empty defaults. CollectionPriority starts at int.MaxValue and
    /// ExamineDisplayName starts null.
    /// </summary>
    public StandardItem()
    {
        ExamineDisplayName = null;

        CollectionPriority = int.MaxValue;

        // The default interaction does no auto-move. It plays the interact dialogue when one is
        // set, then calls FireFullAnimatorTriggerAction with empty names, which only returns the
        // player to rest and turns root motion back on.
        DefaultInteract = () =>
        {
            new ItemJobs(this).InteractJob(()=>
            {
                if (Dialogue != null)
                {
                    Dialogue.PlayInteract();
                }
                FireFullAnimatorTriggerAction(string.Empty, string.Empty);

            }, false);
        };

        // Clears the current job, then starts three steps: walk to ItemDestination, auto-position,
        // and run DefaultInteract once. That last step itself clears the job manager again and
        // starts its own single-step job.
        PositionAndInteract = () =>
        {
            TheJobManager.ClearJob();

            TheJobManager.AddJobAndStart(new[]
            {
                ThePlayerSignals.AutoMoveTask(ItemDestination),
                ThePlayerSignals.AutoPositionTask(),
                DefaultInteract.ToOnceCoroutine()
            });
        };

        // Copies the delegate value as it is now, so assigning DefaultInteract later does not
        // change OnInteraction.
        OnInteraction = DefaultInteract;

        // The talk, examine and no-item-use defaults share one shape: a job without
        // auto-positioning that plays the matching dialogue line and does nothing more when
        // Dialogue is null.
        OnTalking = () =>
        {
            new ItemJobs(this).InteractJob(()=>
            { if (Dialogue != null)
                {
                    Dialogue.PlayTalk();
                }
            }, false);
        };

        OnExamination = () =>
        {
            new ItemJobs(this).InteractJob(()=>
            { if (Dialogue != null)
                {
                    Dialogue.PlayExamine();
                }
            }, false);
        };
        
        OnNoItemUse = () =>
        {
            new ItemJobs(this).InteractJob(()=>
            { if (Dialogue != null)
                {
                    Dialogue.PlayNoItemUse();
                }
            }, false);
        };
    }

    public string DisplayName { get; set; }
    public DialogDisplay DisplayDialog { get; set; }
    public DialogDisplay ExamineDisplayName { get; set; }
    public HighlighterDriver TheHighlighterDriver { get; set; }

    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    [Inject]
    public ItemNameDisplaySignals TheItemNameDisplaySignals { get; set; }

    [Inject]
    public PlayerSignals ThePlayerSignals { get; set; }

    [Inject]
    public PlayerJobManager TheJobManager { get; set; }

    [Inject]
    public IStoryManager StoryManager { get; set; }

    public virtual int CollectionPriority { get; set; }
    /// <summary>
    /// Alias for the ItemDestination field, which AutoMoveTask reads when the item is approached.
    /// </summary>
    public Transform Destination { get { return ItemDestination; } set { ItemDestination = value; } }

    [Inject]
    public ProgressStorySignal ProgressStory { get; set; }

    [Inject]
    public StorySignals StorySignals { get; set; }

    [Inject]
    public GameSignals theGameSignals { get; set; }

    [Inject]
    public DialogueSignalNodeSignals theDialogueSignalNodeSignals { get; set; }

    [Inject]
    public InventorySignals TheInventorySignals { get; set; }

    [Inject]
    public InteractionWheelSignals TheInteractionWheelSignals { get; set; }

    [Inject]
    public IExaminedItems ItemsExaminedManager { get; set; }

    [InspectorVar]
    public Dialogue.ItemDialogue Dialogue;

    public virtual bool IsMetal { get; set; }
    public int SpecialState { get; set; }

    public Id TheId { get; set; }
    public ItemGroup TheItemGroup { get; set; }

    /// <summary>
    /// Shows the name text as well as the highlight; Unhighlight clears only the highlight and
    /// leaves the text.
    /// </summary>
    public virtual void Highlight()
    {
        TheHighlighterDriver.Highlight();
        DisplayItemText();
    }

    public virtual void OnLateUpdate()
    {
        
    }

    public virtual void Unhighlight(bool instant = true)
    {
        TheHighlighterDriver.Unhighlight(instant);
    }

    public virtual bool getIsHighlighted()
    {
        return TheHighlighterDriver.isHighlighted;
    }

    public virtual void SetHighlightColor(Color color)
    {
        TheHighlighterDriver.SetColor(color);
    }

    public virtual bool GetIsGrabbable()
    {
        return ItemType == ItemTypes.Grabbable;
    }

    /// <summary>
    /// The signal goes out first, then POV items are recorded as examined, then OnInteraction runs.
    /// OnTalk, OnUse and OnLook follow the same signal-first order.
    /// </summary>
    public virtual void OnInteract()
    {
        theGameSignals.ItemInteract.Dispatch(this,InteractionType.Interact);

        if (ItemType == ItemTypes.POV)
        {
            ItemsExaminedManager.ExamineItem(this);
        }

        OnInteraction();
    }

    public virtual void OnTalk()
    {
        theGameSignals.ItemInteract.Dispatch(this,InteractionType.Talk);
        OnTalking();
    }

    /// <summary>
    /// If a grab item is active, its UsedOn callback receives this item as the target; otherwise
    /// OnNoItemUse runs.
    /// </summary>
    public virtual void OnUse()
    {
        theGameSignals.ItemInteract.Dispatch(this,InteractionType.Use);

        if (TheInventorySignals.GetActiveGrabItem() != null)
        {
            TheInventorySignals.GetActiveGrabItem().UsedOn.Invoke(this);
        }
        else
        {
            OnNoItemUse();
        }
    }

    /// <summary>
    /// Examining always records the item as examined, while OnInteract does so only for POV items.
    /// </summary>
    public virtual void OnLook()
    {
        theGameSignals.ItemInteract.Dispatch(this, InteractionType.Examine);

        ItemsExaminedManager.ExamineItem(this);

        OnExamination();
    }

    public virtual Transform GetItemTransform()
    {
        return ItemTransform;
    }

    /// <summary>
    /// Falls back to GetItemTransform when no ItemLookatId is assigned.
    /// </summary>
    public virtual Transform GetLookAtTransform()
    {
        if (LookAtPosition != null)
        {
            return LookAtPosition.transform;
        }
        
        return GetItemTransform();
    }

    /// <summary>
    /// Unlike the other highlight methods, this one tolerates a missing HighlighterDriver and
    /// simply skips the colour lerp.
    /// </summary>
    public virtual void OnUpdate()
    {
        if (TheHighlighterDriver != null)
        {
            TheHighlighterDriver.UpdateLerpHighlightColor();
        }
    }

    /// <summary>
    /// Where an item sits in its life cycle, as stored in a save and applied by SetFromSave.
    /// </summary>
    public enum ItemState
    {
        InScene,
        InventoryItem,
        ActiveInventoryItem,
        Removed,

    }
    public string name { get; set; }
    public ItemState TheState { get; set; }
    public Collider ItemCollider { get; set; }
    public Collider MouseCollider { get; set; }

    public ItemLookatId LookAtPosition;

    /// <summary>
    /// Restores TheState, then re-adds inventory items to the slots (the active one without a pop)
    /// or moves a removed item's Id under the ItemHoldingId object. InScene does nothing further.
    /// The cast yields null when this is not a GrabbableItem.
    /// </summary>
    public virtual void SetFromSave(ItemSave itemSave)
    {
        TheState = itemSave.State;

        switch (TheState)
        {
            case ItemState.InventoryItem:
                TheInventorySignals.AddGrabItemToSlots.Dispatch(this as GrabbableItem);
                break;
            case ItemState.ActiveInventoryItem:
                TheInventorySignals.AddGrabItemAndSetActiveWithoutPop.Dispatch(this as GrabbableItem);
                break;
            case ItemState.Removed:
                ReturnIdToItemToHolding();
                break;
            default:
                break;
        }
    }

    public virtual void SetFromSpecialSave(int saveItemState)
    {
    }

    public virtual void DisplayItemText()
    {
        TheItemNameDisplaySignals.SetDisplayText.Dispatch(DisplayDialog);
    }

    public virtual void DisplayExamineText()
    {
        TheItemNameDisplaySignals.SetDisplayText.Dispatch(ExamineDisplayName);
    }

    /// <summary>
    /// A saveItemState that is not a defined value of T falls back to 0, and the action under that
    /// key runs if present. Example: if T defines 0, 1 and 2, a saved 7 runs the action keyed 0,
    /// and a missing key runs nothing. Enum.IsDefined throws when T is not an enum or its
    /// underlying type is not int.
    /// </summary>
    public void ResolveSpecialState<T>(int saveItemState, Dictionary<int, Action> dicitionary)
    {
        if (Enum.IsDefined(typeof(T), saveItemState) == false)
        {
            saveItemState = 0;
        }

        Action action;
        if (dicitionary.TryGetValue(saveItemState, out action))
        {
            action();
        }
    }

    /// <summary>
    /// Reparents this item's Id object under the ItemHoldingId object that Finder locates;
    /// SetFromSave uses this for removed items.
    /// </summary>
    public void ReturnIdToItemToHolding()
    {
        TheId.transform.parent = Finder.FindMe<ItemHoldingId>().transform;
    }

    [InspectorVar]
    public List<Animator> ItemAnimators = new List<Animator>();

    [InspectorVar]
    public string TriggerName;

    public ItemTypes ItemType { get; set; }

    /// <summary>
    /// The first animator in the list, or null when the list is empty.
    /// </summary>
    public Animator GetAnimator()
    {
        return ItemAnimators.FirstOrDefault();
    }

    /// <summary>
    /// Freezes every item animator. OnResume sets the speed back to 1 whatever it was before
    /// pausing.
    /// </summary>
    public void OnPause()
    {
        foreach (Animator anim in ItemAnimators)
        {
            anim.speed = 0f;
        }
    }

    public void OnResume()
    {
        foreach (Animator anim in ItemAnimators)
        {
            anim.speed = 1f;
        }
    }

    public void StateToNormal()
    {
        ThePlayerSignals.SetState.Dispatch(PlayerState.Normal);
    }

    /// <summary>
    /// Blocks the interaction wheel and inventory through the player's own signals; StateToNormal
    /// releases the player through the injected ThePlayerSignals.
    /// </summary>
    public void AnimatorPlayAction()
    {
        thePlayer.theTestPlayer.ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);
    }

    /// <summary>
    /// An empty player trigger name ends the action: the player returns to rest with root motion
    /// on, and no trigger fires. Otherwise the player is blocked, the item animators get
    /// itemTriggerName only when playerTriggerName is non-null, and the player animator gets
    /// playerTriggerName last. Example: ("A", "B") sets B on every item animator, then A on the
    /// player.
    /// </summary>
    public void FireFullAnimatorTriggerAction(string playerTriggerName, string itemTriggerName)
    {
        if (playerTriggerName == string.Empty)
        {
            thePlayer.theTestPlayer.ThePlayerSignals.ReturnToRestingState.Dispatch();
            thePlayer.TheAnimatorParams.TheAnimator.applyRootMotion = true;
            return;
        }

        thePlayer.theTestPlayer.ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);

        if (!string.IsNullOrEmpty(playerTriggerName))
        {
            FireItemsTriggerAction(itemTriggerName);
        }

        FirePlayerTriggerAction(playerTriggerName);
    }

    /// <summary>
    /// Toggles both colliders, then, when a PlayerMoveMono with an ItemCollector is found, asks it
    /// to drop disabled items and collect again.
    /// </summary>
    public void SetActivated(bool shouldActivate)
    {
        ItemCollider.enabled = shouldActivate;
        MouseCollider.enabled = shouldActivate;

        PlayerMoveMono mono = Finder.FindMe<PlayerMoveMono>();
        if (mono != null && mono.ItemCollector != null)
        {
            mono.ItemCollector.RemoveDisabledAndRecollectItems.Dispatch();
        }
    }

    public virtual void UpdateDestination()
    {
    }

    /// <summary>
    /// Resets and then sets the same trigger on every animator in ItemAnimators, after blocking the
    /// player's wheel and inventory; FirePlayerTriggerAction does the same on the player's
    /// animator.
    /// </summary>
    public void FireItemsTriggerAction(string itemTriggerName)
    {
        thePlayer.theTestPlayer.ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);

        foreach (Animator anim in ItemAnimators)
        {
            anim.ResetTrigger(itemTriggerName);
            anim.SetTrigger(itemTriggerName);
        }
    }

    public void FirePlayerTriggerAction(string playerTriggerName)
    {
        thePlayer.theTestPlayer.ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);

        thePlayer.TheUnityAnimator.ResetTrigger(playerTriggerName);
        thePlayer.TheUnityAnimator.SetTrigger(playerTriggerName);
    }

    public System.Action HighlightAction;

    public ItemActionCollection InteractWith = new ItemActionCollection();

    /// <summary>
    /// Per-action callbacks run by the On* methods. The constructor overwrites each of these
    /// defaults except OnInspection.
    /// </summary>
    public System.Action OnExamination = () => { };
    public System.Action OnInteraction = () => { };

    protected System.Action DefaultInteract = () => { };
    protected System.Action PositionAndInteract = () => { };

    public System.Action OnNoItemUse = () => { };
    public System.Action OnTalking = () => { };
    public System.Action OnInspection = () => { };

    [InspectorVar]
    public Transform ItemDestination;

    [InspectorVar]
    public Transform ItemTransform;

    public Beldetra.Dialogue.InteractEndDialogueTree EndDialogue;

    /// <summary>
    /// Separate from the TheHighlighterDriver property, which is what the highlight methods use.
    /// </summary>
    [InspectorVar]
    public HighlighterDriver _theHighlighterDriver;
}
}

/// <summary>
/// Composite node: each call forwards to every child in Persisters in list order, depth first. With
/// an empty list the base calls do nothing, and subclasses fill the list or override the calls.
/// </summary>
public class ActionPersister
{
    public List<ActionPersister> Persisters = new List<ActionPersister>();
    public virtual void Load()
    {
        foreach (ActionPersister persister in Persisters)
        {
            persister.Load();
        }
    }

    public virtual void Save()
    {
        foreach (ActionPersister persister in Persisters)
        {
            persister.Save();
        }
    }

    public virtual void Init()
    {
        foreach (ActionPersister persister in Persisters)
        {
            persister.Init();
        }
    }

    public virtual void InitPostLoad()
    {
        foreach (ActionPersister persister in Persisters)
        {
            persister.InitPostLoad();
        }
    }
}

public class ActionPersisterHandler
{
    private Dictionary<string, ActionPersister> _actionPersisters = new Dictionary<string, ActionPersister>();

    /// <summary>
    /// Returns the persister stored under the active scene's name, or null when none is stored.
    /// </summary>
    public ActionPersister GetNowLevelActionPersister()
    {
        ActionPersister theActionPersister;
        if (_actionPersisters.TryGetValue(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name,
            out theActionPersister))
        {
            return theActionPersister;
        }
        return null;
    }
}
