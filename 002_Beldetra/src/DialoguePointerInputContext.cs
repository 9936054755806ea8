/*
 * Switches pointer handling for dialogue among three states each frame, based on whether dialogue
 * is playing and whether it allows movement. Only state 2, used while dialogue plays without
 * movement, has any actions. Choice entries set or choose an option, inventory clicks try to open
 * the inventory, and every other pointer event is marked handled. Dialog signals switch priority
 * between 4 and 9, and ConstructMap starts it at 4.
 */
using Calratec;
using Calratec.Dialog;
using Calratec.InputTest;
using Assets.Beldetra.IoC;
using Calratec.InputManager;
using UnityEngine;
using UnityEngine.EventSystems;
using Beldetra.Refactored;

public class DialoguePointerInputContext : StateDrivenPointerInputContext<PointerEventArgs>
{
    [Inject]
    public IDialogueModel dialogModel { get; set; }

    [Inject]
    public DialogSignals dialogSignals { get; set; }

    [Inject]
    public DialogInputSignals inputSignals { get; set; }

    [Inject]
    public InventorySignals InventorySignals { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        // The listeners are attached after injection, so the dialogue system can raise or lower
        // this context's priority at any time.
        dialogSignals.SetDialoguePriorityToHigh.AddListener(SetPrioirtyToHigh);
        dialogSignals.SetDialoguePriorityToLow.AddListener(SetPrioirtyToLow);
    }

    /// <summary>
    /// Sets both the current and the default priority, so the value stays in place after anything
    /// that restores the default.
    /// </summary>
    private void SetPrioirtyToHigh()
    {
        int priority = 4;
        Priority = priority;
        DefaultPriority = priority;
    }

    private void SetPrioirtyToLow()
    {
        int priority = 9;
        Priority = priority;
        DefaultPriority = priority;
    }

    /// <summary>
    /// The state is chosen before base.Update, so the current frame is already handled with it. Not
    /// playing gives 0, playing with movement gives 1, and playing without movement gives 2.
    /// </summary>
    public override void Update()
    {
        if (dialogModel.IsPlaying == false)
        {
            SetState(0, false);
        }
        else
        {
            if (dialogModel.AllowMovement)
            {//this means we can move the player
                SetState(1, false);
            }
            else
            {
                SetState(2, false);
            }
        }
        base.Update();
    }

    protected override void ConstructMap()
    {
        DefaultPriority = 4;
        PointerInputHandlingState<PointerEventArgs> noDialogue = new PointerInputHandlingState<PointerEventArgs>(0);
        PointerInputHandlingState<PointerEventArgs> lineFinished = new PointerInputHandlingState<PointerEventArgs>(1);
        PointerInputHandlingState<PointerEventArgs> txtScrolling = new PointerInputHandlingState<PointerEventArgs>(2);
        // For choice entries, hovering dispatches SetSelection and a click dispatches
        // ChooseOption, each with that entry's choice number.
        txtScrolling.AddPointerAction(new PointerAction<DialogueChoiceEventArgs>
        {
            OnEnter = (DialogueChoiceEventArgs args) =>
            {
                inputSignals.SetSelection.Dispatch(args.choiceNumber);
                args.handled = true;
            },
            OnClick = (DialogueChoiceEventArgs args) =>
            {
                inputSignals.ChooseOption.Dispatch(args.choiceNumber);
                args.handled = true;
            }
        });
        // Catches every other pointer event in this state and marks it handled. A click advances
        // the line through Select.OnUp only when no choice is pending, so clicking outside the
        // choices cannot skip a choice.
        txtScrolling.SetDefaultAction(new PointerAction<PointerEventArgs>()
        {
            OnClick = (PointerEventArgs args) =>
            {
                if (dialogModel.WaitingForChoice == false)
                {
                    inputSignals.Select.OnUp.Dispatch();
                }
                args.handled = true;
            },
            OnDown = (PointerEventArgs args) =>
            {
                args.handled = true;
            },
            OnUp = (PointerEventArgs args) =>
            {
                args.handled = true;
            },
            OnEnter = (PointerEventArgs args) =>
            {
                args.handled = true;
            },
            OnLeave = (PointerEventArgs args) =>
            {
                args.handled = true;
            },
            OnOver = (PointerEventArgs args) =>
            {
                args.handled = true;
            }
        });
        txtScrolling.AddPointerAction(new PointerAction<InventoryPointerEventArgs>
        {
            OnClick = (InventoryPointerEventArgs args) =>
            {
                InventorySignals.TryToOpen.Dispatch();
                args.handled = true;
            }
        });

        AddState(noDialogue);
        AddState(lineFinished);
        AddState(txtScrolling);
        // Starts in the no-dialogue state. Update then re-selects the state every frame.
        SetState(0, false);
    }

}
