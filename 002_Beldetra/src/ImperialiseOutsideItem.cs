/*
 * Outside view of the ship, which runs its own animator state machine and handles the player
 * boarding. Init builds that machine and makes leaving the open state reset and then set the
 * player's ship-exit parameter. StartEnterShip disables the player's nav agent and passes the
 * count of earlier exits to the dialogue. It then records one more exit in SpecialState, starts
 * the level load and the dialogue, and hands Aled to the boarding control. The enter trigger fires
 * only after a dialogue finishes complete. The id drives OnUpdate and OnLateUpdate each frame.
 */
using Calratec;
using Calratec.DialogueTrees;
using Calratec.Extensions;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using strange.extensions.injector.api;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ImperialiseOutsideItem : InteractiveItem
{
    public AnimatorMachine TheAnimatorMachine;
    private SignalHandler signalHandler;

    public ImperialiseOutsideACAnimatorSignals TheAnimatorSignals = new ImperialiseOutsideACAnimatorSignals();
    public ImperialiseOutsideACAnimatorParams TheParams = new ImperialiseOutsideACAnimatorParams();

    [Inject]
    public AledOutsideItem Aled { get; set; }

    [Inject]
    public Calratec.Dialog.DialogSignals DialogueSignals { get; set; }

    [Inject]
    public Beldetra.Player.Move.IPlayerMoveMono Player { get; set; }

    [Inject]
    public ISceneLoader SceneLoader { get; set; }

    [Inject]
    public GameSessionController TheSessionController { get; set; }

    [Inject]
    public AledStateController StateController { get; set; }

    public Transform ExitAirlockDestination;

    public void Init()
    {
        // The machine stays null until Init runs, which is why the update methods check it.
        TheAnimatorMachine = new AnimatorMachine(GetAnimator(), TheAnimatorSignals.GetStateList());

        signalHandler = new SignalHandler();
       
        signalHandler.AddActionToSignal(() => { thePlayer.TheAnimatorParams.ResetShipExit();
                                                thePlayer.TheAnimatorParams.SetShipExit();
                                              },
                                       TheAnimatorSignals.BaseLayer_Open.OnExit);


    }

    public override void SetFromSpecialSave(int saveItemState)
    {
        // Restores the flags only, including the exit counter; no visual state is rebuilt here.
        SpecialState = saveItemState;
    }

    public void SetForSceneStart()
    {

        if (SceneManager.GetActiveScene().name == Levels.OutsideImperialise.ToDescription())
        {

        }
    }

    /// <summary>
    /// Sets the landing parameter and open flag, then hides Aled's and the player's objects.
    /// </summary>
    public void PlayLanding()
    {
        TheParams.SetLanding();
        TheParams.Open = true;
        Aled.TheId.gameObject.SetActive(false);
        thePlayer.GetPlayerTransformObject().TheTransform.gameObject.SetActive(false);
    }

    public EnterShipToOutsideAE theEnterShipAe;
    public void StartEnterShip()
    {
        thePlayer.theTestPlayer.TheNavAgentDriver.NavAgent.enabled = false;

        // Read before AddOneToExits, so the dialogue sees the count before this entry; on the
        // first boarding it gets 0.
        int numberOfExits = GetNumberOfExits();
        Dialogue.InteractTree.LocalBlackboard.SetValue("Exits", numberOfExits);

        AddOneToExits();

        // The DialogFinished listener is registered here, before the dialogue starts playing, so
        // its end is not missed.
        EnterShipOnDialogueFinished();
        Dialogue.InteractTree.Play();

        thePlayer.theTestPlayer.aniParams.TheAnimator.applyRootMotion = true;

        StartPlayerEnterShipAledAsc();
    }

    /// <summary>
    /// The specified control is assigned and initialised before the state controller switches to
    /// it.
    /// </summary>
    private void StartPlayerEnterShipAledAsc()
    {
        TheAledMoverId.TheSpecifiedControl = ThePlayerEntersShipAsc;

        ThePlayerEntersShipAsc.Init();

        StateController.ToSpecificControl();
    }

    [Inject]
    public PlayerEntersShipAsc ThePlayerEntersShipAsc { get; set; }

    [Inject]
    public AledMoverId TheAledMoverId { get; set; }

    /// <summary>
    /// ExitOne and ExitTwo form a two-bit counter worth 1 and 2, giving a range of 0 to 3. For
    /// example, with both flags set it returns 3.
    /// </summary>
    private int GetNumberOfExits()
    {
        int exits = 0;

        if (((ImperialiseOutsideItemId.SpecialStates)SpecialState).HasFlag(ImperialiseOutsideItemId.SpecialStates.ExitOne))
        {
            exits++;
        }

        if (((ImperialiseOutsideItemId.SpecialStates)SpecialState).HasFlag(ImperialiseOutsideItemId.SpecialStates.ExitTwo))
        {
            exits += 2;
        }

        return exits;
    }

    /// <summary>
    /// Increments the counter, clamped at 3, and writes both bits back while leaving other flags
    /// untouched. For example, 1 becomes 2: 2 &gt; 1 sets ExitTwo and 2 % 2 == 0 clears ExitOne. A
    /// counter of 3 stays at 3.
    /// </summary>
    private void AddOneToExits()
    {
        int numberOfExits = Mathf.Clamp(GetNumberOfExits() + 1, 0, 3);

        if (numberOfExits > 1)
        {
            SpecialState |= (int)ImperialiseOutsideItemId.SpecialStates.ExitTwo;
        }
        else
        {
            SpecialState &= ~(int)ImperialiseOutsideItemId.SpecialStates.ExitTwo;
        }

        if (numberOfExits % 2 == 1)
        {
            SpecialState |= (int)ImperialiseOutsideItemId.SpecialStates.ExitOne;
        }
        else
        {
            SpecialState &= ~(int)ImperialiseOutsideItemId.SpecialStates.ExitOne;
        }
    }

    /// <summary>
    /// Prepares the session for InsideImperialise and loads it with WaitForActivateCommand set, so
    /// activation is left to a later command. Meanwhile the player's head is pointed at Aled.
    /// </summary>
    public void EnterShipOnDialogueFinished()
    {
        TheSessionController.PrepForLevelChange(Levels.InsideImperialise, PlayerLevelState.EnterImperialise);

        SceneLoader.Load(new LoadingOptions(Levels.InsideImperialise)
        {
            FadeOutWhenLoading = false,
            FadeOutWhenActivating = true,
            ShowLoadingText = false,
            WaitForActivateCommand = true,
            ConfirmActivation = false
        });


        Player.theTestPlayer.ThePlayerHeadMove.SetOverrideTarget(Aled.ItemTransform);
        DialogueSignals.DialogFinished.AddListener(EnterShip);
    }

    /// <summary>
    /// A dialogue that ends incomplete leaves the listener and head override in place. A complete
    /// one removes them and fires the ShipEnter trigger pair.
    /// </summary>
    private void EnterShip(Calratec.Dialog.DialogueEndData data)
    {
        if (data.complete)
        {
            DialogueSignals.DialogFinished.RemoveListener(EnterShip);
            Player.theTestPlayer.ThePlayerHeadMove.RemoveOverrideTarget();
            FireFullAnimatorTriggerAction(TriggerName, TriggerName);
        }
    }
    public void StopAudio()
    {
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        if (TheAnimatorMachine != null)
        {
            TheAnimatorMachine.Update();
        }
    }

    public override void OnLateUpdate()
    {
        base.OnLateUpdate();

        if (TheAnimatorMachine != null)
        {
            TheAnimatorMachine.LateUpdate();
        }
    }

    protected void TalkAnimatorLauncher()
    {
        FireFullAnimatorTriggerAction(string.Empty, string.Empty);
    }
}
