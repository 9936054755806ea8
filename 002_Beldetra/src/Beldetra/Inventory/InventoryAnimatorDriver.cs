/*
 * Turns inventory requests into boolean parameters on an animator-parameter object, and uses the
 * slot manager's contents to choose the dip state. Callers assign TheInventoryAnimatorParams first
 * and then call Init, which passes the Animator from the constructor on to it. Every To... method
 * goes through SetDipState, which writes all five flags at once, so no flag from an earlier state
 * survives. ToOpen asks the slot manager whether to use Open or Empty. ToUseStateOnExit closes
 * first and then asks the slot manager to use the active item.
 */
using Calratec.Extensions;
using UnityEngine;
using Beldetra.Common;

namespace Beldetra.Inventory
{
    public class InventoryAnimatorDriver : AnimatorDriver
    {
        public IInventoryACAnimatorParams TheInventoryAnimatorParams;
        protected InventorySlotManager SlotManager;

        /// <summary>
        /// Close is 0, so passing it clears every parameter. CloseEquip evaluates to 2, the same
        /// value as Equip.
        /// </summary>
        [System.Flags]
        public enum DipFlags
        {
            Open = 1 << 0,
            Close = 0,
            Equip = 1 << 1,
            CloseEquip = 0 | 1 << 1,
            Use = 1 << 2,
            Empty = 1 << 3,
            EmptyWithActive = 1 << 4
        }

        public InventoryAnimatorDriver(InventorySlotManager slotManager, Animator inventoryAnimator)
        {
            this.TheAnimator = inventoryAnimator;
            this.SlotManager = slotManager;
        }

        public void Init()
        {
            TheInventoryAnimatorParams.TheAnimator = TheAnimator;
        }

        /// <summary>
        /// The pop parameter is reset and then set, so each call issues a set that follows a reset.
        /// </summary>
        public void AutoPopActiveItem()
        {
            TheInventoryAnimatorParams.ResetPopActiveItem();
            TheInventoryAnimatorParams.SetPopActiveItem();
        }
        
        /// <summary>
        /// Each flag is tested on its own with HasFlag. For example, Open|Use (5) sets Open and Use
        /// true and the other three false.
        /// </summary>
        public void SetDipState(DipFlags dipFlags)
        {
            TheInventoryAnimatorParams.Open = dipFlags.HasFlag(DipFlags.Open);
            TheInventoryAnimatorParams.Equip = dipFlags.HasFlag(DipFlags.Equip);
            TheInventoryAnimatorParams.Use = dipFlags.HasFlag(DipFlags.Use);
            TheInventoryAnimatorParams.Empty = dipFlags.HasFlag(DipFlags.Empty);
            TheInventoryAnimatorParams.EmptyWithActive = dipFlags.HasFlag(DipFlags.EmptyWithActive);
        }

        /// <summary>
        /// Opens only when there is something to show, either slot items or an active item.
        /// Otherwise the Empty state is set and PrepForOpenState is skipped.
        /// </summary>
        public void ToOpen()
        {
            if (SlotManager.HasSlotItems() || SlotManager.HasActiveItem())
            {
                SetDipState(DipFlags.Open);
                SlotManager.PrepForOpenState();
            }
            else
            {
                SetDipState(DipFlags.Empty);
            }
        }

        public void ToClose()
        {
            SetDipState(DipFlags.Close);
        }

        public void ToEquip()
        {
            SetDipState(DipFlags.Equip);
        }

        public void ToUseActiveItem()
        {
            SetDipState(DipFlags.Use);
        }

        /// <summary>
        /// The parameters are cleared before UseActiveItem runs.
        /// </summary>
        public void ToUseStateOnExit()
        {
            SetDipState(DipFlags.Close);
            SlotManager.UseActiveItem();
        }

    }
}
