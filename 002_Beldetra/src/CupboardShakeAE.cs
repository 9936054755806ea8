/*
 * Sets up timed events for the player's cupboard interaction state. At the start the cupboard
 * sound plays and the batteries drop; at 0.4 the cupboard's dialogue plays. CupboardFactory
 * assigns Cupboard and calls Init.
 */
using Beldetra.Player.Move;
using UnityEngine;

public class CupboardShakeAE : Beldetra.Common.AnimationEventHandler
{
    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }
    [Inject]
    public BatteriesItem Batteries {get;set;}

    public CupboardItem Cupboard;

    public override void Init()
    {
        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_Cupboard);
        SetAnimator(thePlayer.TheUnityAnimator);
        SetLayer(0);

        Add(0f, PlaySFX);
        Add(0f, DropBatteries);
        Add(0.4f, Dialogue);

        SetType(EventType.Continous);
        InitPost();
    }

    void PlaySFX()
    {
        Beldetra.Common.Finder.FindId<OpenCupboardSfx>().Sfx.Play();
    }

    void DropBatteries()
    {
        // The batteries drop only while their SpecialState is still 0.
        if(Batteries.SpecialState == 0)
        {
            Batteries.Drop();
        }
    }

    void Dialogue()
    {
        // If the cupboard or its dialogue is missing, this step is skipped.
        if(Cupboard != null && Cupboard.Dialogue != null)
        {
            Cupboard.Dialogue.PlayInteract();
        }
    }
}
