/*
 * StandardGrabItemAE drives the grab in the player's Inventory_Grab state. On entry it stores the
 * item's height above the player. At 0.237 it parents the item to the right hand and runs
 * OnParentAction. At 0.655 it puts the active pivot back, adds the item to the inventory and
 * clears the interaction wheel.
 */
using System;
using Calratec;
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

namespace Beldetra.Player.UseEvent
{
    public class StandardGrabItemAE : AnimationEventHandler
    {
        private AnimationEventHandler _animationEventHandler;
        [HideInInspector]
        public GrabbableItem GrabItemMono;
        public Transform RightHand;

        public Action OnParentAction = () => { };

        [Inject]
        public IPlayerMoveMono ThePlayer { get; set; }

        [Inject]
        public InventorySignals TheInventorySignals { get; set; }

        [Inject]
        public InteractionWheelSignals TheInteractionWheelSignals { get; set; }

        public override void Init()
        {
            RightHand = Finder.FindId<EnglishRightHandId>().transform;

            SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.Inventory_Grab);

            SetAnimator(ThePlayer.TheUnityAnimator);
            SetLayer(AnimatorLayers.BaseLayer);

            Add(0.237f, grabItemToRightHand);

            Add(0.655f, grabEnd);

            SetType(EventType.AutoRemove);

            InitPost();

            TheSignalHandler.AddActionToSignal(()=>
            {
                Vector3 playerPos = ThePlayer.theTestPlayer.ThePlayerTransformObject.TheTransform.position;

                // Example: an item render at y 0.5 with the player at y 0 gives a GrabHight of
                // 0.5.
                ThePlayer.theTestPlayer.aniParams.GrabHight = (GrabItemMono.ItemRender.position - playerPos).y;

            }, TheMachineState.OnEnter);
        }

        private void grabEnd()
        {
            // The active pivot goes back under its pivot area's own transform before the item
            // enters the inventory.
            GrabItemMono.PivotArea.ReturnPivots();

            TheInventorySignals.AddGrabItem.Dispatch(GrabItemMono);

            TheInteractionWheelSignals.RemoveAllItems.Dispatch();
        }

        private void grabItemToRightHand()
        {
            if (GrabItemMono != null)
            {
                // OnParentAction runs only after an assigned item has been parented under
                // RightHand.
                GrabItemMono.ParentAndZeroOut(RightHand, true);
                OnParentAction();
            }
        }
    }
}
