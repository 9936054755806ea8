using Beldetra.Common;
using Beldetra.Player;
using UnityEngine;

namespace Calratec.Dialog
{
    /// <summary>
    /// Receives the player's animation events and drives the talking parameters on the Animator.
    /// </summary>
    [RequireComponent(typeof(Animator))]
    public class PlayerAnimationEvents : strange.extensions.mediation.impl.View
    {
        private AnimationEventHandler _aledEventHandlerAnimation;

        private AnimatorMachine _animatorMachine;

        private AnimationEventHandler _eventHandlerAnimation;

        private SignalHandler _signalHandler;


        private GrabbableItem holdingItem;

        /// <summary>
        /// Reads and writes the Animator's "Talk" bool. GetComponent is called on every access.
        /// </summary>
        public bool IsTalking
        {
            get { return GetComponent<Animator>().GetBool("Talk"); }
            set { GetComponent<Animator>().SetBool("Talk", value); }
        }

        /// <summary>
        /// Reads and writes the Animator's "TalkPose" integer, which picks the talking pose.
        /// </summary>
        public int TalkingPose
        {
            get { return GetComponent<Animator>().GetInteger("TalkPose"); }
            set { GetComponent<Animator>().SetInteger("TalkPose", value); }
        }

        /// <summary>
        /// Forwards to PoseAnimationEventNew, so animation clips using either event name behave the
        /// same.
        /// </summary>
        public void PoseAnimationEvent(int state)
        {
            PoseAnimationEventNew(state);
        }

        public void PoseAnimationEventNew(int state)
        {
            // Talk is turned on before the pose index is set, so both change in the same frame.
            IsTalking = true;
            TalkingPose = state;
        }

        /// <summary>
        /// Same effect as PoseAnimationEventNew, under a third event name that clips can call.
        /// </summary>
        public void TalkPose(int state)
        {
            IsTalking = true;
            TalkingPose = state;
        }

        /// <summary>
        /// Empty, so animation events with this name have a receiver and do nothing.
        /// </summary>
        public void ProduceItem()
        {
        }

        public void TakeItem()
        {
        }

        public void ReturnFullItemToHolding()
        {
        }

        /// <summary>
        /// Only stores the item; nothing here reads it yet.
        /// </summary>
        public void SetHolding(GrabbableItem item)
        {
            holdingItem = item;
        }
    }
}
