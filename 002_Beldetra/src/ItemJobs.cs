/*
 * ItemJobs wraps ItemTasks. InteractJob clears the item's job manager, queues optional
 * auto-positioning plus the action, and starts the job. UseOnItem fires one trigger name on both
 * the player and the target.
 */
using System;
using Beldetra.Common;
using Beldetra.InteractiveItem;

public class ItemJobs
{
    private readonly ItemTasks _itemTasks;

    public ItemJobs(StandardItem item)
    {
        _itemTasks = new ItemTasks(item);
    }

    public void UseOnItem(GrabbableItem item, StandardItem itemToUseOn, string triggerName)
    {
        itemToUseOn.FireFullAnimatorTriggerAction(triggerName, triggerName);
    }

    public void InteractJob(Action action, bool withAutoPosition = true)
    {
        _itemTasks.ClearJob()
            .InteractTask(action, withAutoPosition)
            .StartJob();
    }

}
