/*
 * An animation event handler for the player's Inventory_Use1 state on layer 0 of the player's
 * animator. At 0.395 it moves the active grab item into the right hand, and at 0.766 it calls
 * UseEndAction. By default that action is UseEnd, which returns the item to holding, adds the
 * changed item to the inventory, removes the item's collider from the collector, plays the
 * inventory's use animation and marks the item Removed. Init reads the injected player, so it must
 * run after injection.
 */
using System;
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.Player.Move;
using Beldetra.ItemCollector;
using UnityEngine;
using Beldetra.InteractiveItem.StandardItem;

namespace Beldetra.Player.UseEvent
{
    public class GenericUseItemAE : AnimationEventHandler
    {
        private GrabbableItem _activeItem;

        public Transform RightHand;
        /// <summary>
        /// This is public so callers can replace the end step, for example with
        /// UseEndWithoutReturn.
        /// </summary>
        public Action UseEndAction;

        public GenericUseItemAE()
        {
            UseEndAction = UseEnd;
        }

        [Inject]
        public IPlayerMoveMono thePlayer { get; set; }
        [Inject]
        public PlayerItemCollectorSignals ItemCollector { get; set; }
        [Inject]
        public InventorySignals TheInventorySignals { get; set; }

        public override void Init()
        {
            RightHand = Finder.FindId<EnglishRightHandId>().transform;

            SetLayer(0);
            SetAnimator(thePlayer.TheUnityAnimator);
            SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.Inventory_Use1);

            Add(0.395f, GrabItemToRightHand);
            Add(0.766f, () =>
            {
                UseEndAction();
            });

            InitPost();
        }

        public void UseEnd()
        {
            // If there was no active grab item at the first event, the end step does nothing.
            if (_activeItem != null)
            {
                _activeItem.ReturnItemToHolding(false);
                _activeItem.AddChangedItemToInventory();

                ItemCollector.RemoveItem.Dispatch(_activeItem.ItemCollider);

                TheInventorySignals.PlayUseActiveItemAnimation.Dispatch();
                _activeItem.TheState = global::Beldetra.InteractiveItem.StandardItem.StandardItem.ItemState.Removed;
            }
        }

        /// <summary>
        /// Only adds the changed item to the inventory. It leaves the item in the hand and does not
        /// change its state or the collector.
        /// </summary>
        public void UseEndWithoutReturn()
        {
            if (_activeItem != null)
            {
                _activeItem.AddChangedItemToInventory();
            }
        }
        
        private void GrabItemToRightHand()
        {
            // The active item is read again on every pass through the animation.
            _activeItem = TheInventorySignals.GetActiveGrabItem();

            if (_activeItem != null)
            {
                _activeItem.ParentAndZeroOut(RightHand);
            }
        }
    }
}
