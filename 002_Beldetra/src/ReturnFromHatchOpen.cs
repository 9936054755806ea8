/*
 * Returns the player to the Normal state once both the hatch-open animation and its dialogue have
 * finished, in either order. Entering Ladder_HatchOpen clears both flags. Leaving that state sets
 * one flag, the FinishOpenHatchDialogue signal sets the other, and each then checks whether both
 * are done. All subscriptions are dropped before a scene change.
 */
using System;
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using strange.extensions.injector.api;

public class ReturnFromHatchOpen
{
    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    [Inject]
    public PlayerSignals ThePlayerSignals { get; set; }

    [Inject]
    public DialogueSignalNodeSignals TheDialogueSignalNodeSignals { get; set; }

    [Inject]
    public GameSignals TheGameSignals { get; set; }

    public bool _finishedAnimation;
    public bool _finishedDialogue;

    private SignalHandler _theSignalHandler;

    [PostConstruct]
    public void OnConstruct()
    {
        _theSignalHandler = new SignalHandler();

        _theSignalHandler.AddActionToSignal(StartHatchOpen, thePlayer.theTestPlayer.TheAnimatorSignals.Ladder_HatchOpen.OnEnter);
        _theSignalHandler.AddActionToSignal(FinishAnimation, thePlayer.theTestPlayer.TheAnimatorSignals.Ladder_HatchOpen.OnExit);
        _theSignalHandler.AddActionToSignal<Action>(FinishDialogue, TheDialogueSignalNodeSignals.FinishOpenHatchDialogue);

        // RemoveAll drops every subscription above, itself included, so none of these actions run
        // after the scene change signal.
        _theSignalHandler.AddActionToSignal(_theSignalHandler.RemoveAll, TheGameSignals.BeforeSceneChange);
    }

    private void StartHatchOpen()
    {
        // Both flags are reset on each entry, so finishes from an earlier opening do not count.
        _finishedAnimation = false;
        _finishedDialogue = false;
    }

    private void FinishAnimation()
    {
        _finishedAnimation = true;

        TryReturnState();
    }

    private void FinishDialogue(Action callback)
    {
        _finishedDialogue = true;

        TryReturnState();
    }

    /// <summary>
    /// For example, the animation exits first: animation is true and dialogue false, so nothing is
    /// dispatched. When the dialogue signal later arrives, both are true and Normal is dispatched.
    /// </summary>
    private void TryReturnState()
    {
        if (_finishedAnimation && _finishedDialogue)
        {
            ThePlayerSignals.SetState.Dispatch(PlayerState.Normal);
        }
    }
}
