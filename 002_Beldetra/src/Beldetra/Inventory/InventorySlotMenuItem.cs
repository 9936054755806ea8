/*
 * Drives one inventory slot button through selection, combine, examine and inspect modes. The mode
 * is kept as a flags value whose setter recomputes whether the slot can be clicked or hit by
 * raycasts. Slots coordinate only through the shared InventorySignals. Selecting a slot broadcasts
 * its item slot, and ItemSelected on each slot then marks that slot selected or not. Opening the
 * combine menu, starting or ending a combine, and opening the examine menu each add or clear one
 * flag on every subscribed slot. A combine plays a shrink, overshoot and settle scale animation in
 * LateUpdate and dispatches Combine once the shrink ends.
 */
using System;
using strange.extensions.context.api;
using UnityEngine;
using UnityEngine.EventSystems;
using Calratec.Extensions;
using Calratec.InputManager;
using Calratec.InputManager.Model;
using Calratec.InputTest;
using Beldetra.Inventory;
using Beldetra.ItemNameDisplay;
using Calratec.Menu;
using Calratec.Scripts;

namespace Beldetra.Inventory
{
    public class InventorySlotMenuItem : CalratecMenuItem, IExamineEventHandler
    {
        /// <summary>
        /// Stores the current state of this slot, whether it's selected, inspectable, usable, has an item etc.
        /// </summary>
        [System.Flags]
        public enum SlotState
        {
            None = 0,
            HasItem = 1,
            Examine = 2,
            Combine = 4,
            Selected = 8,
            Inspect=16,
            /// <summary>
            /// CombineOrSelected is 12. HasFlag needs every bit of its argument, so
            /// HasFlag(CombineOrSelected) is true only when both Combine and Selected are set.
            /// </summary>
            CombineOrSelected = Combine | Selected,
            /// <summary>
            /// This mask has every bit except 4 and 8. ANDing state with it plus one of those two
            /// bits clears only the other bit, as ItemSelected and EndCombine do.
            /// </summary>
            CombineOrSelectMask = ~(CombineOrSelected)
        };

        /// <summary>
        /// Backing field. Assign through state instead, so that interactability is recomputed.
        /// </summary>
        protected SlotState _state;
        public InventoryItemSlot itemSlot;

        [Inject]
        public IInputTypeModel InputModel { get; set; }

        [Inject]
        public InventorySignals inventorySignals { get; set; }

        [Inject]
        public PauseGame pauseSignal { get; set; }

        [Inject]
        public UnpauseGame unpauseSignal { get; set; }

        /// <summary>
        /// Set by the pause signal. While it is true, UpdateState keeps the slot non-interactable
        /// whatever its flags are.
        /// </summary>
        protected bool paused;
        /// <summary>
        /// Records that this slot was the event system's selection when the game paused, so that
        /// OnResume can select it again.
        /// </summary>
        protected bool reselectOnresume;

        /// <summary>
        /// PlayCombineAnimation replaces this before LateUpdate reads it, because LateUpdate
        /// returns early until _scaleLerping is set.
        /// </summary>
        private FloatLerp _combineTime = new FloatLerp(1.0f, 1.0f, 0.0f);
        private RectTransform _rectTransform;
        /// <summary>
        /// Captured after injection. Every animation phase is computed relative to this scale, and
        /// the last phase restores it.
        /// </summary>
        private Vector3 _originalScale;
        private SignalHandler _signalHandler;
        /// <summary>
        /// True during the shrink phase. Submit is ignored while it is set, and OnDisable clears
        /// it.
        /// </summary>
        private bool _isCombineing;
        /// <summary>
        /// False during the grow phase and true during the settle phase that follows it.
        /// </summary>
        private bool _isReturning;
        /// <summary>
        /// Gates LateUpdate. It is set when a combine animation starts and cleared when the settle
        /// phase ends.
        /// </summary>
        private bool _scaleLerping;
        /// <summary>
        /// Seconds for the shrink and grow phases. The settle phase uses 0.04 less, which is 0.08.
        /// </summary>
        private const float CombineLerpTime = 0.12f;

        #region Public Properties

        /// <summary>
        /// Curves for the shrink, grow and settle phases, in that order.
        /// </summary>
        public AnimationCurve LerpCurveIn;
        public AnimationCurve LerpCurveOut;
        public AnimationCurve LerpCurveReturn;

