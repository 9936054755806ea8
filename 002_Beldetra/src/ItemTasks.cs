/*
 * ItemTasks builds player jobs for one StandardItem through its TheJobManager. Each method adds
 * steps with the manager's += operator and returns this, so calls chain as ClearJob, then task
 * methods, then StartJob. The order of the calls sets the order of the steps. Steps can be
 * Actions, coroutines, signal callbacks, or the move and position tasks from PlayerSignals.
 */
using System;
using System.Collections;
using Beldetra.Common;
using Beldetra.Dialogue;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using UnityEngine;

public class ItemTasks
{
    private readonly StandardItem _item;

    public ItemTasks(StandardItem item)
    {
        _item = item;
    }

    /// <summary>
    /// When requested, auto-move and auto-position come before the action; InteractTaskWithDialogue
    /// also puts the interact line ahead of the action.
    /// </summary>
    public ItemTasks InteractTask(Action launchAnimationAction, bool shouldAutoPositon = true)
    {
        if (shouldAutoPositon)
        {
            AutoPostion();
        }

        AnimationSyncer(launchAnimationAction);

        return this;
    }

    public ItemTasks InteractTaskWithDialogue(Action launchAnimationAction, ItemDialogue dialogue,
        bool shouldAutoPositon = true)
    {
        if (shouldAutoPositon)
        {
            AutoPostion();
        }

        AnimationSyncer(launchAnimationAction, dialogue);

        return this;
    }

    /// <summary>
    /// Unlike InteractTaskWithDialogue, this queues the talk line after the action rather than
    /// before it.
    /// </summary>
    public ItemTasks TalkingTaskWithDialogue(Action launchAnimationAction, ItemDialogue dialogue,
        bool shouldAutoPositon = true)
    {
        if (shouldAutoPositon)
        {
            AutoPostion();
        }

        _item.TheJobManager += launchAnimationAction;
        if (dialogue != null)
        {
            _item.TheJobManager += () => dialogue.PlayTalk();
        }

        return this;
    }

    public ItemTasks ActionTask(Action action, bool shouldAutoPositon = false)
    {
        if (shouldAutoPositon)
        {
            AutoPostion();
        }

        _item.TheJobManager += action;

        return this;
    }

    /// <summary>
    /// Walks to ItemDestination, then auto-positions; both tasks come from the item's
    /// PlayerSignals.
    /// </summary>
    public ItemTasks AutoPostion()
    {
        _item.TheJobManager += _item.ThePlayerSignals.AutoMoveTask(_item.ItemDestination);

        _item.TheJobManager += _item.ThePlayerSignals.AutoPositionTask();

        return this;
    }

    public ItemTasks AnimationSyncer(Action launchAnimationAction)
    {
        _item.TheJobManager += launchAnimationAction;

        return this;
    }

    public ItemTasks AnimationSyncer(Action launchAnimationAction, ItemDialogue dialogue)
    {
        if (dialogue != null)
        {
            // Plays the interact line with argument 0 before the animation action; with a null
            // dialogue only the action is queued.
            _item.TheJobManager += () => dialogue.PlayInteract(0f);
        }

        _item.TheJobManager += launchAnimationAction;

        return this;
    }

    public ItemTasks ClearJob()
    {
        _item.TheJobManager.ClearJob();
        return this;
    }

    public ItemTasks StartJob()
    {
        _item.TheJobManager.StartJob();
        return this;
    }

    public ItemTasks SignalCallback(strange.extensions.signal.impl.Signal theSignal, Action action)
    {
        // Wraps the signal and the action in a SignalCallback step.
        _item.TheJobManager += new SignalCallback(theSignal, action);

        return this;
    }

    /// <summary>
    /// Queues a coroutine that yields one Unity WaitForSeconds, so the steps after it are held back
    /// by that many seconds of scaled time.
    /// </summary>
    public ItemTasks WaitForSeconds(float seconds)
    {
        _item.TheJobManager += WaitForSecondsr(seconds);
        return this;
    }

    private IEnumerator WaitForSecondsr(float seconds)
    {
        yield return new WaitForSeconds(seconds);
    }
}
