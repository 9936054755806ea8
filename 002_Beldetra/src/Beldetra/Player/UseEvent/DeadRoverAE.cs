/*
 * Schedules rover-inspect callbacks on the player's animator for the Outside_RoverInspect state on
 * layer 0: at 0 the rover door opens, at 0.45 the rock goes to the right hand, and at 0.86 the
 * grab ends. Rover is not injected, so it must be assigned before the callbacks fire;
 * DeadRoverItem.Init sets it before calling Init.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using Beldetra.Story.Model;
using UnityEngine;

namespace Beldetra.Player.UseEvent
{
    public class DeadRoverAE : AnimationEventHandler
    {
        #region .. injects

        [Inject] public IPlayerMoveMono ThePlayer { get; set; }

        [Inject] public RockItem Rock { get; set; }

        #endregion
        
        public DeadRoverItem Rover { get; set; }

        public override void Init()
        {
            SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.Outside_RoverInspect);
            SetAnimator(ThePlayer.TheUnityAnimator);
            SetLayer(0);
            Add(0f, OpenDoor);
            Add(0.45f, PickupRock);
            Add(0.86f, GrabEnd);
            SetType(EventType.AutoRemove);

            InitPost();
        }

        private void OpenDoor()
        {
            Rover.OpenDoor();
        }

        private void PickupRock()
        {
            Rock.GrabItemToRightHand(false);
        }

        private void GrabEnd()
        {
            Rock.GrabEnd();
        }
    }
}
