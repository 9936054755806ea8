/*
 * Mediates the on-screen virtual stick for player movement. Each frame it hides the stick when
 * dialogue blocks movement, the inventory is in examine state, or the player is in the ClawMachine
 * or TubemanCam state, and shows it again once none of these hold. Stick input goes to MoveTrip
 * while the player is in the Trip state and to Move otherwise. Releasing the stick sends a zero
 * vector along the same route before slowing the player down.
 */
using Assets.Beldetra.IoC;
using Calratec;
using Calratec.InputManager;
using Beldetra.Player.Move;
using System;
using System.Collections.Generic;
using Calratec.InputTest;
using UnityEngine;
using Calratec.InputManager._View;
using Beldetra.Common;
using Calratec.InputManager.GUI.VirtualStick;
using Beldetra.Refactored;
using Calratec.Dialog;

namespace Assets.Beldetra.IoC.Inputs._View
{
    public class BeldetraVirtualStickMediator : VirtualStickMediator
    {
        private readonly List<PlayerState> _disabledStates = new List<PlayerState> { PlayerState.ClawMachine, PlayerState.TubemanCam };

        [Inject]
        public PlayerSignals ThePlayerSignals { get; set; }
        [Inject]
        public InteractionWheelSignals WheelSignals { get; set; }
        [Inject]
        public InventoryInputMap TheInventoryInputMap { get; set; }
        [Inject]
        public IDialogueModel DialogueModel { get; set; }
        [Inject]
        public IPlayerMoveMono Player { get; set; }

        protected void Update()
        {
            // View state only changes on a transition, so TurnOff and TurnOn are not called every
            // frame.
            if (view.IsActive)
            {
                if (false == DialogueModel.AllowMovement || TheInventoryInputMap.IsInExamineState() || _disabledStates.Contains(ThePlayerSignals.GetState()))
                {
                    view.TurnOff();
                }
            }
            else if (DialogueModel.AllowMovement && !TheInventoryInputMap.IsInExamineState() && !_disabledStates.Contains(ThePlayerSignals.GetState()))
            {
                view.TurnOn();
            }
        }

        protected override void OnJoystickMove(ITwoAxisControl control)
        {
            if (ThePlayerSignals.GetState() == PlayerState.Trip)
            {
                ThePlayerSignals.MoveTrip.Dispatch(control);
            }
            else
            {
                ThePlayerSignals.Move.Dispatch(control);
            }
        }

        protected override void OnShow()
        {
            // Touching the stick cancels automatic movement only if the player allows
            // interruption; the wheel signals are sent either way.
            if (Player.CanBeInterrupted)
            {
                ThePlayerSignals.CancelPlayerAutoMove.Dispatch();
            }

            this.WheelSignals.WheelAboutToClose.Dispatch();
            this.WheelSignals.ToButtonActive.Dispatch();
        }

        protected override void OnStop()
        {
            // The control is zeroed before dispatch so listeners see a released stick rather than
            // its last direction.
            control.Value = new Vector2(0, 0);
            if (this.ThePlayerSignals.GetState() == PlayerState.Trip)
            {
                this.ThePlayerSignals.MoveTrip.Dispatch(control);
            }
            else
            {
                this.ThePlayerSignals.Move.Dispatch(control);
            }
            this.ThePlayerSignals.SlowSpeedDown.Dispatch();
        }
    }
}
