/*
 * A cupboard whose progress is kept as two bit flags in SpecialState: Unlocked (1) and Opened (2).
 * Before it is unlocked, interacting only launches the item's animation. The screwdriver sequence
 * later calls Unlock, which adds a highlighter to the door and switches the interaction to
 * OpenCupboardAnim. Opening picks a sound by story state and starts the take-motor event handler;
 * on the first opening it also sets the Opened flag and starts the motor animation. The listeners
 * added in OnConstruct are removed in OnDestroy, which CupboardItemId calls.
 */
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Common;
using Beldetra.Player.Move;
using Calratec;
using Calratec.DialogueTrees;

using Calratec.Extensions;

public class CupboardItem : InteractiveItem
{
    [Inject]
    public CupboardShakeAE TheCupboardShakeAE { get; set; }
    [Inject]
    public CupboardOpenAE TheCupboardOpenAE { get; set; }

    DTOwner TakeMotorDialogue { get{return ((CupboardItemId)TheId).TakeMotorDialogue; } }
    DTOwner TakeMotorFinishedDialogue { get{return ((CupboardItemId)TheId).TakeMotorFinishedDialogue; } }

    SFXView OpenSFXGirl { get{return ((CupboardItemId)TheId).OpenSFXGirl; } }
    SFXView OpenSFXNoGirl { get{return ((CupboardItemId)TheId).OpenSFXNoGirl; } }


    public CupboardItem()
    {
        OnInteraction = () => 
        {
            new ItemTasks(this)
                .ClearJob()
                .InteractTask(animatorLauncher, true)
                .StartJob();
        };
    }

    [PostConstruct]
    public void OnConstruct()
    {
        // Entering the player's unscrew state triggers the cupboard's own unscrew animation, so
        // both animators run together.
        thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_UnscrewCupboard.OnEnter.AddListener(StartUnscrew);
        thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_TakeMotor.OnExit.AddListener(TakeMotorFinished);
    }

    public void OnDestroy()
    {
        thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_UnscrewCupboard.OnEnter.RemoveListener(StartUnscrew);
        thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_TakeMotor.OnExit.RemoveListener(TakeMotorFinished);
    }

    public void StartUnscrew()
    {
        GetAnimator().SetTrigger("UnscrewCupboard");
    }

    void TakeMotorFinished()
    {
        TakeMotorFinishedDialogue.Play();
    }

    /// <summary>
    /// The saved value is assigned first, so SetTrigger inside Unlock already sees both flags. A
    /// saved 3 gives "OpenCupboardEmpty" and hides the RGId object; a saved 1 gives "TakeMotor".
    /// </summary>
    public override void SetFromSpecialSave(int saveItemState)
    {
        SpecialState = saveItemState;
        if(isUnlocked())
        {
            Unlock();
        }
        if(isOpen())
        {
            Open();
        }
    }

    public void Unlock()
    {
        SpecialState = SpecialState | (int)CupboardItemId.SpecialStates.Unlocked;

        // The highlighter goes on the door object, not on the cupboard itself.
        var cupboardDoorHighlighter = TheId.FindId<CupboardDoorId>().gameObject.AddComponent<HighlightingSystem.Highlighter>();
        TheHighlighterDriver = new HighlighterDriver(cupboardDoorHighlighter);


        SetTrigger();
        GetAnimator().Play("unscrewed");
        OnInteraction = () => 
        {
            new ItemTasks(this)
                .ClearJob()
                .InteractTask(OpenCupboardAnim, Dialogue != null)
                .StartJob();
        };
    }

    /// <summary>
    /// TriggerName stays unchanged while the Unlocked flag is clear.
    /// </summary>
    void SetTrigger()
    {
        if(isUnlocked())
        {
            if(isOpen())
            {
                TheCupboardOpenAE.DisableRG();
                TriggerName = "OpenCupboardEmpty";
            }
            else
            {
                TriggerName = "TakeMotor";
            }
        }
    }

    void OpenCupboardAnim()
    {
        // This runs before Open below, so the first opening still sees "TakeMotor". Later openings
        // switch to "OpenCupboardEmpty" and hide the RGId object.
        SetTrigger();
        if(StoryManager.isStateComplete(Beldetra.Story.StoryStates.TripCable))
        {
            OpenSFXGirl.Play();
        }
        else
        {
            OpenSFXNoGirl.Play();
        }
        TheCupboardOpenAE.Cupboard = this;
        TheCupboardOpenAE.Init();
        animatorLauncher();
        // Only the first opening after unlocking marks the cupboard open and starts the motor's
        // take animation.
        if(!isOpen() && isUnlocked())
        {
            Open();
            var m = Finder.FindId<EnglishMotorItemId>().GenericItem;
            m.PlayTakeMotorAnimation();
        }
    }

    public void PlayTakeMotorDialogue()
    {
        TakeMotorDialogue.Play();
    }

    public void Open()
    {
        SpecialState = SpecialState | (int)CupboardItemId.SpecialStates.Opened;
    }

    public bool isUnlocked()
    {
        return ((CupboardItemId.SpecialStates)SpecialState).HasFlag(CupboardItemId.SpecialStates.Unlocked);
    }

    public bool isOpen()
    {
        return ((CupboardItemId.SpecialStates)SpecialState).HasFlag(CupboardItemId.SpecialStates.Opened);
    }

}
