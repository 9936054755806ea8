/*
 * Connects the inventory signals to the injected slot manager. OnStart builds the animator driver
 * and animator machine, gathers the child item slots, orders them by vertical position and numbers
 * them, then hands the slots, signal handler, signals, menu references and story manager to the
 * slot manager. OnEnable then binds the inventory and animator-state signals to the add and select
 * methods, the slot manager actions and changes to animator parameters. Update and LateUpdate pass
 * each frame on to the slot manager, and OnDestroy removes every binding made through the handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.ItemCollector;
using Beldetra.Story.Model;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Beldetra.Inventory
{
    public class InventoryMono : View
    {
        [InspectorVar]
        public InventorySlotMono ActiveItemSlotMono;
        [Inject]
        public InventoryACAnimatorSignals TheAnimatorSignals { get; set; }
        [Inject]
        public InventorySlotManager SlotManager { get; set; }
        [Inject]
        public Calratec.InputTest.InventorySignals TheInventorySignals { get; set; }
        [Inject]
        public IStoryManager StoryManager { get; set; }

        public List<InventoryItemSlotId> ItemSlotsNew;
        [Inject]
        public PlayerItemCollectorSignals ItemCollector { get; set; }

        [InspectorVar]
        public Animator TheAnimator;
        public InventoryAnimatorDriver TheAnimatorDriver;

        /// <summary>
        /// Returns the slot manager's active item; OnEnable assigns this method to
        /// TheInventorySignals.GetActiveGrabItem, so other code can query it through the signals.
        /// </summary>
        public GrabbableItem GetActiveGrabItem()
        {
            return SlotManager.GetActiveItem();
        }

        /// <summary>
        /// Reparents the item under the holding object, removes it from the player collector, marks
        /// it InventoryItem and adds it to the inventory.
        /// </summary>
        public void AddGrabItem(GrabbableItem standardItem)
        {
            placeItemInHolding(standardItem);
            standardItem.TheState = StandardItem.ItemState.InventoryItem;
            SlotManager.AddItemToInventory(standardItem);
        }

        /// <summary>
        /// Unlike AddGrabItem, this does not set TheState; it only makes the item the active one.
        /// </summary>
        public void AddGrabItemAndSetActiveWithoutPop(GrabbableItem standardItem)
        {
            placeItemInHolding(standardItem);
            SlotManager.SetActiveItem(standardItem);
        }

        /// <summary>
        /// Same steps as AddGrabItem, but the item goes in through AddItemToSlotMain.
        /// </summary>
        public void AddGrabItemToSlots(GrabbableItem standardItem)
        {
            placeItemInHolding(standardItem);
            standardItem.TheState = StandardItem.ItemState.InventoryItem;
            SlotManager.AddItemToSlotMain(standardItem);
        }

        /// <summary>
        /// Makes the item active through SetActiveItemAndPopInventory, without setting TheState
        /// here.
        /// </summary>
        public void AddGrabItemAndSetActive(GrabbableItem standardItem)
        {
            placeItemInHolding(standardItem);
            SlotManager.SetActiveItemAndPopInventory(standardItem);
        }

        /// <summary>
        /// Every add path runs this first: the item's TheId transform is parented to the
        /// ItemHoldingId object, and RemoveItem is dispatched with the item's collider.
        /// </summary>
        private void placeItemInHolding(GrabbableItem standardItem)
        {
            var holding = Finder.FindMe<ItemHoldingId>();
            standardItem.TheId.transform.parent = holding.transform;
            ItemCollector.RemoveItem.Dispatch(standardItem.ItemCollider);
        }

        public override string ToString()
        {
            // Returns an empty string when no slot manager has been injected.
            string returnString = string.Empty;

            if (SlotManager != null)
            {
                returnString += "SLOT MANAGER:\n";
                returnString += SlotManager.ToString();
            }

            return returnString;
        }

        /// <summary>
        /// Bound in OnEnable to the exits of the OpenMoth and OpenNothing animator states; it
        /// drives the animator to close and then runs the slot manager's close action.
        /// </summary>
        private void SetToCloseAndRestState()
        {
            SlotManager.TheAnimatorDriver.ToClose();
            SlotManager.OnCloseAction();
        }

        [UnityMessage]
        protected override void OnStart()
        {
            base.OnStart();
            // The animator parameters are assigned before Init is called on the driver.
            TheAnimatorDriver = new InventoryAnimatorDriver(SlotManager, TheAnimator);
            TheAnimatorDriver.TheInventoryAnimatorParams = new InventoryACAnimatorParams();
            TheAnimatorDriver.Init();

            // The slot manager shares this driver; OnEnable binds its ToUseActiveItem to the
            // PlayUseActiveItemAnimation signal.
            SlotManager.TheAnimatorDriver = TheAnimatorDriver;

            SlotManager.TheAnimatorMachine = new AnimatorMachine(TheAnimator, TheAnimatorSignals.GetStateList());

            _signalHandler = new SignalHandler();

            var unorderedSlots = GetComponentsInChildren<InventoryItemSlotId>().ToList();

            // Init runs on every slot before its ItemSlot position is read as the sort key.
            unorderedSlots.ForEach(x => x.Init());

            // Sorts by ascending world y. For example, slots at y 300, 100 and 200 end up in the
            // order 100, 200, 300 and get SlotNumber 0, 1 and 2, so the lowest slot on screen is
            // slot 0.
            unorderedSlots = unorderedSlots.OrderBy(x => x.ItemSlot.TheRectTransform.position.y).ToList();
            SlotManager.ItemSlotsNew = unorderedSlots.Select(x => x.ItemSlot).ToList();

            for (int i = 0; i < SlotManager.ItemSlotsNew.Count; i++)
            {
                var slot = SlotManager.ItemSlotsNew[i];

                slot.SlotNumber = i;
            }

            // Holds the id components in the same order as SlotManager.ItemSlotsNew holds their
            // slots, so index i refers to the same slot in both lists.
            ItemSlotsNew = unorderedSlots;

            SlotManager.ActiveSlotMono = this.FindId<InventoryItemSelectedId>().ItemSlot;
            SlotManager.TheSignalHandler = _signalHandler;
            SlotManager.TheAnimatorSignals = TheAnimatorSignals;
            SlotManager.TheInventorySignals = TheInventorySignals;
            SlotManager.ExamineMenu = this.FindMe<RectTransform>("ExamineMenu");
            SlotManager.TheExamineMenuMono = Finder.FindMe<ExamineMenuMono>();
            SlotManager.TheCanvasGroup = this.FindMe<CanvasGroup>();

            SlotManager.StoryManager = StoryManager;

            // OnEnable has already run while _signalHandler was still null and did nothing then;
            // this call makes the bindings now that the handler exists.
            OnEnable();
        }

        /// <summary>
        /// Polls once per frame until the floppy disk item can be found, then starts a coroutine
        /// that puts it in the inventory.
        /// </summary>
        private IEnumerator PopulateInventoryWithDisk()
        {
            var floppyDiskSteps = new FloppyDiskSteps(this);
            var inventorySteps = new InventorySteps(this);

            while (floppyDiskSteps.GetGrabItem() == null)
            {
                yield return null;
            }

            EnumeratorExtensions.ToCoroutine(inventorySteps.GivenItemIsInInventory(floppyDiskSteps.GetGrabItem()), this);
        }

        private IEnumerator PopulateInventory()
        {
            var aledMugFullSteps = new AledMugFullSteps(this);
            var aledMugSteps = new AledMugSteps(this);
            var englishMugFullSteps = new EnglishMugFullSteps(this);
            var englishMugSteps = new EnglishMugSteps(this);
            var inventorySteps = new InventorySteps(this);
            var floppyDiskSteps = new FloppyDiskSteps(this);

            // Only the four mug items are waited for; the paper clip and the controller are looked
            // up once, after the wait.
            while (aledMugFullSteps.GetGrabItem() == null ||
                   englishMugFullSteps.GetGrabItem() == null ||
                   aledMugSteps.GetGrabItem() == null ||
                   englishMugSteps.GetGrabItem() == null)
            {
                yield return null;
            }

            EnumeratorExtensions.ToCoroutine(inventorySteps.GivenItemIsInInventory(Finder.FindId<PaperClipItemId>().Item as GrabbableItem), this);
            EnumeratorExtensions.ToCoroutine(inventorySteps.GivenItemIsInInventory(aledMugFullSteps.GetGrabItem()), this);
            EnumeratorExtensions.ToCoroutine(inventorySteps.GivenItemIsInInventory(englishMugFullSteps.GetGrabItem()), this);
            EnumeratorExtensions.ToCoroutine(inventorySteps.GivenItemIsInInventory(Finder.FindId<ControllerItemId>().Item as GrabbableItem), this);
        }

        /// <summary>
        /// Stays null until OnStart creates it, and OnEnable and OnDestroy both use it as their
        /// guard.
        /// </summary>
        SignalHandler _signalHandler;

        [UnityMessage]
        void OnEnable()
        {
            if (_signalHandler != null)
            {
				// These are delegate assignments, not listener additions, so each run replaces the
				// previous value.
				TheInventorySignals.GetActiveGrabItem = GetActiveGrabItem;
                TheInventorySignals.CanCombineItems = SlotManager.CanCombineItems;
				
                _signalHandler.AddActionToSignal<GrabbableItem>(AddGrabItem, TheInventorySignals.AddGrabItem);
                _signalHandler.AddActionToSignal<GrabbableItem>(AddGrabItemAndSetActive, TheInventorySignals.AddGrabItemAndSetActive);
                _signalHandler.AddActionToSignal<GrabbableItem>(AddGrabItemAndSetActiveWithoutPop, TheInventorySignals.AddGrabItemAndSetActiveWithoutPop);
                _signalHandler.AddActionToSignal<GrabbableItem>(AddGrabItemToSlots, TheInventorySignals.AddGrabItemToSlots);
                _signalHandler.AddActionToSignal(SlotManager.TheAnimatorDriver.ToUseActiveItem, TheInventorySignals.PlayUseActiveItemAnimation);
                _signalHandler.AddActionToSignal<GrabbableItem>(SlotManager.ReplaceSelected, TheInventorySignals.ReplaceSelected);

                // Both open-state exit signals lead to the same close-and-reset action.
                _signalHandler.AddActionToSignals(new Dictionary<Action, Signal[]>
                {
                    { SetToCloseAndRestState, new [] { TheAnimatorSignals.BaseLayer_OpenMoth.OnExit, TheAnimatorSignals.BaseLayer_OpenNothing.OnExit } }
                });

                // Each animator state exit maps to one action: Close runs the close action, Equip
                // corrects the active item's scale, and Use runs the driver's exit handling.
                _signalHandler.AddActionToSignal(new Dictionary<Signal, Action>
                {
                    { TheAnimatorSignals.BaseLayer_Close.OnExit, SlotManager.OnCloseAction },
                    { TheAnimatorSignals.BaseLayer_Equip.OnExit, SlotManager.SetActiveToCorrectScale },
                    { TheAnimatorSignals.BaseLayer_Use.OnExit, TheAnimatorDriver.ToUseStateOnExit },
                });

                _signalHandler.AddActionToSignal<bool>(
                    (status) =>
                    {
                        TheAnimatorDriver.TheInventoryAnimatorParams.DisplayInvButton = status;
                    }, TheInventorySignals.DisplayInventoryButton);

                _signalHandler.AddActionToSignal(() =>
                {
                    // Reset comes before Set, so every open request starts from a cleared NoOpen
                    // parameter.
                    TheAnimatorDriver.TheInventoryAnimatorParams.ResetNoOpen();
                    TheAnimatorDriver.TheInventoryAnimatorParams.SetNoOpen();
                }, TheInventorySignals.TryToOpen);

                _signalHandler.AddActionToSignal(() =>
                {
                    // The PopActiveItem parameter is reset and then set again, in the same way as
                    // the open request.
                    TheAnimatorDriver.TheInventoryAnimatorParams.ResetPopActiveItem();
                    TheAnimatorDriver.TheInventoryAnimatorParams.SetPopActiveItem();
                }, TheInventorySignals.TryToQuickSwap);

                _signalHandler.AddActionToSignal(() =>
                {
                    Show();
                }, TheInventorySignals.Show);

                _signalHandler.AddActionToSignal(() =>
                {
                    // Deactivating the object also stops Update and LateUpdate, so the slot
                    // manager is no longer ticked while the inventory is hidden.
                    Hide();
                }, TheInventorySignals.Hide);

                // Runs after all bindings above are in place.
                SlotManager.OnEnable();
            }
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        [UnityMessage]
        protected override void OnDestroy()
        {
            base.OnDestroy();

            if (_signalHandler != null)
            {
                _signalHandler.RemoveAll();
            }
        }

        [UnityMessage]
        private void LateUpdate()
        {
            SlotManager.LateUpdate();
        }

        [UnityMessage]
        void Update()
        {
            SlotManager.Update();
        }

        [UnityMessage]
        void OnPause()
        {
            // A speed of zero freezes inventory animations; OnResume sets the speed to 1 rather
            // than to any earlier value.
            TheAnimator.speed = 0;
        }

        [UnityMessage]
        void OnResume()
        {
            TheAnimator.speed = 1;
        }
    }
}
