/*
 * Runs the fridge interaction. The player walks to ItemDestination; then the fridge and player
 * animators get the TriggerName trigger, sounds start and the fridge camera takes over. A
 * SignalHandler follows the player's OpenFridge_FridgeClose animator state: on entry it handles
 * the closing sounds, and on exit it restores the mouse collider and camera, then drops its
 * subscriptions. Update and LateUpdate drive an AnimatorMachine that Init or ResetAnimatorMachine
 * must create first.
 */
using System;
using Beldetra.InteractiveItem;
using Beldetra.Common;
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Story.Model;
using Beldetra.ItemCollector;
using UnityEngine;
using Beldetra.Refactored;

public class FridgeItem : InteractiveItem {
    private SignalHandler _signalHandler;

    public AnimatorMachine TheAnimatorMachine;

    public SofaACAnimatorSignals TheAnimatorSignals = new SofaACAnimatorSignals();

    public FridgeItem() {
        OnInteraction = () => {
            // Any job already held is cleared before the walk-and-interact job starts.
            TheJobManager.ClearJob();
            TheJobManager.AddJobAndStart(ThePlayerSignals.AutoMoveTask(ItemDestination)
                , ThePlayerSignals.AutoPositionTask()
                , new System.Action(() => InteractionAction()).ToOnceCoroutine());
        };
    }

    [Inject]
    public Beldetra.ItemCollector.PlayerItemCollectorSignals itemCollectorSignals { get; set; }

    void InteractionAction() {
        foreach (Animator anim in ItemAnimators) {
            // Resetting first clears any trigger still pending, so exactly one fresh trigger is
            // set.
            anim.ResetTrigger(TriggerName);
            anim.SetTrigger(TriggerName);
        }

        EnterFridge();

        // Root motion is turned on and the nav agent off, so the animation rather than the agent
        // moves the player.
        thePlayer.TheAnimatorParams.TheAnimator.applyRootMotion = true;
        thePlayer.theTestPlayer.TheNavAgentDriver.NavAgent.enabled = false;
        thePlayer.TheUnityAnimator.ResetTrigger(TriggerName);
        thePlayer.TheUnityAnimator.SetTrigger(TriggerName);

        Finder.FindId<FridgeOpenSfxId>().Sfx.Play();
        Finder.FindId<FridgeLoopSfxId>().Sfx.Play(.6f);

        Finder.FindMe<FridgeCameraView>().InteractFridge.Dispatch();

        _signalHandler = new SignalHandler();

        // Entering the close state blocks the wheel and inventory, plays the close sound, stops
        // the loop and sets the TriggerName bool false on the fridge animators.
        _signalHandler.AddActionToSignal(() => {
            TheJobManager.AddJobAndStart(new System.Action(() => {
                ThePlayerSignals.SetState.Dispatch(Beldetra.Refactored.PlayerState.BlockingInteractionWheelAndInventory);
                Finder.FindId<FridgeCloseSfxId>().Sfx.Play();
                Finder.FindId<FridgeLoopSfxId>().Sfx.Stop(.6f);
                SittingUpAction();
            }).ToOnceCoroutine());
        },
                Finder.FindMe<Beldetra.Player.Move.PlayerMoveMono>().theTestPlayer.TheAnimatorSignals.OpenFridge_FridgeClose.OnEnter);
        _signalHandler.AddActionToSignal(() =>
        {
            ExitFridge();
            Finder.FindMe<FridgeCameraView>().StopInteractFridge.Dispatch();
            // Removing all subscriptions here stops both handlers from firing on a later close;
            // the next interaction builds a new handler.
            _signalHandler.RemoveAll();
        },
                Finder.FindMe<Beldetra.Player.Move.PlayerMoveMono>().theTestPlayer.TheAnimatorSignals.OpenFridge_FridgeClose.OnExit);

    }

    void EnterFridge() {
        MouseCollider.enabled = false;
    }

    void ExitFridge() {
        MouseCollider.enabled = true;
    }

    void SittingUpAction() {
        foreach (Animator anim in ItemAnimators) {
            anim.SetBool(TriggerName, false);
        }
    }

    public void Update() {
        Debug.Log("update");
        // Needs Init or ResetAnimatorMachine to have built the machine first.
        TheAnimatorMachine.Update();
    }

    public void LateUpdate() {
        TheAnimatorMachine.LateUpdate();
    }

    public void Init(Animator animator) {
        TheAnimatorMachine = new AnimatorMachine(animator, TheAnimatorSignals.GetStateList());
    }

    public void ResetAnimatorMachine(Animator animator) {
        TheAnimatorMachine = new AnimatorMachine(animator, TheAnimatorSignals.GetStateList());
    }
}
