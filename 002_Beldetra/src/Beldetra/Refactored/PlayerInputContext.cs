/*
 * Maps controller buttons and stick axes to game signals for each player state, with one input
 * state per activity (normal walking, cockpit, sofa, treadmill, bicycle, claw machine, map view
 * and others). ConstructMap subscribes to PlayerSignals.SetState, builds every state and registers
 * it with AddState, then starts in PlayerState.Normal. Later state changes arrive only through
 * that signal and are forwarded to the base SetState. Most states add the same pair of actions:
 * input 2 tries to open the inventory and inputs 8 and 9 request a quick inventory swap. Several
 * states also add actions with no handlers set.
 */
using Assets.Beldetra.IoC;
using Calratec;
using Calratec.InputManager;
using Calratec.InputTest;
using UnityEngine;

namespace Beldetra.Refactored
{
    public class PlayerInputContext : StateDrivenInputContext
    {
        [Inject]
        public PlayerStateMachine StateMachine { get; set; }
        [Inject]
        public PlayerSignals ThePlayerSignals { get; set; }
        [Inject]
        public InventorySignals InventorySignals { get; set; }
        [Inject]
        public ClawMachineSignals TheClawMachineSignals { get; set; }
        [Inject]
        public BicycleSignals TheBicycleSignals { get; set; }
        [Inject]
        public TreadmillSignals TheTreadmillSignals { get; set; }
        [Inject]
        public InteractionWheelSignals WheelSignals { get; set; }

        private bool rightAuxPressed = false;
        private bool leftAuxPressed = false;

        [PostConstruct]
        public void OnRegister()
        {
        }

        protected override void ConstructMap()
        {
            // The priority is set before any state is built, so the states are created while this
            // value is in place.
            DefaultPriority = 10;
            // Subscribing comes first, so SetState dispatches after construction switch the active
            // input state. The final SetState call below then picks the starting state once every
            // state exists.
            ThePlayerSignals.SetState.AddListener(SetState);
            InNormalState();
            InTreadmillState();
            InParkGateState();
            InTubemanState();
            InCockpitState();
            InBlockingInteractionWheelAndInventory();
            InAutoPosition();
            InMapState();
            InSofaState();
            InSupplyCrate();
            InFridgeState();
            InClawMachineState();
            InBicycleState();
            InTripState();
            // The same builder runs twice with different ids, which gives two states with
            // identical bindings.
            InRockState(19);
            InRockState(20);
            SetState(PlayerState.Normal);
        }

        /// <summary>
        /// Uses the one-argument constructor, as the normal and cockpit states do. Only input 1 is
        /// bound, and it exits the sofa on release.
        /// </summary>
        private void InSofaState()
        {
            InputHandlingState sofa = new InputHandlingState(5);
            ButtonAction leave = new ButtonAction
            {
                OnUp = () => { ThePlayerSignals.ExitSofa.Dispatch(); }
            };
            sofa.AddButtonAction(1, leave);
            AddState(sofa);
        }

        /// <summary>
        /// The state id comes from the caller, so one layout can be registered under several ids.
        /// The layout has inventory open on 2, quick swap on 8 and 9, quick examine on 3 and exit
        /// on 1.
        /// </summary>
        private void InRockState(int state)
        {
            InputHandlingState rock = new InputHandlingState(state);
            // Opening the inventory fires on press, while examine and leave below fire on release.
            var InventoryOpener = new ButtonAction();
            InventoryOpener.OnDown += () =>
            InventorySignals.TryToOpen.Dispatch();

            var QuickInventorySwap = new ButtonAction();
            QuickInventorySwap.OnDown += () => InventorySignals.TryToQuickSwap.Dispatch();
            rock.AddButtonAction(8, QuickInventorySwap);
            // A single ButtonAction instance is shared by both inputs, so pressing either one
            // dispatches the same TryToQuickSwap signal.
            rock.AddButtonAction(9, QuickInventorySwap);

            rock.AddButtonAction(2, InventoryOpener);
            var examine = new ButtonAction()
            {
                OnUp = () =>
            {
                // QuickExamineButtonPress is dispatched before QuickExamine on every release, so
                // listeners of the first signal run before the examine request is sent.
                WheelSignals.QuickExamineButtonPress.Dispatch();
                WheelSignals.QuickExamine.Dispatch();
            }
            };
            rock.AddButtonAction(3, examine);

            var leave = new ButtonAction()
            {
                OnUp = () => ThePlayerSignals.ExitRock.Dispatch()
            };

            rock.AddButtonAction(1, leave);

            AddState(rock);
        }

