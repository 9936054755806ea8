/*
 * Pairs a set of wheel flags with a player state, so a change can be reported with both. The
 * constructor is private, so instances come only from the implicit conversion from WheelState.
 * ThePlayerState then stays at its default until a caller sets it, as OnLateUpdate does. The query
 * methods test flags, and ToString builds a log line with each flag colored through the colorBool
 * extension.
 */
using Calratec.Extensions;
using UnityEngine;

namespace Beldetra.InteractionWheel
{
    public class WheelStateObject
    {
        public WheelGameMachine.WheelState State;
        public Beldetra.Refactored.PlayerState ThePlayerState;
        private WheelStateObject(WheelGameMachine.WheelState wheelState)
        {
            State = wheelState;
        }

        /// <summary>
        /// Lets a WheelState be used wherever a WheelStateObject is expected, as in lastState =
        /// WheelState.Show, building a new object on each conversion.
        /// </summary>
        public static implicit operator WheelStateObject(WheelGameMachine.WheelState wheelState)
        {
            return new WheelStateObject(wheelState);
        }

        public bool IsPlayerInRestingState()
        {
            return !State.HasFlag(WheelGameMachine.WheelState.Player);
        }

        /// <summary>
        /// True only when Dialogue, Inventory and InteractionWheelOpen are all clear; the Player,
        /// NoItem and Loading bits are ignored.
        /// </summary>
        public bool IsChainReachingPlayer()
        {
            return !State.HasFlag(WheelGameMachine.WheelState.Dialogue)
                && !State.HasFlag(WheelGameMachine.WheelState.Inventory)
                && !State.HasFlag(WheelGameMachine.WheelState.InteractionWheelOpen);
        }

        /// <summary>
        /// Collect? is true only when all five CollectItems bits are set, not when collecting is
        /// allowed.
        /// </summary>
        public override string ToString()
        {
            return "State change (" + State + ") : "
                + "D(" + State.HasFlag(WheelGameMachine.WheelState.Dialogue).colorBool() + "), "
                + "Inv(" + State.HasFlag(WheelGameMachine.WheelState.Inventory).colorBool() + "), "
                + "P(" + State.HasFlag(WheelGameMachine.WheelState.Player).colorBool() + "), "
                + "IW(" + State.HasFlag(WheelGameMachine.WheelState.InteractionWheelOpen).colorBool() + "), "
                + "NoItem(" + State.HasFlag(WheelGameMachine.WheelState.NoItem).colorBool() + "), "
                + "Collect?(" + State.HasFlag(WheelGameMachine.WheelState.CollectItems).colorBool() + ") -> PlayerState(" + ThePlayerState + ")"
                ;
        }

        private string ColorBool(bool theBool)
        {
            return LogMe.ColorIn(theBool, !theBool ? Color.red : Color.green);
        }
    }
}
