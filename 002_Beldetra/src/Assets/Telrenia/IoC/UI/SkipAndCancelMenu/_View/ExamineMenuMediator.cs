/*
 * Drives the examine, interact and exit prompt buttons of an ExamineMenuView from game state,
 * which Update polls every frame. OnRegister adds signal listeners and OnRemove removes them; they
 * route show and hide requests, exit and look-at events and input type changes to the view. The
 * press handlers only play a button's press feedback. Update first chooses between the examine and
 * interact prompts from the inventory examine state, the wheel minigame and a few player states,
 * then decides the exit prompt. The last player state received through SetState is kept in a field
 * for that exit decision.
 */
using System.Linq;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common;
using Calratec;
using Calratec.InputManager.Model;
using Calratec.InputTest;
using Calratec.Menu;
using Beldetra.Refactored;
using strange.extensions.mediation.impl;
using Beldetra.UI;

namespace Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View
{
    public class ExamineMenuMediator : Mediator
    {
        [Inject] public IInputTypeModel InputTypeModel { get; set; }
        [Inject] public ExamineMenuView view { get; set; }
        [Inject] public ShowExamineMenu showExamine { get; set; }
        [Inject] public HideExamineMenu hideExamine { get; set; }
        [Inject] public ShowExitMenu showExit { get; set; }
        [Inject] public HideExitMenu hideExit { get; set; }
        [Inject] public PlayerSignals playerSignals { get; set; }
        [Inject] public InteractionWheelSignals WheelSignals { get; set; }
        [Inject] public global::Beldetra.InteractionWheel.IWheelGameMachine WheelGameMachine { get; set; }
        [Inject] public InventoryInputMap TheInventoryInputMap { get; set; }
        [Inject] public InventorySignals TheInventorySignals { get; set; }
        [Inject] public MenuSignals TheMenuSignals { get; set; }
        [Inject] public IExamineMenuModel ExamineMenuModel { get; set; }
        
        /// <summary>
        /// Holds the last state received from playerSignals.SetState and stays at the enum default
        /// until the first dispatch.
        /// </summary>
        private PlayerState currentPlayerState;
        
        /// <summary>
        /// Player states in which the exit prompt may appear, when WheelGameMachine.ShowExitButton
        /// is also set; Contains comes from System.Linq and scans this array every frame.
        /// </summary>
        public static PlayerState[] CancelableStates =
        {
            PlayerState.Cockpit,
            PlayerState.Map,
            PlayerState.ClawMachine,
            PlayerState.TubemanCam,
            PlayerState.SofaSitting,
            PlayerState.Treadmill,
            PlayerState.Fridge,
            PlayerState.Bicycle,
            PlayerState.LandingZoneRock,
            PlayerState.NomansLandRock
        };

        public override void OnRegister()
        {
            showExamine.AddListener(ShowExamine);
            hideExamine.AddListener(HideExamine);
            showExit.AddListener(ShowExit);
            hideExit.AddListener(HideExit);

            // Each of these exit events, like the menu Cancel release below, only plays the exit
            // button's press animation through PressCancel.
            playerSignals.SetState.AddListener(PlayerStateChange);
            playerSignals.ExitMapView.AddListener(PressCancel);
            playerSignals.ExitChair.AddListener(PressCancel);
            playerSignals.ExitSofa.AddListener(PressCancel);
            playerSignals.ExitTreadmill.AddListener(PressCancel);
            playerSignals.ExitBike.AddListener(PressCancel);
            playerSignals.ExitRock.AddListener(PressCancel);
            
            TheInventorySignals.LookAtItem.OnUp.AddListener(PressExamine);
            TheMenuSignals.Cancel.OnUp.AddListener(PressCancel);
            TheInventorySignals.ExamineItem.AddListener(PressInteract);
            WheelSignals.QuickExamineButtonPress.AddListener(PressExamine);
            
            // Every listener added here has a matching RemoveListener in OnRemove, so any new
            // subscription needs its pair there.
            InputTypeModel.OnInputTypeChanged.AddListener(InputTypeChanged);
        }