        /// <summary>
        /// Passes button and stick input straight through to treadmill signals through AddAction,
        /// then adds the common inventory actions and an exit on input 1.
        /// </summary>
        private void InTreadmillState()
        {
            ButtonAction InventoryOpener = new ButtonAction();
            InventoryOpener.OnDown += () =>
            {
                InventorySignals.TryToOpen.Dispatch();
            };
            ButtonAction quickSwap = new ButtonAction();
            quickSwap.OnDown += () => InventorySignals.TryToQuickSwap.Dispatch();

            InputHandlingState treadmill = new InputHandlingState(6, 5);
            // AddAction binds a signal to a named ButtonGameInputs or TwoAxisGameInputs entry,
            // unlike AddButtonAction, which takes an index and a ButtonAction.
            treadmill.AddAction(TheTreadmillSignals.Examine,
                ButtonGameInputs.Examine);
            treadmill.AddAction(TheTreadmillSignals.Select,
                ButtonGameInputs.Select);
            treadmill.AddAction(TheTreadmillSignals.LeftAuxilliary,
                ButtonGameInputs.LeftAuxiliary);
            treadmill.AddAction(TheTreadmillSignals.RightAuxilliary,
                ButtonGameInputs.RightAuxiliary);
            treadmill.AddAction(TheTreadmillSignals.Move,
                 TwoAxisGameInputs.Move);
            treadmill.AddButtonAction(2, InventoryOpener);

            treadmill.AddButtonAction(8, quickSwap);
            treadmill.AddButtonAction(9, quickSwap);

            var leave = new ButtonAction()
            {
                OnUp = () => TheTreadmillSignals.Exit.Dispatch()
            };

            // Exit fires on release rather than on press, the same as the leave actions in the
            // other states.
            treadmill.AddButtonAction(1, leave);

            AddState(treadmill);
        }

        /// <summary>
        /// The park gate state gives inputs 3, 1, 0, 4 and 5 and two-axis input 0 actions with no
        /// handlers. Only the inventory opener and quick swap dispatch anything here.
        /// </summary>
        private void InParkGateState()
        {
            ButtonAction InventoryOpener = new ButtonAction();
            InventoryOpener.OnDown += () =>
            {
                InventorySignals.TryToOpen.Dispatch();
            };
            ButtonAction quickSwap = new ButtonAction();
            quickSwap.OnDown += () => InventorySignals.TryToQuickSwap.Dispatch();

            // Uses the two-argument constructor. The second value is 5 in every state built that
            // way in this class.
            InputHandlingState parkGate = new InputHandlingState(16, 5);
            parkGate.AddButtonAction(3, new ButtonAction());
            parkGate.AddButtonAction(1, new ButtonAction());
            parkGate.AddButtonAction(0, new ButtonAction());
            parkGate.AddButtonAction(4, new ButtonAction());
            parkGate.AddButtonAction(5, new ButtonAction());
            parkGate.AddTwoAxisAction(0, new TwoAxisAction());

            parkGate.AddButtonAction(2, InventoryOpener);

            parkGate.AddButtonAction(8, quickSwap);
            parkGate.AddButtonAction(9, quickSwap);
            AddState(parkGate);
        }

        /// <summary>
        /// Builds the same bindings as the park gate state under id 18. The local is still named
        /// parkGate, but the state it registers is separate.
        /// </summary>
        private void InSupplyCrate()
        {
            ButtonAction InventoryOpener = new ButtonAction();
            InventoryOpener.OnDown += () =>
            {
                InventorySignals.TryToOpen.Dispatch();
            };
            ButtonAction quickSwap = new ButtonAction();
            quickSwap.OnDown += () => InventorySignals.TryToQuickSwap.Dispatch();

            InputHandlingState parkGate = new InputHandlingState(18, 5);
            parkGate.AddButtonAction(3, new ButtonAction());
            parkGate.AddButtonAction(1, new ButtonAction());
            parkGate.AddButtonAction(0, new ButtonAction());
            parkGate.AddButtonAction(4, new ButtonAction());
            parkGate.AddButtonAction(5, new ButtonAction());
            parkGate.AddTwoAxisAction(0, new TwoAxisAction());

            parkGate.AddButtonAction(2, InventoryOpener);

            parkGate.AddButtonAction(8, quickSwap);
            parkGate.AddButtonAction(9, quickSwap);
            AddState(parkGate);
        }

