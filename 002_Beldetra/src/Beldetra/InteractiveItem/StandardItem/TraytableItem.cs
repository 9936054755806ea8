/*
 * A traytable that builds on SwitchOffItem. It adds an AnimatorMachine, which is ticked from
 * OnUpdate and OnLateUpdate, and a saved special state that is either Normal or Stowed. Init is
 * called from TraytableFactory.Make. It subscribes to the enter signal of the stowed animator
 * state, so reaching that state records Stowed, and then builds the machine from the item's
 * animator. OnConstruct subscribes EnterCockpit to the cockpit cinema enter signal, which puts a
 * stowed tray back into its stowed pose. SetFromSpecialSave restores the state from a saved int
 * and, when the state is Stowed, also applies the switch-off side effects.
 */
using System;
using Beldetra.Common;
using Beldetra.ItemCollector;
using Beldetra.ItemInteraction;

namespace Beldetra.InteractiveItem.StandardItem
{
    public class TraytableItem : SwitchOffItem
    {
        public AnimatorMachine TheAnimatorMachine;

        /// <summary>
        /// OnConstruct assigns a fresh handler here. Deconstruct removes every action held by
        /// whichever handler is current at that time.
        /// </summary>
        private SignalHandler _signalHandler = new SignalHandler();

        /// <summary>
        /// These signals supply both the state list for the AnimatorMachine and the stow and stowed
        /// states used by the factory and the sync group.
        /// </summary>
        public TraytableAnimatorSignals TheAnimatorSignals = new TraytableAnimatorSignals();

        [Inject]
        public PlayerItemCollectorSignals ThePlayerItemCollectorSignals { get; set; }

        [Inject]
        public CockpitCinemaSignals CockpitCinemaSignals { get; set; }
        
        [PostConstruct(4)]
        public void OnConstruct()
        {
            _signalHandler = new SignalHandler();
            _signalHandler.AddActionToSignal(EnterCockpit, CockpitCinemaSignals.OnEnter);
        }

        [Deconstruct]
        public void Deconstruct()
        {
            if (_signalHandler != null)
            {
                _signalHandler.RemoveAll();
            }
        }
        
        /// <summary>
        /// Only a tray in the Stowed state reacts. A tray in the Normal state is left as it is.
        /// </summary>
        public void EnterCockpit()
        {
            if (SpecialState == (int) TraytableItemId.SpecialStates.Stowed)
            {
                SetToStowed();
            }
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            // The machine is null until Init or ResetAnimatorMachine has run, so per-frame ticks
            // are skipped before then.
            if (TheAnimatorMachine != null)
            {
                TheAnimatorMachine.Update();
            }
        }

        public override void OnLateUpdate()
        {
            base.OnLateUpdate();

            if (TheAnimatorMachine != null)
            {
                TheAnimatorMachine.LateUpdate();
            }
        }

        /// <summary>
        /// Call this only once. Each call adds another stowed-enter action to the handler.
        /// </summary>
        public void Init()
        {
            _signalHandler.AddActionToSignal(() =>
            {
                SpecialState = (int) TraytableItemId.SpecialStates.Stowed;
            }, TheAnimatorSignals.BaseLayer_Stowed.OnEnter);

            TheAnimatorMachine = new AnimatorMachine(GetAnimator(), TheAnimatorSignals.GetStateList());
        }

        /// <summary>
        /// Rebuilds the machine without subscribing again, so the stowed-enter action added by Init
        /// is still registered only once.
        /// </summary>
        public void ResetAnimatorMachine()
        {
            TheAnimatorMachine = new AnimatorMachine(GetAnimator(), TheAnimatorSignals.GetStateList());
        }

        /// <summary>
        /// Any int that is not a defined SpecialStates value falls back to Normal. For example, 5
        /// becomes Normal (0), while 1 stays Stowed. The Stowed case reads ItemToSwitchOn without a
        /// null check, so MakePostItems must have set it before a save is applied.
        /// </summary>
        public override void SetFromSpecialSave(int saveItemState)
        {
            SpecialState = saveItemState;

            if (!Enum.IsDefined(typeof(TraytableItemId.SpecialStates), saveItemState))
            {
                SpecialState = (int) TraytableItemId.SpecialStates.Normal;
            }

            if (SpecialState == (int) TraytableItemId.SpecialStates.Stowed)
            {
                SetToStowed();
                ItemToSwitchOn.ItemCollider.enabled = true;
                ItemToSwitchOn.MouseCollider.enabled = true;

                TheInteractionWheelSignals.RemoveAllItems.Dispatch();
                ThePlayerItemCollectorSignals.RemoveDisabledItems.Dispatch();
            }
        }

        private void SetToStowed()
        {
            // Plays the stowed state on layer 0 from normalized time 0, which jumps straight into
            // the end pose without running the stow animation.
            GetAnimator().Play(TheAnimatorSignals.BaseLayer_Stowed.GetName(), 0, 0f);
            // Only the item collider is turned off here. The mouse collider keeps its current
            // setting.
            ItemCollider.enabled = false;
        }
    }
}
