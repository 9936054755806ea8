/*
 * Decides when one NavigationCollider is shown. Camera navigation signals supply or clear the
 * current CameraNavigationData. Player, interaction wheel, dialogue and inventory changes toggle
 * flags in MouseNavState. Entering certain player states switches on item pointer arrows for
 * matching arrow positions. Every one of these inputs ends in SetViewVisiblity, which either
 * enables the view with the data's destination or disables it.
 */
using System;
using System.Linq;
using strange.extensions.mediation.impl;
using Beldetra.InteractionWheel;
using Calratec;
using Calratec.Dialog;
using Calratec.Extensions;
using Calratec.InputManager.Model;
using System.Collections.Generic;
using Beldetra.Refactored;
using Calratec.Signals;

namespace Assets.Beldetra.IoC.Cinema {
    public class ItemPointerArrowButtons {
        public SignalStateMachineState State;
        public List<Common.ArrowPosition> Positions = new List<Common.ArrowPosition>();

        public ItemPointerArrowButtons(SignalStateMachineState state, Common.ArrowPosition[] positions) {
            State = state;

            foreach (var position in positions) {
                Positions.Add(position);
            }
        }
    }

    public class NavigationColliderMediator : Mediator
    {
        [Inject]
        public NavigationCollider view { get; set; }

        [Inject]
        public Common.EnableCameraNavigation enableSignal { get; set; }

        [Inject]
        public Common.DisableCameraNavigation disableSignal { get; set; }

        [Inject]
        public IInputTypeModel InputTypeModel { get; set; }

        [Inject]
        public IWheelGameMachine WheelGameMachine { get; set; }

        [Inject]
        public DialogSignals dialogueSignals { get; set; }

        [Inject]
        public PlayerStateSignals ThePlayerStateSignals { get; set; }

        [Inject]
        public InteractionWheelSignals interactionWheelSignals { get; set; }

        MouseNavigation _mouseNavState;
        /// <summary>
        /// Filled once in OnRegister; each entry lists the arrow sides shown while its state is
        /// active.
        /// </summary>
        List<ItemPointerArrowButtons> itemPointerArrows = new List<ItemPointerArrowButtons>();
        /// <summary>
        /// Set on entering a listed state for this collider's position and cleared on leaving it.
        /// </summary>
        bool useItemPointerArrows;

        SignalHandler theSignalHandler;

        /// <summary>
        /// Every assignment, including the compound |= and &amp;= updates, refreshes the view.
        /// </summary>
        MouseNavigation MouseNavState
        {
            get { return _mouseNavState; }
            set
            {
                _mouseNavState = value;
                SetViewVisiblity();
            }
        }

        Common.CameraNavigationData _currentCamNavData;
        /// <summary>
        /// False until the first WheelStateChanged arrives, so the view stays disabled before then.
        /// </summary>
        bool _wheelStateAllowsNavArrows;

        public override void OnRegister()
        {
            theSignalHandler = new SignalHandler();
            theSignalHandler.AddActionToSignal<Common.CameraNavigationData>(Enable, enableSignal);
            theSignalHandler.AddActionToSignal(Disable, disableSignal);
            // Entering Resting or AutoMove removes the Player flag, and leaving either restores
            // it.
            theSignalHandler.AddActionToSignal(AddPlayer, ThePlayerStateSignals.Resting.OnExit);
            theSignalHandler.AddActionToSignal(RemovePlayer, ThePlayerStateSignals.Resting.OnEnter);
            theSignalHandler.AddActionToSignal(AddPlayer, ThePlayerStateSignals.AutoMove.OnExit);
            theSignalHandler.AddActionToSignal(RemovePlayer, ThePlayerStateSignals.AutoMove.OnEnter);
            // An input type change only re-evaluates visibility; the new type is read inside
            // ShowMouseNavigation.
            theSignalHandler.AddActionToSignal<InputType>((x) => SetViewVisiblity(), InputTypeModel.OnInputTypeChanged);
            theSignalHandler.AddActionToSignal<Calratec.InteractionWheelState>(InteractionWheelStateChanged, interactionWheelSignals.SetState);
            theSignalHandler.AddActionToSignal<WheelStateChangeData>(OnWheelStateChange, WheelGameMachine.WheelStateChanged);

            itemPointerArrows.Add(new ItemPointerArrowButtons(ThePlayerStateSignals.Cockpit, new Common.ArrowPosition[] { Common.ArrowPosition.Left }));
            itemPointerArrows.Add(new ItemPointerArrowButtons(ThePlayerStateSignals.Map, new Common.ArrowPosition[] { Common.ArrowPosition.Bottom, Common.ArrowPosition.Right }));
            itemPointerArrows.Add(new ItemPointerArrowButtons(ThePlayerStateSignals.SofaSitting, new Common.ArrowPosition[] { Common.ArrowPosition.Left }));
            itemPointerArrows.Add(new ItemPointerArrowButtons(ThePlayerStateSignals.Treadmill, new Common.ArrowPosition[] { Common.ArrowPosition.Left }));
            itemPointerArrows.Add(new ItemPointerArrowButtons(ThePlayerStateSignals.ClawMachine, new Common.ArrowPosition[] { Common.ArrowPosition.Left }));
			itemPointerArrows.Add(new ItemPointerArrowButtons(ThePlayerStateSignals.Bicycle, new Common.ArrowPosition[] { Common.ArrowPosition.Right }));

            itemPointerArrows.Add(new ItemPointerArrowButtons(ThePlayerStateSignals.Trip, new Common.ArrowPosition[] { Common.ArrowPosition.Bottom }));

            itemPointerArrows.Add(new ItemPointerArrowButtons(ThePlayerStateSignals.LandingZoneRock, new Common.ArrowPosition[] { Common.ArrowPosition.Bottom, Common.ArrowPosition.Left, Common.ArrowPosition.Right }));
            itemPointerArrows.Add(new ItemPointerArrowButtons(ThePlayerStateSignals.NomansLandRock, new Common.ArrowPosition[] { Common.ArrowPosition.Bottom, Common.ArrowPosition.Left, Common.ArrowPosition.Right }));
            itemPointerArrows.Add(new ItemPointerArrowButtons(ThePlayerStateSignals.TubemanCam, new Common.ArrowPosition[] { Common.ArrowPosition.Left }));
            itemPointerArrows.Add(new ItemPointerArrowButtons(ThePlayerStateSignals.Fridge, new Common.ArrowPosition[] { Common.ArrowPosition.Left }));

            // Wired after the list is complete, because the handlers look entries up by index.
            for (var i = 0; i < itemPointerArrows.Count; i++) {
                SetupItemPointer(i);
            }
        }

