/*
 * Runs the player's use-metal-detector animation events. Init runs at PostConstruct, so the events
 * are registered as soon as injection completes. Before each use, MetalDetectorItem sets OnSofa.
 * Events at 0.184, 0.6, 0.836 and 0.98 grab the detector into the right hand, play the sofa
 * dialogue, return the pivot and finish. When OnSofa is true, GrabEnd removes the detector, and
 * OnFinish starts MetalDetectorOnSofaAE and fires TakePurse. Otherwise OnFinish returns the player
 * to the normal state.
 */
using Beldetra.Common;
using Beldetra.Player.Move;

namespace Beldetra.Player.UseEvent
{
    using UnityEngine;

    public class UseMetalDetectorAE : AnimationEventHandler
    {
        private AnimationEventHandler _animationEventHandler;

        [HideInInspector]
        public Transform RightHand;

        /// <summary>
        /// This is set by MetalDetectorItem before each use: true in UseOnSofa, false in its
        /// default action.
        /// </summary>
        public bool OnSofa;
        private UseMetalDetectorSofaDialogue _metalDetectorDialogue;

        [Inject]
        public IPlayerMoveMono ThePlayer { get; set; }

        [Inject]
        public MetalDetectorItem MetalDetector { get; set; }

        [Inject]
        public SofaItem Sofa { get; set; }
        [Inject]
        public MetalDetectorOnSofaAE MetalDetectorOnSofaAE { get; set; }

        /// <summary>
        /// The sofa dialogue is looked up on the detector the first time it is used, then cached.
        /// </summary>
        private UseMetalDetectorSofaDialogue MetalDetectorDialogue
        {
            get
            {
                if (_metalDetectorDialogue == null)
                {
                    _metalDetectorDialogue = MetalDetector.TheId.FindMe<UseMetalDetectorSofaDialogue>();
                }

                return _metalDetectorDialogue;
            }
        }

        [PostConstruct]
        public override void Init()
        {
            RightHand = ThePlayer.RightUnityHand;
            SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_UseMetalDetector);
            SetAnimator(ThePlayer.TheUnityAnimator);
            SetLayer(0);
            Add(0.184f, GrabItemToRightHand);
            Add(0.6f, PlayDialogue);
            Add(0.836f, GrabEnd);
            Add(0.98f, OnFinish);
            // Continous type, unlike MetalDetectorOnSofaAE, which uses AutoRemove.
            SetType(EventType.Continous);
            InitPost();
        }

        void GrabEnd()
        {
            // The pivot is returned in both cases. Only a sofa use also removes the detector, via
            // ReturnItemToHolding(true), keeping the pivot just returned.
            MetalDetector.ReturnPivotToItem();

            if (OnSofa)
            {
                MetalDetector.Remove();
            }
        }

        void GrabItemToRightHand()
        {
            if (MetalDetector != null)
            {
                MetalDetector.ParentAndZeroOut(RightHand);
            }

        }

        void PlayDialogue()
        {
            if (OnSofa)
            {
                MetalDetectorDialogue.Play();
            }
        }

        void OnFinish()
        {
            if (OnSofa)
            {
                // MetalDetectorOnSofaAE is initialised before TakePurse fires, so its purse events
                // are registered when that state starts.
                MetalDetectorOnSofaAE.Init();
                var dropEvent = "TakePurse";
                ThePlayer.TheUnityAnimator.ResetTrigger(dropEvent);
                ThePlayer.TheUnityAnimator.SetTrigger(dropEvent);
            }
            else
            {
                // Without the sofa, the animation ends by applying root motion and returning the
                // player to the normal state.
                ThePlayer.ApplyRootMotionAndReturnToNormalState();
            }
        }
    }
}
