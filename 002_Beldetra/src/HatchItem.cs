/*
 * Story-driven hatch whose interaction picks one of four outcomes from the story state. Its
 * unlocked and open status are kept as flags in SpecialState, so a saved integer restores them. On
 * construction it subscribes to story-state entry so that entering OpenHatch unlocks it, and it
 * initialises five of its animation event handlers; ReturnFromHatchOpen needs no Init call because
 * it subscribes in its own PostConstruct. Each action assigns its dialogue to the matching handler
 * before firing the animator trigger, so the handler can play it partway through the animation.
 */
using Calratec;
using Calratec.Extensions;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Story;
using strange.extensions.injector.api;
using UnityEngine;

public class HatchItem : InteractiveItem
{
    [Inject]
    public OpenHatchAE TheOpenHatchAE { get; set; }

    [Inject]
    public ReturnFromHatchOpen TheReturnFromHatchOpen { get; set; }

    [Inject]
    public LadderAscendAE TheLadderAscendAE { get; set; }

    [Inject]
    public LadderDescendAE TheLadderDescendAE { get; set; }

    [Inject]
    public HatchStuckAE TheHatchStuckAE { get; set; }

    [Inject]
    public HatchDescendLadderAE TheHatchDescendLadderAE { get; set; }

    private SignalHandler theSignalHandler;
    [PostConstruct]
    public void OnItemConstructed()
    {
        theSignalHandler = new SignalHandler();
        theSignalHandler.
            AddActionToSignal<StoryStates>((state) =>
        {
            if (state == StoryStates.OpenHatch)
            {
                Unlock();
            }
        }, StorySignals.OnStoryStateEnter);

        TheHatchStuckAE.Init();
        TheHatchDescendLadderAE.Init();
        TheOpenHatchAE.Init();
        TheLadderAscendAE.Init();
        TheLadderDescendAE.Init();
    }

    /// <summary>
    /// Turns both hatch lights green and adds the Unlocked flag; nothing here ever clears a flag.
    /// </summary>
    private void Unlock()
    {
        Beldetra.Common.Finder.FindId<HatchLightItemId>().Unlocked();
        Beldetra.Common.Finder.FindId<HatchLightId>().SetToGreen();
        SpecialState |= (int)HatchItemId.SpecialStates.Unlocked;
    }

    public bool isUnlocked()
    {
        return ((HatchItemId.SpecialStates)SpecialState).HasFlag(HatchItemId.SpecialStates.Unlocked);
    }

    public bool isOpen()
    {
        return ((HatchItemId.SpecialStates)SpecialState).HasFlag(HatchItemId.SpecialStates.Open);
    }

    public HatchItem()
    {
        // Branch order matters. If HandDrivers is not complete, only the bark plays. Once it is
        // complete, an active OpenHatch opens the hatch. Otherwise, an incomplete UnlockBasement
        // makes the hatch stick, and only when UnlockBasement is complete does the player descend.
        OnInteraction = () =>
        {
            ItemTasks itemTasks = new ItemTasks(this);
            itemTasks.ClearJob();

            // This progression runs before the branch is chosen, whichever branch follows.
            if(StoryManager.isStateActive(StoryStates.UnlockBasement))
            {
                ProgressStory.Dispatch(StoryStates.UnlockBasement);
            }

            if (!StoryManager.isStateComplete(StoryStates.HandDrivers))
            {
                //Bark
                itemTasks.InteractTaskWithDialogue(animatorLauncher, Dialogue);
            }
            else if(StoryManager.isStateActive(StoryStates.OpenHatch))
            {
                // The Open flag is set here, before the story is progressed, and again inside
                // OpenHatch when the task runs.
                SpecialState |= (int)(HatchItemId.SpecialStates.Open);

                ProgressStory.Dispatch(StoryStates.OpenHatch);

                itemTasks.InteractTask(OpenHatch);

            }
            else if (!StoryManager.isStateComplete(StoryStates.UnlockBasement))
            {
                //Get stuck
                itemTasks.InteractTask(GetStuck);
            }
            else
            {
                //Descend
                itemTasks.InteractTask(Descend);
            }

            // Nothing queued above runs until the job is started here.
            itemTasks.StartJob();
        };
    }

    protected void OpenHatch()
    {
        TheOpenHatchAE.HatchDialogue = Beldetra.Common.Finder.FindMe<OpenHatchDialogue>();
        SpecialState |= (int)(HatchItemId.SpecialStates.Open);
        FireFullAnimatorTriggerAction("HatchOpen", "OpenHatch");
    }

    /// <summary>
    /// Called by HatchItemId when the OpenHatch story state exits. The check keeps an already open
    /// hatch from being snapped back to the start of its open-idle pose.
    /// </summary>
    public void OnOpenDebug() {
        if (!isOpen())
        {
            OpenHatchInstant();
        }
    }

    /// <summary>
    /// Called from HatchItemId's LateUpdate after the id is enabled, so a hatch saved as open shows
    /// open again.
    /// </summary>
    public void OnEnable()
    {
        if(isOpen())
        {
            OpenHatchInstant();
        }
    }

    public void OpenHatchInstant()
    {
        SpecialState |= (int)HatchItemId.SpecialStates.Open;
        // Jumps straight to the open-idle state at time 0 on layer 0, skipping the opening
        // animation, and sets the Open flag so later checks agree.
        GetAnimator().Play(new HatchAnimatorSignals().BaseLayer_OpenIdle.GetName(), 0, 0f);
    }

    protected void GetStuck()
    {
        TheHatchStuckAE.HatchDialogue = Beldetra.Common.Finder.FindMe<HatchNoLubeDialogue>();

        FireFullAnimatorTriggerAction("HatchStuck", "HatchStuck");
    }

    protected void Descend()
    {
        // The dialogue is assigned before the trigger fires so that HatchDescendLadderAE can play
        // it at its 0.9 mark.
        TheHatchDescendLadderAE.HatchDialogue = Beldetra.Common.Finder.FindMe<HatchLadderDescendDialogue>();

        dialoguePlayInteract();


        // Only the first trigger name is given here, unlike OpenHatch and GetStuck.
        FireFullAnimatorTriggerAction("LadderDescend", string.Empty);
    }

    /// <summary>
    /// Overwrites all flags from the save, then rebuilds visuals. For example, saved 3 is Unlocked
    /// plus Open: the hatch jumps to open-idle and then Unlock turns both lights green.
    /// </summary>
    public override void SetFromSpecialSave(int saveItemState)
    {
        SpecialState = saveItemState;

        if (isOpen())
        {
            OpenHatchInstant();
        }

        if (isUnlocked())
        {
            Unlock();
        }
    }
}