        /// <summary>
        /// Uses the same layout as the rock state under id 17. The only difference is that input 1
        /// dispatches ExitTube.
        /// </summary>
        private void InTubemanState()
        {
            InputHandlingState open = new InputHandlingState(17, 5);

            ButtonAction InventoryOpener = new ButtonAction();
            InventoryOpener.OnDown += () =>
            InventorySignals.TryToOpen.Dispatch();

            ButtonAction quickSwap = new ButtonAction();
            quickSwap.OnDown += () => InventorySignals.TryToQuickSwap.Dispatch();
            open.AddButtonAction(8, quickSwap);
            open.AddButtonAction(9, quickSwap);

            open.AddButtonAction(2, InventoryOpener);

            ButtonAction examine = new ButtonAction
            {
                OnUp = () =>
                {
                    WheelSignals.QuickExamineButtonPress.Dispatch();
                    WheelSignals.QuickExamine.Dispatch();
                }
            };
            open.AddButtonAction(3, examine);

            ButtonAction leave = new ButtonAction
            {
                OnUp = () => { ThePlayerSignals.ExitTube.Dispatch(); }
            };
            open.AddButtonAction(1, leave);
            AddState(open);
        }

        /// <summary>
        /// Claw machine input goes through AddAction to claw machine signals, including Cancel.
        /// Unlike most states, quick swap is bound only to input 8, not 9.
        /// </summary>
        private void InClawMachineState()
        {
            InputHandlingState clawMachine = new InputHandlingState(9, 5);

            clawMachine.AddAction(TheClawMachineSignals.Cancel,
                ButtonGameInputs.Cancel);
            clawMachine.AddAction(TheClawMachineSignals.Examine,
                ButtonGameInputs.Examine);
            clawMachine.AddAction(TheClawMachineSignals.Select,
                ButtonGameInputs.Select);
            clawMachine.AddAction(TheClawMachineSignals.LeftAuxilliary,
                ButtonGameInputs.LeftAuxiliary);
            clawMachine.AddAction(TheClawMachineSignals.RightAuxilliary,
                ButtonGameInputs.RightAuxiliary);
            clawMachine.AddAction(TheClawMachineSignals.Move,
                TwoAxisGameInputs.Move);

            ButtonAction InventoryOpener = new ButtonAction();
            InventoryOpener.OnDown += () =>
            {
                InventorySignals.TryToOpen.Dispatch();
            };

            ButtonAction quickSwap = new ButtonAction();
            quickSwap.OnDown += () => InventorySignals.TryToQuickSwap.Dispatch();
            clawMachine.AddButtonAction(8, quickSwap);
            clawMachine.AddButtonAction(2, InventoryOpener);

            AddState(clawMachine);
        }

        /// <summary>
        /// Mirrors the claw machine layout with bicycle signals, including Cancel. Quick swap is
        /// again bound only to input 8.
        /// </summary>
        private void InBicycleState()
        {
            InputHandlingState bicycle = new InputHandlingState(10, 5);
            bicycle.AddAction(TheBicycleSignals.Examine,
                ButtonGameInputs.Examine);
            bicycle.AddAction(TheBicycleSignals.Select,
                ButtonGameInputs.Select);
            bicycle.AddAction(TheBicycleSignals.LeftAuxilliary,
                ButtonGameInputs.LeftAuxiliary);
            bicycle.AddAction(TheBicycleSignals.RightAuxilliary,
                ButtonGameInputs.RightAuxiliary);
            bicycle.AddAction(TheBicycleSignals.Move,
                TwoAxisGameInputs.Move);
            bicycle.AddAction(TheBicycleSignals.Cancel,
                ButtonGameInputs.Cancel);

            ButtonAction InventoryOpener = new ButtonAction();
            InventoryOpener.OnDown += () =>
            {
                InventorySignals.TryToOpen.Dispatch();
            };

            ButtonAction quickSwap = new ButtonAction();
            quickSwap.OnDown += () => InventorySignals.TryToQuickSwap.Dispatch();
            bicycle.AddButtonAction(8, quickSwap);
            bicycle.AddButtonAction(2, InventoryOpener);

            AddState(bicycle);
        }

