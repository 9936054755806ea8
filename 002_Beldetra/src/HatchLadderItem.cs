/*
 * Ladder item whose every interaction clears its task job, queues one task that fires the
 * LadderAscend trigger pair, and starts the job.
 */
using Beldetra.InteractiveItem;

public class HatchLadderItem : InteractiveItem
{
    public HatchLadderItem()
    {
        OnInteraction = () =>
        {
            ItemTasks itemTasks = new ItemTasks(this);
            itemTasks.ClearJob();
            itemTasks.InteractTask(Ascend);

            itemTasks.StartJob();
        };
    }

    protected void OpenHatch()
    {
        FireFullAnimatorTriggerAction("HatchOpen", "OpenHatch");
    }

    protected void GetStuck()
    {
        FireFullAnimatorTriggerAction("HatchStuck", "HatchStuck");
    }

    protected void Ascend()
    {
        FireFullAnimatorTriggerAction("LadderAscend", "LadderAscend");
    }
}
