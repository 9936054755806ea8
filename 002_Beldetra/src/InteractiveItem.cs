/*
 * Base for items whose use pairs an animator trigger with dialogue. The constructor's
 * OnInteraction clears any pending job, queues an interaction with animatorLauncher and Dialogue,
 * and then starts it. Subclasses override animatorLauncher or replace OnInteraction.
 */
using Beldetra.InteractiveItem;

public class InteractiveItem : StandardItem
{
    public InteractiveItem()
    {
        OnInteraction = () =>
        {
            new ItemTasks (this)
                .ClearJob ()
                .InteractTaskWithDialogue (animatorLauncher, Dialogue, true)
                .StartJob ();
        };
    }

    protected virtual void animatorLauncher()
    {
        FireFullAnimatorTriggerAction (TriggerName, TriggerName);
    }

    protected void dialoguePlayInteract()
    {
        if (Dialogue != null)
        {
            Dialogue.PlayInteract ();
        }
    }
}