        public override void OnRemove()
        {
            base.OnRemove();
            showExamine.RemoveListener(ShowExamine);
            hideExamine.RemoveListener(HideExamine);
            showExit.RemoveListener(ShowExit);
            hideExit.RemoveListener(HideExit);
            
            playerSignals.SetState.RemoveListener(PlayerStateChange);
            playerSignals.ExitMapView.RemoveListener(PressCancel);
            playerSignals.ExitChair.RemoveListener(PressCancel);
            playerSignals.ExitSofa.RemoveListener(PressCancel);
            playerSignals.ExitTreadmill.RemoveListener(PressCancel);
            playerSignals.ExitBike.RemoveListener(PressCancel);
            playerSignals.ExitRock.RemoveListener(PressCancel);
            TheInventorySignals.LookAtItem.OnUp.RemoveListener(PressExamine);
            TheMenuSignals.Cancel.OnUp.RemoveListener(PressCancel);
            TheInventorySignals.ExamineItem.RemoveListener(PressInteract);
            WheelSignals.QuickExamineButtonPress.RemoveListener(PressExamine);
            
            InputTypeModel.OnInputTypeChanged.RemoveListener(InputTypeChanged);
        }

        void PlayerStateChange(PlayerState state)
        {
            currentPlayerState = state;
        }

        /// <summary>
        /// Runs only after the view has started. The first chain picks examine or interact, the
        /// second picks exit. Example: in the inventory examine state with an item held, examine is
        /// hidden, interact is shown, and the exit prompt then follows ExamineMenuOpened.
        /// </summary>
        private void Update()
        {
            if (!view.Started)
            {
                return;
            }
            
            if (TheInventoryInputMap.IsInExamineState())
            {
                if (ExamineMenuModel.HasItem)
                {
                    // Hiding examine before showing interact matters: ShowInteract does nothing
                    // while the examine canvas alpha is above zero, so interact appears on a later
                    // frame once that alpha reaches zero.
                    HideExamine();
                    ShowInteract();
                }
                else
                {
                    HideInteract();
                    ShowExamine();
                }
            }
            else if (WheelGameMachine.ButtonActive)
            {
                ShowExamine();
                HideInteract();
            }
            else if (playerSignals.GetState() == PlayerState.Map
                     || playerSignals.GetState() == PlayerState.LandingZoneRock
                     || playerSignals.GetState() == PlayerState.NomansLandRock)
            {
                ShowExamine();
                HideInteract();
            }
            else
            {
                HideExamine();
                HideInteract();
            }

            // Order matters: a cancelable state with the exit button allowed wins over the
            // inventory examine state, and only this first branch is filtered by input type
            // through ShowExit(false).
            if (WheelGameMachine.ShowExitButton && CancelableStates.Contains(currentPlayerState))
            {
                ShowExit();
            }
            else if (TheInventoryInputMap.IsInExamineState())
            {
                // From the inventory, visibility follows ExamineMenuOpened directly, so the exit
                // prompt can appear without mouse input.
                ShowExit(TheInventoryInputMap.ExamineMenuOpened());
            }
            else
            {
                HideExit();
            }
        }
        
        void PressCancel()
        {
            view.ExitPress();
        }

        void PressExamine()
        {
            view.ExaminePress();
        }

        void PressInteract()
        {
            view.PressInteract();
        }

        /// <summary>
        /// Interact and examine each turn on only while the other's canvas alpha is zero, which
        /// keeps the two prompts from showing together.
        /// </summary>
        void ShowInteract()
        {
            if (!view.ExamineMenu.CanvasGroup.AlphaGreaterThanZero())
            {
                view.InteractVisible = true;
            }
        }
        
        void HideInteract()
        {
            view.InteractVisible = false;
        }

        void ShowExamine()
        {
            if(!view.Interact.CanvasGroup.AlphaGreaterThanZero())
            {
                view.ExamineMenuVisible = true;
            }
        }

        void HideExamine()
        {
            view.ExamineMenuVisible = false;
        }

        void ShowExit()
        {
            ShowExit(false);
        }

        /// <summary>
        /// Without fromInventory, the exit prompt is shown only for mouse input; for any other
        /// input type it is actively hidden.
        /// </summary>
        void ShowExit(bool fromInventory)
        {
            if (fromInventory || view.inputType.InputType == InputType.Mouse)
            {
                view.ExitMenuVisible = true;
            }
            else
            {
                HideExit();
            }
        }

        void HideExit()
        {
            view.ExitMenuVisible = false;
        }
        
        /// <summary>
        /// Switching to a non-mouse input hides all three prompts at once. Switching back to mouse
        /// shows nothing here; Update brings the prompts back on the following frames.
        /// </summary>
        void InputTypeChanged(InputType type)
        {
            if (type != InputType.Mouse)
            {
                view.HideAll();
            }
        }
    }
}