        /// <summary>
        /// Every assignment runs UpdateState, so a flag change updates interactable and
        /// raycastTarget at once.
        /// </summary>
        protected SlotState state
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
                UpdateState();
            }
        }

        /// <summary>
        /// Looked up with GetComponent on every access rather than cached.
        /// </summary>
        private InventoryItemSlotId SlotMono
        {
            get
            {
                return this.GetComponent<InventoryItemSlotId>();
            }
        }
        #endregion

        public bool IsSelected()
        {
                return state.HasFlag(SlotState.Selected);
        }

        #region Events
        /// <summary>
        /// Pointer enter, exit, down and up are passed to the base only when the input type is not
        /// ControllerDPad.
        /// </summary>
        public override void OnPointerEnter(PointerEventData eventData)
        {
            if (InputModel.InputType != InputType.ControllerDPad)
            {
                base.OnPointerEnter(eventData);
            }
        }

        public override void OnPointerExit(PointerEventData eventData)
        {
            if (InputModel.InputType != InputType.ControllerDPad)
            {
                base.OnPointerExit(eventData);
            }
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            if (InputModel.InputType != InputType.ControllerDPad)
            {
                base.OnPointerDown(eventData);
            }
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            if (InputModel.InputType != InputType.ControllerDPad)
            {
                base.OnPointerUp(eventData);
            }
        }

        public override void OnPointerClick(PointerEventData eventData)
        {
            //if we can't interact and we aren't a combine menu item, return from this function. Else
            //process the click.
            if (!interactable && !state.HasFlag(SlotState.Examine))
            {
                return;
            }
            if (InputModel.InputType != InputType.ControllerDPad)
            {
                //right clicks are ignored while combining
                if (eventData.button == PointerEventData.InputButton.Right && state.HasFlag(SlotState.Combine))
                {
                    return;
                }

                //if we're a combine item then we've been clicked on, so move our selection, and open us
                if (!state.HasFlag(SlotState.Selected)
                    && state.HasFlag(SlotState.Examine)
                    && !state.HasFlag(SlotState.Combine))
                {
                        // Closing first clears Examine on every slot. That can let UpdateState
                        // make this slot interactable, so the OnSelect raised by Select is able to
                        // broadcast it as the selected item. Reopening then sets Examine on all
                        // slots again.
                        inventorySignals.CloseCombineMenu.Dispatch();
                        Select();
                        inventorySignals.OpenCombineMenu.Dispatch();
                }
                else
                {
                    base.OnPointerClick(eventData);

                    //if we've been clicked again and we're selected..then select the item as the current item
                    if (state.HasFlag(SlotState.Selected) && !state.HasFlag(SlotState.Combine))
                    {
                        // clickCount comes from the pointer event, so a single click dispatches
                        // nothing here.
                        if (eventData.clickCount > 1)
                        {
                            inventorySignals.SetSelection.Dispatch();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for IExamineEventHandler. It shares OnExamine with Submit.
        /// </summary>
        public void Examine(BaseEventData eventData)
        {
            OnExamine();
        }
        #endregion

        #region Object state

        /// <summary>
        /// Runs after injection, so the signals are available. It caches the RectTransform and its
        /// scale for the combine animation, and registers every handler on one SignalHandler, which
        /// OnDestroy empties.
        /// </summary>
        [PostConstruct]
        public void AddPauseListeners()
        {
            _rectTransform = this.GetComponent<RectTransform>();
            _originalScale = _rectTransform.localScale;
            _signalHandler = new SignalHandler();
            _signalHandler.AddActionToSignal(OnPause, pauseSignal);
            _signalHandler.AddActionToSignal(OnResume, unpauseSignal);

            _signalHandler.AddActionToSignal<InventoryItemSlot>(ItemSelected, this.inventorySignals.SetSelectionToItemNew);
            _signalHandler.AddActionToSignal(CombineMenuOpen, this.inventorySignals.OpenCombineMenu);
            _signalHandler.AddActionToSignal(CombineMenuClose, this.inventorySignals.CloseCombineMenu);

            _signalHandler.AddActionToSignal(DoCombineTarget, this.inventorySignals.TryCombine);
            _signalHandler.AddActionToSignal(StartCombine, this.inventorySignals.StartCombine);
            _signalHandler.AddActionToSignal(EndCombine, this.inventorySignals.EndCombine);

            _signalHandler.AddActionToSignal(StartInspect, this.inventorySignals.OpenExamineMenu);
            _signalHandler.AddActionToSignal(EndInspect, this.inventorySignals.CloseExamineMenu);

            _signalHandler.AddActionToSignal(Focus, this.inventorySignals.FocusCurrentItem);
            _signalHandler.AddActionToSignal(OnSlotsReordered, this.inventorySignals.OnSlotsReordered);
        }

        protected override void OnDestroy()
        {
            //Deregister signals
            if (_signalHandler != null)
            {
                _signalHandler.RemoveAll();
            }
            base.OnDestroy();
        }

        /// <summary>
        /// After a reorder, HasItem is derived again from whether a child ItemIconId exists, and
        /// every other flag is kept.
        /// </summary>
        private void OnSlotsReordered()
        {
            if( this.GetComponentInChildren<ItemIconId>() != null)
            {
                state = state | SlotState.HasItem;
            }
            else
            {
                state = state & ~SlotState.HasItem;
            }
            UpdateState();
        }
        
        /// <summary>
        /// Resets state to just HasItem or None based on the child icon. This drops any selected,
        /// combine, examine or inspect flag left from before. itemSlot is read directly from the
        /// sibling InventoryItemSlotId here, so that component must exist when the slot is enabled.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();

            //Set up the item slot
            var mono = this.SlotMono;
            itemSlot = mono.ItemSlot;
            
            if(this.GetComponentInChildren<ItemIconId>() != null)
            {
                state = SlotState.HasItem;
            }
            else
            {
                state = SlotState.None;
            }
        }

        /// <summary>
        /// Clearing all flags also makes the slot non-interactable, and the shrink phase stops
        /// counting as running.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            this.state = SlotState.None;
            _isCombineing = false;
        }
        #endregion
        #region Utilities

        /// <summary>
        /// Returns null when no InventoryItemSlotId is attached, unlike OnEnable, which reads
        /// ItemSlot without checking.
        /// </summary>
        public InventoryItemSlot GetItemSlot()
        {
            if (SlotMono != null)
            {
                return SlotMono.ItemSlot;
            }
            else
            {
                return null;
            }
        }
        #endregion
        #region Functionality

        /// <summary>
        /// Handler for SetSelectionToItemNew, run on every slot. The matching slot adds Selected,
        /// and every other slot drops only Selected; for example, HasItem|Combine|Selected (13)
        /// becomes HasItem|Combine (5). Nothing changes when no InventoryItemSlotId is attached.
        /// </summary>
        void ItemSelected(InventoryItemSlot slotMono)
        {
            var maybe = SlotMono;
            
            if (maybe != null)
            {
                if (maybe.ItemSlot.Equals(slotMono))
                {
                    state = state | SlotState.Selected;
                }
                else
                {
                    state = state & (SlotState.CombineOrSelectMask | SlotState.Combine); //keep combine icons available
                }
            }
        }

        /// <summary>
        /// Only the slot flagged Selected claims the event system selection. A FocusCurrentItem
        /// dispatch to all slots therefore focuses just the current item.
        /// </summary>
        public void Focus()
        {
            if (state.HasFlag(SlotState.Selected))
            {
                menuSignals.SetSelectedGameObject.Dispatch(this.gameObject);
            }
        }

        /// <summary>
        /// While Examine is set and Combine is not, isInInteractableState is false.
        /// </summary>
        private void CombineMenuOpen()
        {
            state = state | SlotState.Examine;
        }

        private void CombineMenuClose()
        {
            state =state & ~SlotState.Examine;
        }

        /// <summary>
        /// Every slot that is still interactable after gaining Combine requests the selection. The
        /// Selected slot is not among them, because Combine and Selected together fail
        /// isInInteractableState.
        /// </summary>
        private void StartCombine()
        {
            state = state | SlotState.Combine;
            if (isInInteractableState())
            {
                menuSignals.SetSelectedGameObject.Dispatch(this.gameObject);
            }
        }

        /// <summary>
        /// Clears only Combine and keeps Selected; for example, HasItem|Combine|Selected (13)
        /// becomes HasItem|Selected (9).
        /// </summary>
        private void EndCombine()
        {
            state = state & (SlotState.CombineOrSelectMask | SlotState.Selected);
        }

        /// <summary>
        /// Inspect keeps the slot non-interactable until EndInspect clears it.
        /// </summary>
        private void StartInspect()
        {
            state = state | SlotState.Inspect;
            UpdateState();
        }

        private void EndInspect()
        {
            state = state & ~SlotState.Inspect;
            UpdateState();
        }

        /// <summary>
        /// Starts the scale animation at its shrink phase, timed by a new FloatLerp from 0 to 1
        /// over CombineLerpTime with the in curve.
        /// </summary>
        public void PlayCombineAnimation()
        {
            _scaleLerping = true;
            _isCombineing = true;
            _combineTime = new FloatLerp(0, 1, InventorySlotMenuItem.CombineLerpTime, LerpCurveIn);
        }

        /// <summary>
        /// Run once when the shrink phase completes and then reset to a no-op. DoCombine fills it.
        /// </summary>
        System.Action OnFinish = () => { };

        /// <summary>
        /// Called on the target slot while combining. TryCombine reaches DoCombineTarget on every
        /// slot, but only the slot holding both Combine and Selected animates there, so this slot
        /// starts its own animation directly. The Combine dispatch and the clearing of the combine
        /// item wait until this slot's shrink finishes.
        /// </summary>
        public void DoCombine()
        {
            OnFinish=()=>{
                inventorySignals.Combine.Dispatch(itemSlot);
                inventorySignals.SetCombineItem.Dispatch(null);
            };
            inventorySignals.TryCombine.Dispatch();
            PlayCombineAnimation();
        }

        /// <summary>
        /// Animates only when both Combine and Selected are set.
        /// </summary>
        public void DoCombineTarget()
        {
            if (state.HasFlag(SlotState.CombineOrSelected))
            {
                PlayCombineAnimation();
            }
        }
        
        /// <summary>
        /// Advances one phase per frame by Time.deltaTime, and each phase ends when the FloatLerp
        /// value reaches 1. The phases are a shrink from the original scale to a third, a grow to
        /// 1.2 times, then a settle back. With an original scale of 1, the scale goes from 1 to
        /// 0.333 to 1.2 to 1.
        /// </summary>
        void LateUpdate()
        {
            if (_rectTransform == null || !_scaleLerping)
            {
                return;
            }

            //state the combine is playing
            if (_isCombineing)
            {
                float compInstance = _combineTime.GetValue(Time.deltaTime);
                if (compInstance < 1f)
                {
                    _rectTransform.localScale = Vector3.Lerp(_originalScale, (_originalScale/3), compInstance);
                }
                else
                {
                    _isCombineing = false;
                    _combineTime = new FloatLerp(0, 1, InventorySlotMenuItem.CombineLerpTime, LerpCurveOut);
                    // The end scale is set exactly because the last lerp value was below 1. The
                    // out curve is prepared here for the grow phase.
                    _rectTransform.localScale = (_originalScale/3);
                    // Replacing the callback with a no-op after it runs stops a later animation
                    // from dispatching Combine again.
                    OnFinish();
                    OnFinish = () => { };
                }
            }
            else if (!_isReturning)
            {
                float returnInstance = _combineTime.GetValue(Time.deltaTime);
                if (returnInstance < 1f)
                {
                    _rectTransform.localScale = Vector3.Lerp((_originalScale / 3), (_originalScale * 1.2F), returnInstance);
                }
                else
                {
                    _isReturning = true;
                    _rectTransform.localScale = (_originalScale * 1.2F);
                    // The settle phase lasts CombineLerpTime minus 0.04, which is 0.08 seconds.
                    _combineTime = new FloatLerp(0, 1, InventorySlotMenuItem.CombineLerpTime - 0.04f, LerpCurveReturn);
                }
            }

            else
            {
                float fromInstance = _combineTime.GetValue(Time.deltaTime);
                if (fromInstance < 1f)
                {
                    _rectTransform.localScale = Vector3.Lerp((_originalScale * 1.2F), _originalScale, fromInstance);
                }
                else
                {
                    _rectTransform.localScale = _originalScale;
                    // Both flags are cleared, so LateUpdate returns early until the next
                    // PlayCombineAnimation.
                    _scaleLerping = false;
                    _isReturning = false;
                }

            }

        }

        /// <summary>
        /// Interactable only when all four hold: the slot has an item, it is not inspecting, it is
        /// not examining unless combining, and it is not both Combine and Selected. The last test
        /// masks to bits 4 and 8 and XORs with 12. Combine|Selected gives 0 and fails, Selected
        /// alone gives 4, and neither bit gives 12.
        /// </summary>
        protected bool isInInteractableState()
        {
            return (
                state.HasFlag(SlotState.HasItem) //has item
                && !state.HasFlag(SlotState.Inspect)
                && (state.HasFlag(SlotState.Combine) || !state.HasFlag(SlotState.Examine))
                && ((((int)state & (int)SlotState.CombineOrSelected) ^ (int)SlotState.CombineOrSelected) > 0) //not the selected item while combining
            );
        }

        /// <summary>
        /// paused overrides the flags. raycastTarget follows interactable, so a non-interactable
        /// slot also stops taking pointer hits.
        /// </summary>
        void UpdateState()
        {
            if (paused || !isInInteractableState())
            {
                interactable = false;
                image.raycastTarget = false;
            }
            else
            {
                interactable = true;
                image.raycastTarget = true;
            }
        }

        /// <summary>
        /// The event system is checked before UpdateState makes the slot non-interactable, to
        /// record whether the selection should be restored later.
        /// </summary>
        void OnPause()
        {
            paused = true;
            if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject == this.gameObject)
            {
                this.reselectOnresume = true;
            }
            UpdateState();
        }

        /// <summary>
        /// UpdateState runs before reselecting, so the slot is interactable again, if its flags
        /// allow, when the selection returns to it.
        /// </summary>
        void OnResume()
        {
            paused = false;
            UpdateState();
            if (this.reselectOnresume)
            {
                this.reselectOnresume = false;
                this.menuSignals.SetSelectedGameObject.Dispatch(this.gameObject);
            }
        }

        /// <summary>
        /// Outside combine mode, an interactable slot broadcasts its item as the new selection,
        /// which drives ItemSelected on all slots. In combine mode it reports itself as the combine
        /// candidate instead. A null itemSlot skips only the first dispatch.
        /// </summary>
        public override void OnSelect(BaseEventData eventData)
        {
            base.OnSelect(eventData);
            if (IsInteractable() && !state.HasFlag(SlotState.Combine))
            {
                if (itemSlot != null)
                {
                    inventorySignals.SetSelectionToItemNew.Dispatch(this.itemSlot);
                }
            }
            if(IsInteractable() && state.HasFlag(SlotState.Combine))
            {
                inventorySignals.SetCombineItem.Dispatch(this.itemSlot);
            }
        }

        /// <summary>
        /// Ignored while this slot's own shrink phase runs. In combine mode, Submit combines with
        /// this slot; otherwise it goes to OnExamine.
        /// </summary>
        public override void Submit()
        {
            base.Submit();
            if (IsInteractable() && !_isCombineing)
            {
                if (state.HasFlag(SlotState.Combine))
                {
                    DoCombine();
                }
                else
                {
                    OnExamine();
                }
            }
        }

        /// <summary>
        /// In combine mode, cancel steps back to the combine menu: Combine is cleared on all slots,
        /// Examine is set again and the combine item is cleared. Outside combine mode, cancel
        /// closes the inventory.
        /// </summary>
        public override void OnCancel(BaseEventData eventData)
        {
            base.OnCancel(eventData);
            if (state.HasFlag(SlotState.Combine))
            {
                inventorySignals.EndCombine.Dispatch();
                inventorySignals.OpenCombineMenu.Dispatch();
                inventorySignals.SetCombineItem.Dispatch(null);
            }
            else
            {
                inventorySignals.Close.Dispatch();
            }
        }


        /// <summary>
        /// Only ControllerDPad input opens the combine menu here. For pointer input, OnPointerClick
        /// dispatches it.
        /// </summary>
        void OnExamine()
        {
            //this should be dispatched from the slot that was used
            if(InputModel.InputType == InputType.ControllerDPad)
            {
                inventorySignals.OpenCombineMenu.Dispatch();
            }
        }
        #endregion
    }
}