        /// <summary>
        /// Trip state: buttons 3, 0, 1, 4, 5 and 7 and two-axis inputs 1 and 2 get actions with no
        /// handlers set. Two-axis input 0 forwards the held axis through MoveTrip.
        /// </summary>
        private void InTripState()
        {
            InputHandlingState trip = new InputHandlingState(11, 5);
            trip.AddButtonAction(3, new ButtonAction());
            trip.AddButtonAction(0, new ButtonAction());
            trip.AddButtonAction(1, new ButtonAction());
            trip.AddButtonAction(4, new ButtonAction());
            trip.AddButtonAction(5, new ButtonAction());
            trip.AddButtonAction(7, new ButtonAction());

            TwoAxisAction moveTrip = new TwoAxisAction()
            {
                OnStay = (ITwoAxisControl axis) => { ThePlayerSignals.MoveTrip.Dispatch(axis); }
            };
            trip.AddTwoAxisAction(0, moveTrip);
            trip.AddTwoAxisAction(2, new TwoAxisAction());
            trip.AddTwoAxisAction(1, new TwoAxisAction());

            ButtonAction InventoryOpener = new ButtonAction();
            InventoryOpener.OnDown += () =>
            InventorySignals.TryToOpen.Dispatch();

            ButtonAction quickSwap = new ButtonAction();
            quickSwap.OnDown += () => InventorySignals.TryToQuickSwap.Dispatch();

            trip.AddButtonAction(8, quickSwap);
            trip.AddButtonAction(9, quickSwap);
            trip.AddButtonAction(2, InventoryOpener );

            AddState(trip);
        }

        /// <summary>
        /// The fridge state adds the common inventory actions and an exit on input 1 that
        /// dispatches ExitFridge.
        /// </summary>
        private void InFridgeState()
        {
            InputHandlingState fridge = new InputHandlingState(7, 5);

            ButtonAction InventoryOpener = new ButtonAction();
            InventoryOpener.OnDown += () =>
            InventorySignals.TryToOpen.Dispatch();

            ButtonAction quickSwap = new ButtonAction();
            quickSwap.OnDown += () => InventorySignals.TryToQuickSwap.Dispatch();
            fridge.AddButtonAction(2, InventoryOpener);
            fridge.AddButtonAction(8, quickSwap);
            fridge.AddButtonAction(9, quickSwap);

            var leave = new ButtonAction()
            {
                OnUp = () =>
                {
                    ThePlayerSignals.ExitFridge.Dispatch();
                }
            };
            fridge.AddButtonAction(1, leave);

            AddState(fridge);
        }

        /// <summary>
        /// Listener for PlayerSignals.SetState. It casts the enum to int, so each PlayerState value
        /// selects the input state built with that same number, and it passes false as the base
        /// SetState's second argument.
        /// </summary>
        private void SetState(PlayerState playerState)
        {
            SetState((int)playerState, false);
        }

        /// <summary>
        /// Map view binds quick examine on 3, exit on 1 and the inventory actions. Button 0 and
        /// two-axis input 0 are given actions that dispatch nothing.
        /// </summary>
        private void InMapState()
        {
            InputHandlingState mapView = new InputHandlingState(4, 5);

            ButtonAction InventoryOpener = new ButtonAction();
            InventoryOpener.OnDown += () =>
            InventorySignals.TryToOpen.Dispatch();

            ButtonAction quickSwap = new ButtonAction();
            quickSwap.OnDown += () => InventorySignals.TryToQuickSwap.Dispatch();
            mapView.AddButtonAction(8, quickSwap);
            mapView.AddButtonAction(9, quickSwap);

            mapView.AddButtonAction(2, InventoryOpener);

            mapView.AddButtonAction(0, new ButtonAction());

            // Only OnInputStopped is set, and it is an empty lambda, so stick input produces no
            // signal in this state.
            TwoAxisAction move = new TwoAxisAction()
            {
                OnInputStopped = () => { }
            };
            mapView.AddTwoAxisAction(0, move);

            ButtonAction leave = new ButtonAction()
            {
                OnUp = () => { ThePlayerSignals.ExitMapView.Dispatch(); }
            };
            mapView.AddButtonAction(1, leave);

            ButtonAction examine = new ButtonAction()
            {
                OnUp = () =>
                {
                    WheelSignals.QuickExamineButtonPress.Dispatch();
                    WheelSignals.QuickExamine.Dispatch();
                }
            };

            mapView.AddButtonAction(3, examine);

            AddState(mapView);
        }