        /// <summary>
        /// Passing the index as a parameter gives each closure its own copy. Capturing the shared
        /// for-loop variable instead would leave every handler reading the final count and indexing
        /// past the list.
        /// </summary>
        void SetupItemPointer(int index) {
            theSignalHandler.AddActionToSignal(() =>
            {
                // Example: entering Map with this view at Right sets data (Right, null), so a
                // click sends the position rather than a destination. For other positions the data
                // is cleared, but useItemPointerArrows is left unchanged.
                if (itemPointerArrows[index].Positions.Contains(view.ArrowPosition))
                {
                    useItemPointerArrows = true;
                    _currentCamNavData = new Common.CameraNavigationData(view.ArrowPosition, null);
                }
                else
                {
                    _currentCamNavData = null;
                }

                SetViewVisiblity();
            }, itemPointerArrows[index].State.OnEnter);
            theSignalHandler.AddActionToSignal(() =>
            {
                // Leaving a state only affects colliders whose position belongs to that state.
                if (itemPointerArrows[index].Positions.Contains(view.ArrowPosition))
                {
                    useItemPointerArrows = false;
                    _currentCamNavData = null;
                    SetViewVisiblity();
                }
            }, itemPointerArrows[index].State.OnExit);
        }

        public override void OnRemove()
        {
            base.OnRemove();

            theSignalHandler.RemoveAll();
        }

        public bool ShowMouseNavigation {
            get {
                // MouseNavState is compared with ==, not HasFlag, so only the exact Show value
                // passes that branch. Item pointers bypass it but are blocked by an open wheel or
                // dialogue.
                return InputTypeModel.InputType != InputType.Keyboard
                    && (ShowItemPointers || MouseNavState == MouseNavigation.Show);
            }
        }

        public bool ShowItemPointers {
            get {
                // Only the wheel and dialogue flags block item pointers; Player and Inventory do
                // not.
                return useItemPointerArrows
                    && !MouseNavState.HasFlag(MouseNavigation.InteractionWheelOpen)
                    && !MouseNavState.HasFlag(MouseNavigation.Dialogue);
            }
        }

        void AddPlayer() {
            MouseNavState |= MouseNavigation.Player;
        }

        void RemovePlayer() {
            MouseNavState &= ~MouseNavigation.Player;
        }

        void InteractionWheelStateChanged(Calratec.InteractionWheelState state) {
            // Closed and ButtonActive count as not open; every other wheel state sets the flag.
            if (state == Calratec.InteractionWheelState.Closed || state == Calratec.InteractionWheelState.ButtonActive) {
                MouseNavState &= ~MouseNavigation.InteractionWheelOpen;
            }
            else {
                MouseNavState |= MouseNavigation.InteractionWheelOpen;
            }
        }

        void OnWheelStateChange(WheelStateChangeData data) {
            // Updated before the flags change, because each MouseNavState assignment already calls
            // SetViewVisiblity.
            _wheelStateAllowsNavArrows = !WheelGameMachine.IsLoading;

            if (WheelGameMachine.IsInDialogue) {
                MouseNavState |= MouseNavigation.Dialogue;
            }
            else {
                MouseNavState &= ~MouseNavigation.Dialogue;
            }

            if (WheelGameMachine.IsInInventory) {
                MouseNavState |= MouseNavigation.Inventory;
            }
            else {
                MouseNavState &= ~MouseNavigation.Inventory;
            }

            SetViewVisiblity();
        }

        void Enable(Common.CameraNavigationData data) {
            // Data for another arrow position is ignored, though visibility is still re-evaluated.
            if(view.ArrowPosition == data.arrowPosition) {
                _currentCamNavData = data;
            }
            SetViewVisiblity();
        }

        void Disable() {
            // Clears the data whatever its position, which hides the view.
            _currentCamNavData = null;
            SetViewVisiblity();
        }

        void SetViewVisiblity() {
            // All three conditions must hold. On enable, the view receives the destination, which
            // is null for item pointer data.
            if (ShowMouseNavigation && _currentCamNavData != null && _wheelStateAllowsNavArrows) {
                view.WalkDestination = _currentCamNavData.destination;
                view.Enable();
            }
            else {
                view.Disable();
            }
        }
    }
}
