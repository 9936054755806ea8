/*
 * Drives interaction with the dead rover. A click during the FindRock story state queues a job
 * that walks the player to ItemDestination, auto-positions them, then plays the interact dialogue
 * and blocks the interaction wheel and inventory. Outside that state, the no-rock dialogue plays
 * through the job manager instead. Init, called from the factory after loading, enables the mouse
 * collider only once EncounterFrench is complete, watches story-state exits to enable it later,
 * and hands itself to the rover animation-event handler.
 */
using Calratec.DialogueTrees;
using Beldetra.InteractiveItem;
using Beldetra.Player.UseEvent;
using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;

public class DeadRoverItem : StandardItem
{
    private SignalHandler _signalHandler;

    public DeadRoverItem()
    {
        // Wired in the constructor, before injection; the handler reads injected members only when
        // it is invoked.
        OnInteraction = InteractAction;
    }

    #region ..Inject Properties

    [Inject] public DeadRoverAE RoverAE { get; set; }
    [Inject] public StorySignals StorySignals { get; set; }

    #endregion

    /// <summary>
    /// Casts TheId, so this item must be backed by a RoverItemId, otherwise the cast throws
    /// InvalidCastException.
    /// </summary>
    private DTOwner NoRockDialogue => ((RoverItemId) TheId).DialogueNoRock;

    private void InteractAction()
    {
        if (StoryManager.isStateActive(StoryStates.FindRock))
        {
            // The job is cleared, then three steps are queued in order: move, auto-position, then
            // the arrival handler.
            TheJobManager.ClearJob();
            TheJobManager.AddToJob(ThePlayerSignals.AutoMoveTask(ItemDestination));
            TheJobManager.AddToJob(ThePlayerSignals.AutoPositionTask());
            TheJobManager.AddToJob(OnInteractDestinationReached);
            TheJobManager.StartJob();
        }
        else
        {
            InteractNoRock();
        }
    }

    private void OnInteractDestinationReached()
    {
        // Dialogue is optional, but the player state is set either way.
        if (Dialogue != null)
        {
            Dialogue.PlayInteract();
        }

        ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);
    }

    public void InteractNoRock()
    {
        TheJobManager.ClearJob();
        // Routed through the job manager like the FindRock path, so it also clears any queued job
        // first.
        TheJobManager.AddToJob(() =>
        {
            NoRockDialogue.Play();
        }
        );
        TheJobManager.StartJob();
    }

    public void OpenDoor()
    {
        GetAnimator().SetTrigger("TakeRock");
    }

    public void Init()
    {
        _signalHandler = new SignalHandler();
        // Subscribed here so a later EncounterFrench exit enables the collider; the check below
        // covers a state that is already complete.
        _signalHandler.AddActionToSignal<StoryStates>(OnStoryStateCompleted, StorySignals.OnStoryStateExit);
        
        if (StoryManager.isStateComplete(StoryStates.EncounterFrench))
        {
            MouseCollider.enabled = true;
        } 
        else
        {
            MouseCollider.enabled = false;
        }

        // Rover must be set before RoverAE.Init so the handler's OpenDoor callback has a target.
        RoverAE.Rover = this;
        RoverAE.Init();
    }

    private void OnStoryStateCompleted(StoryStates state)
    {
        // Only EncounterFrench matters; nothing in this class disables the collider again once it
        // is enabled.
        if (state == StoryStates.EncounterFrench)
        {
            MouseCollider.enabled = true;
        }
    }
}
