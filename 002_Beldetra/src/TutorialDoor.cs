/*
 * A door that plays a tutorial version of the opening until the LeaveCockpit story state is
 * complete. During that time it fires "DoorTutorial" and, when that animation state exits, plays
 * the item's interact dialogue. After that it behaves as a plain DoorItem.
 */
using Beldetra.Story;

public class TutorialDoor : DoorItem
{
    public TutorialDoor()
    {

    }

    public string FinalTriggerName
    {
        get
        {
            if (!StoryManager.isStateComplete(StoryStates.LeaveCockpit))
            {
                return "DoorTutorial";
            }

            return TriggerName;

        }
    }

    public override void InteractionAction()
    {
        if (!StoryManager.isStateComplete(StoryStates.LeaveCockpit))
        {
            // This overwrite lasts only for this crossing. The job's final FindClosestDestination
            // restores the side's trigger.
            TriggerName = FinalTriggerName;
        }

        base.InteractionAction();

        if (!StoryManager.isStateComplete(StoryStates.LeaveCockpit))
        {
            // Queued after the base interaction, so the dialogue waits for the tutorial door
            // animation to exit.
            new ItemTasks(this)
                .ClearJob()
                .SignalCallback(thePlayer.theTestPlayer.TheAnimatorSignals.OpenDoor_DoorTutorial.OnExit, TutorialInteract)
                .StartJob();
        }
    }

    private void TutorialInteract()
    {
        if (Dialogue != null)
        {
            Dialogue.PlayInteract();
        }
    }
}
