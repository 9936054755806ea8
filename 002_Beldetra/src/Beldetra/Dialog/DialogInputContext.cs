/*
 * Input context for dialogue with three states, chosen each frame from the dialogue model: 0 when
 * no dialogue plays, 1 when the playing dialogue allows movement, and 2 otherwise. Only state 2
 * maps any input; it routes buttons and the move stick to dialogue and inventory signals. Dialogue
 * signals switch its priority between two fixed values.
 */
using Assets.Beldetra.IoC;
using Calratec;
using Calratec.Dialog;
using Calratec.InputManager;
using Calratec.InputTest;

namespace Beldetra.Dialog
{
    public class DialogInputContext : StateDrivenInputContext
    {
        [Inject] public IDialogueModel dialogModel { get; set; }
        [Inject] public DialogSignals dialogSignals { get; set; }
        [Inject] public DialogInputSignals inputSignals { get; set; }
        [Inject] public InventorySignals InventorySignals { get; set; }

        [PostConstruct]
        public void OnConstruct()
        {
            dialogSignals.SetDialoguePriorityToHigh.AddListener(SetPrioirtyToHigh);
            dialogSignals.SetDialoguePriorityToLow.AddListener(SetPrioirtyToLow);
        }

        /// <summary>
        /// Priority and DefaultPriority are set together so they agree. The high setting uses 4 and
        /// the low setting uses 9; ConstructMap also starts at 4.
        /// </summary>
        private void SetPrioirtyToHigh()
        {
            int newPrioirty = 4;
            Priority = newPrioirty;
            DefaultPriority = newPrioirty;
        }

        private void SetPrioirtyToLow()
        {
            int newPrioirty = 9;
            Priority = newPrioirty;
            DefaultPriority = newPrioirty;
        }

        public override void Update()
        {
            // The state is chosen before base.Update so that this frame's input is handled with
            // the matching mapping.
            if (!dialogModel.IsPlaying)
                SetState(0);
            else if (dialogModel.AllowMovement)
                SetState(1);
            else
                SetState(2);
            base.Update();
        }

        protected override void ConstructMap()
        {
            DefaultPriority = 4;

            InputHandlingState inactive = new InputHandlingState(0);
            InputHandlingState movementDialog = new InputHandlingState(1);
            ButtonAction selectButton = new ButtonAction(inputSignals.Select);
            ButtonAction cancelButton = new ButtonAction(inputSignals.Cancel);
            InputHandlingState selectionDialog = new InputHandlingState(2);
            selectionDialog.AddButtonAction((int) ButtonType.Hit, selectButton);
            // BeginClick, Item, ChangeCharacter and the Direction axis are mapped in this state to
            // actions with no handlers attached.
            selectionDialog.AddButtonAction((int) ButtonType.BeginClick, new ButtonAction());
            selectionDialog.AddButtonAction((int) ButtonType.Interact, cancelButton);
            ButtonAction openInvAction = new ButtonAction();
            openInvAction.OnDown += () =>
            {
                InventorySignals.TryToOpen.Dispatch();
            };
            ButtonAction quickSwapAction = new ButtonAction();
            quickSwapAction.OnDown += () =>
            {
                InventorySignals.TryToQuickSwap.Dispatch();
            };
            // In this state the Select button dispatches the inventory's TryToOpen signal instead
            // of a dialogue signal.
            selectionDialog.AddButtonAction((int) ButtonType.Select, openInvAction);
            selectionDialog.AddButtonAction((int) ButtonType.Item, new ButtonAction());
            selectionDialog.AddButtonAction((int) ButtonType.ChangeCharacter, new ButtonAction());
            // Stick input inside the 0.4 dead zone does not reach the Move signal.
            TwoAxisAction moveAction = new TwoAxisAction(inputSignals.Move, DeadZone: .4f);
            selectionDialog.AddTwoAxisAction((int) TwoAxisType.Direction, new TwoAxisAction());
            selectionDialog.AddTwoAxisAction((int) TwoAxisType.Move, moveAction);
            AddState(inactive);
            AddState(movementDialog);
            AddState(selectionDialog);
            SetState(0);
        }
    }
}
