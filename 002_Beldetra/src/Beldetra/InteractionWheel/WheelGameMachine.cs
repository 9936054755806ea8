/*
 * Tracks, as bit flags, the conditions that block the interaction wheel button, and turns those
 * flags into show or hide signals each frame. Handlers wired in OnConstruct set or clear one flag
 * each as dialogue, inventory, wheel, player, item and loading signals arrive. Every write goes
 * through TheWheelState, which dispatches WheelStateChanged. On each pauseable late update,
 * OnLateUpdate dispatches again with the player state attached if the flags differ from the last
 * ones seen. It then shows the button when no flag is set, or hides it unless the wheel is open.
 * Deconstruct, hooked to scene exit, drops every subscription.
 */
using Calratec;
using Calratec.Dialog;
using Calratec.Extensions;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.InteractiveItem.Signals;
using Beldetra.Refactored;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Beldetra.InteractionWheel
{
    public class WheelGameMachine : IWheelGameMachine
    {
        [Inject]
        public DialogSignals dialogueSignals { get; set; }

        [Inject]
        public InventoryACAnimatorSignals inventorySignals { get; set; }

        [Inject]
        public InteractionWheelSignals interactionWheelSignals { get; set; }
        [Inject]
        public InteractionWheelsAnimatorSignals interactionWheelAnimatorSignals { get; set; }

        [Inject]
        public PlayerSignals playerSignals { get; set; }

        [Inject]
        public GameSignals TheGameSignals { get; set; }

        [Inject]
        public PauseableSignals ThePauseableSignals { get; set; }

        [Inject]
        public Calratec.Scripts.PauseGame pauseSignal { get; set; }

        [Inject]
        public Calratec.Scripts.UnpauseGame unpauseSignal { get; set; }

        /// <summary>
        /// Each blocking condition is one bit, so several can hold at once; Show is 0, the value
        /// with nothing set. CollectItems and ShowExitButton are masks rather than states:
        /// CollectItems is 62 (bits 1 to 5) and ShowExitButton is 22 (Inventory 2, Dialogue 4,
        /// wheel open 16). Default is 33, which is NoItem plus Loading.
        /// </summary>
        [Flags]
        public enum WheelState
        {
            Show = 0,           //Button Always Show
            Loading = 1 << 0,   //Loading - Cannot show
            Inventory = 1 << 1, //Home Inventory/Moth open - Cannot show
            Dialogue = 1 << 2,  //Dialogue box is appearing - Hide the button
            Player = 1 << 3,    //Outwith the normal player state - Hide the button
            InteractionWheelOpen = 1 << 4, //Hide the button, show the exit button
            NoItem = 1 << 5, //When no item, it's more difficult to show the button
            CollectItems = (1 << 5) | (1 << 4) | (1 << 3) | (1 << 2) | (1 << 1),  //Correct state to start showing the button
            ShowExitButton = (1 << 4) | (1 << 2) | (1 << 1),  //Correct state to show the wheel open exit button
            Default = 1 << 5 | (1 << 0) | Show,
        };

        /// <summary>
        /// Starts as Default, so the button stays hidden until StartGame clears Loading and
        /// WheelHasItem(true) clears NoItem.
        /// </summary>
        private WheelState _wheelState = WheelState.Default;
        private readonly Signal<WheelStateChangeData> _wheelStateChanged = new Signal<WheelStateChangeData>();

        /// <summary>
        /// Every write dispatches WheelStateChanged with the old and new flags, even one that
        /// leaves the flags unchanged. Both are converted to WheelStateObjects whose ThePlayerState
        /// stays at its default. The handlers' compound operators such as |= read and write through
        /// this property.
        /// </summary>
        private WheelState TheWheelState
        {
            get
            {
                return _wheelState;
            }

            set
            {
                WheelState lastState = _wheelState;
                _wheelState = value;
                WheelStateChanged.Dispatch(new WheelStateChangeData(lastState, _wheelState));
            }
        }
        /// <summary>
        /// True only when no flag at all is set; unlike CollectItems, Loading and NoItem also block
        /// it.
        /// </summary>
        public bool ButtonActive
        {
            get
            {
                return _wheelState == WheelState.Show;
            }
        }

        private void logFlag()
        {
            Debug.Log(
                "State change (" + TheWheelState + ") : "
                + "D(" + TheWheelState.HasFlag(WheelState.Dialogue) + "), "
                + "Inv(" + TheWheelState.HasFlag(WheelState.Inventory) + "), "
                + "P(" + TheWheelState.HasFlag(WheelState.Player) + "), "
                + "IW(" + TheWheelState.HasFlag(WheelState.InteractionWheelOpen) + "), "
                + "NoItem(" + TheWheelState.HasFlag(WheelState.NoItem) + ")\n"
                + ", Collect?(" + TheWheelState.HasFlag(WheelState.CollectItems)
                );
        }
        /// <summary>
        /// ~state &amp; mask equals the mask only when every mask bit is clear in the state, so
        /// Loading alone does not block it. E.g. state 1 (Loading): ~1 &amp; 62 = 62, true; state 4
        /// (Dialogue): ~4 &amp; 62 = 58, false.
        /// </summary>
        public bool CollectItems
        {
            get
            {
                return WheelState.CollectItems == (~_wheelState & WheelState.CollectItems);
            }
        }
        public bool IsInInventory
        {
            get
            {
                return _wheelState.HasFlag(WheelState.Inventory);
            }
        }
        
        public bool IsLoading
        {
            get
            {
                return _wheelState.HasFlag(WheelState.Loading);
            }
        }

        public bool IsInDialogue
        {
            get
            {
                return _wheelState.HasFlag(WheelState.Dialogue);
            }
        }
        /// <summary>
        /// Same mask test as CollectItems with mask 22: true when Inventory, Dialogue and
        /// InteractionWheelOpen are all clear, whatever the Player, NoItem and Loading bits hold.
        /// </summary>
        public bool ShowExitButton
        {
            get
            {
                return WheelState.ShowExitButton == (~_wheelState & WheelState.ShowExitButton);
            }
        }
        public bool WheelOpen
        {
            get
            {
                return _wheelState.HasFlag(WheelState.InteractionWheelOpen);
            }
        }
        public bool PlayerInteracting
        {
            get
            {
                return _wheelState.HasFlag(WheelState.Player);
            }
        }
        /// <summary>
        /// Read from the last playerSignals.SetState value, not from the flags; before the first
        /// such dispatch it holds PlayerState's default.
        /// </summary>
        public bool PlayerNormal
        {
            get
            {
                return thePlayerState == PlayerState.Normal;
            }
        }
        public bool HasItem
        {
            get
            {
                return !_wheelState.HasFlag(WheelState.NoItem);
            }
        }

        public Signal<WheelStateChangeData> WheelStateChanged
        {
            get { return _wheelStateChanged; }
        }

        private SignalHandler _theSignalHandler;

        [Inject]
        public GameSessionController SessionController { get; set; }


        private WheelStateChangeData _stateData;

        [Inject]
        public PlayerSignals ThePlayerSignals { get; set; }

        /// <summary>
        /// Subscribed to ThePauseableSignals.LateUpdate in OnConstruct. lastState starts as Show
        /// (0) while the flags start as Default (33), so the first run dispatches unless the flags
        /// have already reached 0.
        /// </summary>
        private void OnLateUpdate()
        {
            WheelStateObject wso = TheWheelState;
            if (lastState.State != TheWheelState)
            {
                // Unlike the setter's dispatch, this one carries the player state, read from
                // ThePlayerSignals at the time the change is seen.
                wso.ThePlayerState = ThePlayerSignals.GetState();
                WheelStateChangeData current = new WheelStateChangeData(lastState, wso);

                WheelStateChanged.Dispatch(current);
                // Stored so the next frame compares against the flags seen at this dispatch.
                lastState = wso;
            }
            // After every frame this leaves InNormalState equal to CollectItems.
            if(CollectItems)
            {
                if(!InNormalState)
                {
                    InNormalState = true;
                }
            } else
            {
                InNormalState = false;
            }
            // These signals go out on every late update, not only when something changes. While
            // the wheel is open and some flag is set, neither is sent, so the button and its
            // highlighting are left as they are here.
            if(ButtonActive)
            {
                ShowButton();
            }else if(!WheelOpen)
            {
                HideButton();
            } 
        }
        private bool InNormalState = true;

        private SignalHandler theSignalHandler;
       
        private PlayerState thePlayerState;

        private WheelStateObject lastState = WheelState.Show;
        /// <summary>
        /// Runs after injection, so the injected signal objects used below are already set. All
        /// subscriptions go through one SignalHandler, which lets Deconstruct remove them together.
        /// </summary>
        [PostConstruct]
        public void OnConstruct()
        {
            theSignalHandler = new SignalHandler();

            theSignalHandler.AddActionToSignal(OnLateUpdate, ThePauseableSignals.LateUpdate);

            theSignalHandler.AddActionToSignal<IChoice>(AddDialogue, dialogueSignals.DisplayDialogueChoice);
            // Lip-sync statements reach the overload that checks AllowMovement; choices and
            // animations always set the Dialogue flag.
            theSignalHandler.AddActionToSignal<IStatement, float, Action<bool>>(AddDialogue, dialogueSignals.PlayLipSync);
            theSignalHandler.AddActionToSignal<IAnimation, Action>(AddDialogue, dialogueSignals.PlayAnimation);
            theSignalHandler.AddActionToSignal<DialogueEndData>(RemoveDialogue, dialogueSignals.DialogFinished);

            // Three openers set the Inventory bit and two closers clear it. The bit is not a
            // count, so one close clears it however many opens came before.
            theSignalHandler.AddActionToSignal(AddInventory, inventorySignals.BaseLayer_Open.OnEnter);
            theSignalHandler.AddActionToSignal(AddInventory, inventorySignals.DisplayInvButton_OpenInvButtonDown.OnEnter);
            theSignalHandler.AddActionToSignal(AddInventory, inventorySignals.BaseLayer_OpenMoth.OnEnter);
            theSignalHandler.AddActionToSignal(RemoveInventory, inventorySignals.BaseLayer_Close.OnEnter);
            theSignalHandler.AddActionToSignal(RemoveInventory, inventorySignals.BaseLayer_OpenMoth.OnExit);

            theSignalHandler.AddActionToSignal<InteractionWheelState>(InteractionWheelStateChanged, interactionWheelSignals.SetState);

            theSignalHandler.AddActionToSignal<PlayerState>(PlayerStateChange, playerSignals.SetState);
            theSignalHandler.AddActionToSignal(PlayerResting, playerSignals.ReturnToRestingState);
            theSignalHandler.AddActionToSignal<bool>(SetHasItem, interactionWheelSignals.WheelHasItem);

            // Loading is cleared when a game starts and set when it stops.
            theSignalHandler.AddActionToSignal(() =>
            {
                SetLoading(false);
            }, TheGameSignals.StartGame);
            theSignalHandler.AddActionToSignal(() =>
            {
                SetLoading(true);
            }, TheGameSignals.StopGame);

            // Pause only changes highlighting, not the flags, so it never decides whether the
            // button is shown.
            theSignalHandler.AddActionToSignal(() =>
            {
                SetPaused(true);
            }, pauseSignal);
            theSignalHandler.AddActionToSignal(() =>
            {
                SetPaused(false);
            }, unpauseSignal);


            // Unsubscribes everything on scene exit, including the late update, so this object
            // stops reacting to signals.
            theSignalHandler.AddActionToSignal(Deconstruct, TheGameSignals.ExitingScene);
        }


        /// <summary>
        /// The null check makes a call before OnConstruct do nothing.
        /// </summary>
        public void Deconstruct()
        {
            if (theSignalHandler != null) theSignalHandler.RemoveAll();
        }

        /// <summary>
        /// A statement that allows movement clears the flag, so lines the player can walk during
        /// don't count as dialogue for the button.
        /// </summary>
        private void AddDialogue(IStatement statement, float normalizedTime, Action<bool> callback)
        {
            if (!statement.AllowMovement)
            {
                TheWheelState |= WheelState.Dialogue;
            }
            else
            {
                TheWheelState &= ~WheelState.Dialogue;
            }
        }
        private void AddDialogue(IAnimation animation, Action callback)
        {
            TheWheelState |= WheelState.Dialogue;
        }
        private void AddDialogue(IChoice choice)
        {
            TheWheelState |= WheelState.Dialogue;
        }

        /// <summary>
        /// An incomplete finish leaves the Dialogue flag set; it is cleared only when data.complete
        /// is true.
        /// </summary>
        private void RemoveDialogue(DialogueEndData data)
        {
            if (data.complete)
            {
                TheWheelState &= ~WheelState.Dialogue;
            }
        }


        private void AddInventory()
        {
            TheWheelState |= WheelState.Inventory;
        }
        private void RemoveInventory()
        {
            TheWheelState &= ~WheelState.Inventory;
        }

        /// <summary>
        /// The raw state is kept for PlayerNormal; the flag only records whether the state is in
        /// PlayerStateMachine.ValidRestingStates.
        /// </summary>
        private void PlayerStateChange(PlayerState state)
        {
            thePlayerState = state;
            if (PlayerStateMachine.ValidRestingStates.Contains(state))
            {
                TheWheelState &= ~WheelState.Player;
            }
            else
            {
                TheWheelState |= WheelState.Player;
            }
        }

        /// <summary>
        /// Clears the flag without touching thePlayerState, which only SetState updates.
        /// </summary>
        private void PlayerResting()
        {
            TheWheelState &= ~WheelState.Player;
        }

        /// <summary>
        /// Closed and ButtonActive count as not open; any other wheel state sets the bit, which
        /// keeps OnLateUpdate from hiding the button.
        /// </summary>
        private void InteractionWheelStateChanged(InteractionWheelState state)
        {
            if (state == InteractionWheelState.Closed || state == InteractionWheelState.ButtonActive)
            {
                TheWheelState &= ~WheelState.InteractionWheelOpen;
            }
            else
            {
                TheWheelState |= WheelState.InteractionWheelOpen;
            }
        }

        /// <summary>
        /// The flag is stored inverted: true clears NoItem, false sets it.
        /// </summary>
        private void SetHasItem(bool hasItem)
        {
            if (hasItem)
            {
                TheWheelState &= ~WheelState.NoItem;
            }
            else
            {
                TheWheelState |= WheelState.NoItem;
            }
        }

        [Inject]
        public InteractionWheelSignals TheInteractionWheelSignals { get; set; }

        /// <summary>
        /// Records that HideButton suspended highlighting, so unpausing does not resume it while
        /// the button is hidden.
        /// </summary>
        bool highlighingSuspended = false;
        private void ShowButton()
        {
            highlighingSuspended = false;
           
            interactionWheelSignals.ContinueHighlighting.Dispatch();
            TheInteractionWheelSignals.AnimatorToButtonActive.Dispatch();
        }

        private void HideButton()
        {
            interactionWheelSignals.SuspendHighlighting.Dispatch();
            highlighingSuspended = true;

            TheInteractionWheelSignals.AnimatorToClose.Dispatch();
        }

        /// <summary>
        /// Pause always suspends highlighting. Resume continues it only if HideButton was not the
        /// last of ShowButton and HideButton to run.
        /// </summary>
        private void SetPaused(bool isPaused)
        {
            if (isPaused)
            {
                interactionWheelSignals.SuspendHighlighting.Dispatch();
            }
            else if (!highlighingSuspended)
            {
                interactionWheelSignals.ContinueHighlighting.Dispatch();
            }
        }

        private void SetLoading(bool isLoading)
        {
            if (isLoading)
            {
                TheWheelState |= WheelState.Loading;
            }
            else
            {
                TheWheelState &= ~WheelState.Loading;
            }
        }


    }
}
