/*
 * Runs the player's take-purse animation events after the metal detector has been used on the
 * sofa. On the InteractionGags_TakePurse state it fires a sequence of events. At time 0 it shows
 * the purse and fires TakePurse on each sofa animator. At 0.5 it parents the purse to the right
 * hand, and at 0.83 it picks the purse up. The handler is set to AutoRemove.
 */
using Beldetra.Common;
using Beldetra.Player.Move;

namespace Beldetra.Player.UseEvent
{
    using UnityEngine;

    public class MetalDetectorOnSofaAE : AnimationEventHandler
    {
        /// <summary>
        /// This field is not read in the code shown here.
        /// </summary>
        private AnimationEventHandler _animationEventHandler;

        [HideInInspector]
        public Transform RightHand;

        [Inject]
        public IPlayerMoveMono ThePlayer { get; set; }

        [Inject]
        public PurseItem Purse { get; set; }

        [Inject]
        public SofaItem Sofa { get; set; }
        public override void Init()
        {
            RightHand = ThePlayer.RightUnityHand;
            SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_TakePurse);
            SetAnimator(ThePlayer.TheUnityAnimator);
            SetLayer(0);
            Add(0f, ShowPurse);
            Add(0.5f, GrabItemToRightHand);
            Add(0.83f, GrabEnd);
            SetType(EventType.AutoRemove);
            InitPost();
        }

        void ShowPurse()
        {
            Purse.Show();
            var dropEvent = "TakePurse";

            foreach (var sofaAnimator in Sofa.ItemAnimators)
            {
                // Resetting first clears any pending TakePurse trigger on that animator before it
                // is set again.
                sofaAnimator.ResetTrigger(dropEvent);
                sofaAnimator.SetTrigger(dropEvent);
            }
        }

        void GrabEnd()
        {
            Purse.Pickup();
        }
        void GrabItemToRightHand()
        {
            // Only the purse is null-checked here. ShowPurse and GrabEnd call Purse directly.
            if (Purse != null)
            {
                Purse.ParentAndZeroOut(RightHand);
            }

        }
    }
}