        /// <summary>
        /// Builds two states, ids 3 and 8, that share the same quickSwap, InventoryOpener and move
        /// instances. autoWalk is registered first, then determining receives the identical set of
        /// bindings.
        /// </summary>
        private void InAutoPosition()
        {
            InputHandlingState determining = new InputHandlingState(3, 5);
            InputHandlingState autoWalk = new InputHandlingState(8, 5);
            ButtonAction InventoryOpener = new ButtonAction();
            InventoryOpener.OnDown += () =>
            InventorySignals.TryToOpen.Dispatch();

            ButtonAction quickSwap = new ButtonAction();
            quickSwap.OnDown += () => InventorySignals.TryToQuickSwap.Dispatch();
            autoWalk.AddButtonAction(8, quickSwap);
            autoWalk.AddButtonAction(9, quickSwap);

            autoWalk.AddButtonAction(2, InventoryOpener);
            autoWalk.AddButtonAction(0, new ButtonAction());

            // This one TwoAxisAction object is added to both states, so any change to it affects
            // both.
            TwoAxisAction move = new TwoAxisAction()
            {
                OnInputStopped = () => { }
            };
            autoWalk.AddTwoAxisAction(0, move);

            autoWalk.AddButtonAction(7, new ButtonAction());
            AddState(autoWalk);

            determining.AddButtonAction(8, quickSwap);
            determining.AddButtonAction(9, quickSwap);

            determining.AddButtonAction(2, InventoryOpener);
            determining.AddButtonAction(0, new ButtonAction());

            determining.AddTwoAxisAction(0, move);

            determining.AddButtonAction(7, new ButtonAction());
            AddState(determining);
        }

        /// <summary>
        /// State 2 adds the common inventory actions. It gives buttons 0, 3 and 7 and two-axis
        /// input 0 actions with no handlers set.
        /// </summary>
        private void InBlockingInteractionWheelAndInventory()
        {
            InputHandlingState noInteraction = new InputHandlingState(2, 5);

            ButtonAction InventoryOpener = new ButtonAction();
            InventoryOpener.OnDown += () =>
            InventorySignals.TryToOpen.Dispatch();

            ButtonAction quickSwap = new ButtonAction();
            quickSwap.OnDown += () => InventorySignals.TryToQuickSwap.Dispatch();
            noInteraction.AddButtonAction(8, quickSwap);
            noInteraction.AddButtonAction(9, quickSwap);

            noInteraction.AddButtonAction(2, InventoryOpener);
            noInteraction.AddButtonAction(0, new ButtonAction());
            noInteraction.AddButtonAction(3, new ButtonAction());
            noInteraction.AddTwoAxisAction(0, new TwoAxisAction());
            noInteraction.AddButtonAction(7, new ButtonAction());

            AddState(noInteraction);
        }

        /// <summary>
        /// The normal state is the only one that drives walking and running. Holding the stick
        /// sends Move with the axis each frame it stays, and releasing it or stopping input sends
        /// SlowSpeedDown.
        /// </summary>
        private void InNormalState()
        {
            InputHandlingState normalState = new InputHandlingState(0);
            TwoAxisAction move = new TwoAxisAction()
            {
                OnStay = (ITwoAxisControl axis) => { ThePlayerSignals.Move.Dispatch(axis); },
                OnRelease = () => ThePlayerSignals.SlowSpeedDown.Dispatch(),
                OnInputStopped = () => ThePlayerSignals.SlowSpeedDown.Dispatch()
            };
            normalState.AddTwoAxisAction(0, move);

            // Run sends RunIncrease on the first press and again on every held frame. It sends
            // RunDecrease when the button is released, when input stops, or when there is no
            // input, so speed winds down whichever way holding ends.
            ButtonAction run = new ButtonAction()
            {
                OnDown = () => { ThePlayerSignals.RunIncrease.Dispatch(); },
                OnStay = () => { ThePlayerSignals.RunIncrease.Dispatch(); },
                OnUp = () => { ThePlayerSignals.RunDecrease.Dispatch(); },
                OnInputStopped = () => { ThePlayerSignals.RunDecrease.Dispatch(); },
                OnNoInput = () => { ThePlayerSignals.RunDecrease.Dispatch(); }
            };
            normalState.AddButtonAction(7, run);

            AddState(normalState);
        }

        /// <summary>
        /// The cockpit state uses the one-argument constructor and binds only input 1, which leaves
        /// the chair on release.
        /// </summary>
        private void InCockpitState()
        {
            InputHandlingState cockpitState = new InputHandlingState(1);
            ButtonAction leave = new ButtonAction
            {
                OnUp = () => { ThePlayerSignals.ExitChair.Dispatch(); }
            };
            cockpitState.AddButtonAction(1, leave);

            AddState(cockpitState);
        }

        /// <summary>
        /// Adds no behaviour beyond the base update.
        /// </summary>
        public override void Update()
        {
            base.Update();

        }
    }
}
