/*
 * Sets up timed events for the player's take-motor animation state; CupboardItem sets this up on
 * every opening. At the start the RGId object reacts, but only if the TripCable story state is
 * complete. At 0.2 the take-motor dialogue plays. At 0.496 the motor is parented to the left hand
 * and at 0.831 it goes into the inventory, both only while FindMotor is incomplete. At 0.95 the
 * RGId object is deactivated.
 */
using Calratec.InputTest;
using Beldetra.Player.Move;
using UnityEngine;
using Beldetra.Story.Model;
using Beldetra.Story;
public class CupboardOpenAE : Beldetra.Common.AnimationEventHandler
{
    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }
    [Inject]
    public InventorySignals TheInventorySignals { get; set; }
    [Inject]
    public IStoryManager StoryManager {get;set;}

    RGId _ringGirl;

    public CupboardItem Cupboard
    {
        get;
        set;
    }

    /// <summary>
    /// The object is looked up once and cached; later reads reuse the stored reference.
    /// </summary>
    public RGId TheRingGirl
    {
        get
        {
            if(_ringGirl == null)
            {
                _ringGirl = Beldetra.Common.Finder.FindId<RGId>();
            }
            return _ringGirl;
        }
    }

    public override void Init()
    {
        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_TakeMotor);
        SetAnimator(thePlayer.TheUnityAnimator);
        SetLayer(0);

        Add(0f, RingGirl);
        Add(0.2f, PlayTakeMotorDialgue);
        Add(0.496f, ParentMotor);
        Add(0.831f, GainMotor);
        Add(0.95f, DisableRG);
        
        InitPost();
    }

    void RingGirl()
    {
        if(StoryManager.isStateComplete(StoryStates.TripCable))
        {
            TheRingGirl.OnTakeMotor();
        }
    }

    void PlayTakeMotorDialgue()
    {
        // Cupboard must be assigned before Init; OpenCupboardAnim does this.
        Cupboard.PlayTakeMotorDialogue();
    }

    public void DisableRG()
    {
        TheRingGirl.gameObject.SetActive(false);
    }

    void ParentMotor()
    {
        if(!StoryManager.isStateComplete(StoryStates.FindMotor))
        {
            var theMotor = Beldetra.Common.Finder.FindId<EnglishMotorItemId>().GenericItem;
            theMotor.SetActivePivot(Beldetra.Common.Finder.FindId<MotorEngLeftHandPivotId>().transform, thePlayer.LeftUnityHand);
            theMotor.DisableAnimator();
        }
    }

    void GainMotor()
    {
        if(!StoryManager.isStateComplete(StoryStates.FindMotor))
        {
            var theMotor = Beldetra.Common.Finder.FindId<EnglishMotorItemId>().GenericItem;
            TheInventorySignals.AddGrabItem.Dispatch(theMotor);
            theMotor.ReturnItemToHolding(false);
        }
    }
}
