/*
 * Drives the trowel-use animation on the player. At successive marks it moves the trowel to the
 * right hand, enters the KittyCam player state, removes the trowel, picks up the metal detector,
 * switches to the state that blocks the interaction wheel and inventory, and finally plays the
 * take dialogue and ends the detector grab. TrowelItem.UseOnCatLitter sets GrabItemMono before
 * calling Init. The handler is registered as AutoRemove.
 */
using Beldetra.Common;
using UnityEngine;
using Beldetra.Refactored;
using Calratec.InputTest;
using Beldetra.Inventory;
using Beldetra.Player.Move;
using Calratec;

namespace Beldetra.Player.UseEvent {
    public class UseTrowelAE : AnimationEventHandler {

        private AnimationEventHandler _animationEventHandler;

        [HideInInspector]
        public TrowelItem GrabItemMono;
        public Transform RightHand;

        private MetalDetectorTakeDialogue _metalDetectorDialogue;

        [Inject]
        public IPlayerMoveMono ThePlayer { get; set; }

        [Inject]
        public PlayerSignals ThePlayerSignals { get; set; }

        [Inject]
        public InventorySignals TheInventorySignals { get; set; }

        [Inject]
        public InteractionWheelSignals TheInteractionWheelSignals { get; set; }

        [Inject]
        public MetalDetectorItem MetalDetector { get; set; }

        /// <summary>
        /// Found through the metal detector's id on first use and cached.
        /// </summary>
        private MetalDetectorTakeDialogue MetalDetectorDialogue {
            get {
                if (_metalDetectorDialogue == null) {
                    _metalDetectorDialogue = MetalDetector.TheId.FindMe<MetalDetectorTakeDialogue>();
                }
                return _metalDetectorDialogue;
            }
        }

        public override void Init() {
            RightHand = ThePlayer.RightUnityHand;

            SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_UseTrowel);
            SetAnimator(ThePlayer.TheUnityAnimator);
            SetLayer(0);

            Add(0.07f, GrabItemToRightHand);
            Add(0.1f, UseKittyCam);
            Add(0.73f, UseItem);
            Add(0.78f, PickupMetalDetector);
            Add(0.86f, EndKittyCam);
            Add(0.94f, GrabEnd);

            SetType(EventType.AutoRemove);
            InitPost();
        }
        void UseKittyCam() {
            ThePlayerSignals.SetState.Dispatch(PlayerState.KittyCam);
        }
        void EndKittyCam() {
            ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);
        }
        void PickupMetalDetector() {
            MetalDetector.GrabItemToRightHand();
        }
        void GrabEnd() {
            MetalDetectorDialogue.Play();
            MetalDetector.GrabEnd();
        }
        void GrabItemToRightHand() {
            // Skips the reparent when no trowel is assigned.
            if (GrabItemMono != null) {
                GrabItemMono.ParentAndZeroOut(RightHand, true);
            }
        }

        /// <summary>
        /// Runs at the .73 mark and requires GrabItemMono to be set; TrowelItem.Remove returns the
        /// trowel to holding and marks it Removed.
        /// </summary>
        public void UseItem() {
            GrabItemMono.Remove();
        }
    }
}
