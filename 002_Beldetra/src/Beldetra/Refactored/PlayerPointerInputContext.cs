/*
 * Maps pointer, button and axis input to player signals, with different rules for each player
 * state. ConstructMap builds one PointerInputHandlingState per numeric state id and registers each
 * with AddState. Each state holds typed pointer actions (item, inventory, navigation arrow),
 * optional button or two-axis actions and, in some states, an action set with SetDefaultAction.
 * Dispatching the PlayerSignals.SetState signal switches the active state through the private
 * SetState. ConstructMap selects the Normal state last, after every state exists. Most handlers
 * dispatch injected signals, and many set args.handled to mark the event as handled.
 */
using System;
using UnityEngine;
using Calratec.InputTest;
using Calratec.InputManager;
using Assets.Beldetra.IoC;
using Assets.Beldetra.IoC.Cinema.Common;
using Beldetra.Player.Move;

namespace Beldetra.Refactored
{
   public class PlayerPointerInputContext : Calratec.InputManager.StateDrivenPointerInputContext<PointerEventArgs>
   {
      /// <summary>
      /// ConstructMap reads ThePlayerSignals, TheTreadmillSignals, TheClawMachineSignals and
      /// TheBicycleSignals while building states, so injection must finish before it runs; the
      /// other injected members are read only when input arrives.
      /// </summary>
      [Inject]
      public PlayerSignals ThePlayerSignals
      {
         get;
         set;
      }

      [Inject]
      public InventorySignals InventorySignals
      {
         get;
         set;
      }

      [Inject]
      public ClawMachineSignals TheClawMachineSignals
      {
         get;
         set;
      }

      [Inject]
      public BicycleSignals TheBicycleSignals
      {
         get;
         set;
      }

      [Inject]
      public TreadmillSignals TheTreadmillSignals
      {
         get;
         set;
      }

      /// <summary>
      /// Queried for CanBeInterrupted at click time; walk-to clicks, arrow clicks in the normal
      /// state and the auto-move inventory check depend on it.
      /// </summary>
      [Inject]
      public IPlayerMoveMono Player
      {
         get;
         set;
      }

      /// <summary>
      /// Built once in ConstructMap and used as the default action of both the normal and the
      /// auto-move state.
      /// </summary>
      private PointerAction<PointerEventArgs> walkToAction;

      private bool running;

      /// <summary>
      /// A single instance added to many states; each callback only sets handled, so item hovers
      /// and clicks are marked handled without any other effect in those states.
      /// </summary>
      private PointerAction<ItemPointerEventArgs> BlockItemPointerAction;

      public PlayerPointerInputContext()
      {
      }

      [PostConstruct]
      public void OnRegister()
      {

      }

      protected override void ConstructMap()
      {
         base.DefaultPriority = 10;
         // Lets other code switch input states by dispatching SetState; the listener is the
         // private overload that casts the enum to an int id.
         ThePlayerSignals.SetState.AddListener(new Action<PlayerState>(this.SetState));
         // Must be built before the In* calls below, which add this field to their states;
         // building it later would hand them null.
         this.BlockItemPointerAction = new PointerAction<ItemPointerEventArgs>
         {
            OnClick = delegate (ItemPointerEventArgs args)
            {
               args.handled = true;
            },
            OnEnter = delegate (ItemPointerEventArgs args)
            {
               args.handled = true;
            },
            OnLeave = delegate (ItemPointerEventArgs args)
            {
               args.handled = true;
            },
            OnOver = delegate (ItemPointerEventArgs args)
            {
               args.handled = true;
            }
         };
         // Example: a double click arrives with ClickNumber 2, so RunIncrease is sent before
         // MoveToPosition; a single click sends RunDecrease, so every click also sets the pace.
         // Built before InNormalState and InAutoMove, which pass this field to SetDefaultAction.
         this.walkToAction = new PointerAction<PointerEventArgs>
         {
            OnClick = delegate (PointerEventArgs args)
            {
               if (Player.CanBeInterrupted)
               {
                  if (args.ClickNumber > 1)
                  {
                     ThePlayerSignals.RunIncrease.Dispatch();
                  }
                  else
                  {
                     ThePlayerSignals.RunDecrease.Dispatch();
                  }
                  ThePlayerSignals.MoveToPosition.Dispatch(args.Position);
               }
            }
         };
         // Each In* call registers one state under its id; all of them must run before the
         // SetState call at the end.
         this.InNormalState();
         this.InTreadmillState();
         this.InParkGateState();
         this.InTubemanState();
         this.InCockpitState();
         this.InBlockingInteractionWheelAndInventory();
         this.InAutoMove();
         this.InMapState();
         this.InSofaState();
         this.InSupplyCrate();
         this.InFridgeState();
         this.InAutoPosition();
         this.InClawMachineState();
         this.InTripState();
         this.InBicycleState();

         // Two rock state ids get identical handlers from the same builder.
         InRockState(19);
         InRockState(20);

         // Selects the Normal state only once every state has been added.
         this.SetState(PlayerState.Normal);
      }

      /// <summary>
      /// State 5: items are blocked and an arrow click exits the sofa; this state registers no
      /// inventory handler.
      /// </summary>
      private void InSofaState()
      {
         PointerInputHandlingState<PointerEventArgs> pointerInputHandlingState = new PointerInputHandlingState<PointerEventArgs>(5);
         pointerInputHandlingState.AddPointerAction<ItemPointerEventArgs>(this.BlockItemPointerAction);
         pointerInputHandlingState.AddPointerAction<NavigationArrowEventArgs>(new PointerAction<NavigationArrowEventArgs>
         {
            OnClick = delegate (NavigationArrowEventArgs args)
            {
               this.ThePlayerSignals.ExitSofa.Dispatch();
            }
         });

         base.AddState(pointerInputHandlingState);
      }

      /// <summary>
      /// State 18: blocks item interaction and opens the inventory on inventory clicks; no arrow
      /// handler is registered here.
      /// </summary>
      private void InSupplyCrate()
      {
         PointerInputHandlingState<PointerEventArgs> pointerInputHandlingState = new PointerInputHandlingState<PointerEventArgs>(18, 5);
         pointerInputHandlingState.AddPointerAction<ItemPointerEventArgs>(this.BlockItemPointerAction);
         pointerInputHandlingState.AddPointerAction<InventoryPointerEventArgs>(new PointerAction<InventoryPointerEventArgs>
         {
            OnClick = delegate (InventoryPointerEventArgs args)
            {
               InventorySignals.TryToOpen.Dispatch();
               args.handled = true;
            }
         });
         base.AddState(pointerInputHandlingState);
      }

      /// <summary>
      /// State 6 binds the alternating PC buttons to treadmill Examine and Select, exits on arrow
      /// clicks, opens the inventory, and turns plain clicks into alternating button presses.
      /// </summary>
      private void InTreadmillState()
      {
         PointerInputHandlingState<PointerEventArgs> TreadmillState = new PointerInputHandlingState<PointerEventArgs>(6, 5);
         TreadmillState.AddAction(TheTreadmillSignals.Examine, ButtonGameInputs.PCAlternatingButton2);
         TreadmillState.AddAction(TheTreadmillSignals.Select, ButtonGameInputs.PCAlternatingButton1);
         TreadmillState.AddPointerAction<NavigationArrowEventArgs>(new PointerAction<NavigationArrowEventArgs>
         {
            OnClick = delegate (NavigationArrowEventArgs args)
            {
               TheTreadmillSignals.Exit.Dispatch();
            }
         });

         TreadmillState.AddPointerAction<InventoryPointerEventArgs>(new PointerAction<InventoryPointerEventArgs>
         {
            OnClick = delegate (InventoryPointerEventArgs args)
            {
               InventorySignals.TryToOpen.Dispatch();
               args.handled = true;
            }
         });

         // Trace: with altButton false, the first click sends Examine.OnDown and sets it to true;
         // the second sends Select.OnDown and sets it back to false. altButton is the same field
         // the bicycle default action toggles, so the phase carries over between those two states.
         var defaultBicyclePointerAction = new PointerAction<PointerEventArgs>
         {
            OnClick = delegate (PointerEventArgs args)
            {
               if (altButton)
               {
                  TheTreadmillSignals.Select.OnDown.Dispatch();
                  altButton = false;
               }
               else
               {
                  TheTreadmillSignals.Examine.OnDown.Dispatch();
                  altButton = true;
               }
               args.handled = true;
            }
         };

         TreadmillState.SetDefaultAction(defaultBicyclePointerAction);
         AddState(TreadmillState);
      }

      /// <summary>
      /// State 16: blocks items and opens the inventory; it has no arrow or default action.
      /// </summary>
      private void InParkGateState()
      {
         PointerInputHandlingState<PointerEventArgs> ParkGateState = new PointerInputHandlingState<PointerEventArgs>(16, 5);
         ParkGateState.AddPointerAction<ItemPointerEventArgs>(this.BlockItemPointerAction);

         ParkGateState.AddPointerAction<InventoryPointerEventArgs>(new PointerAction<InventoryPointerEventArgs>
         {
            OnClick = delegate (InventoryPointerEventArgs args)
            {
               InventorySignals.TryToOpen.Dispatch();
               args.handled = true;
            }
         });

         AddState(ParkGateState);
      }


      /// <summary>
      /// Builds a rock state under the given id. Arrow clicks exit the rock without setting
      /// handled, while inventory clicks set it.
      /// </summary>
      private void InRockState(int state)
      {
         PointerInputHandlingState<PointerEventArgs> RockState = new PointerInputHandlingState<PointerEventArgs>(state);
         RockState.AddPointerAction<NavigationArrowEventArgs>(new PointerAction<NavigationArrowEventArgs>
         {
            OnClick = delegate (NavigationArrowEventArgs args)
            {
               this.ThePlayerSignals.ExitRock.Dispatch();
            }

         });

         RockState.AddPointerAction<ItemPointerEventArgs>(this.BlockItemPointerAction);

         RockState.AddPointerAction<InventoryPointerEventArgs>(new PointerAction<InventoryPointerEventArgs>
         {
            OnClick = delegate (InventoryPointerEventArgs args)
            {
               InventorySignals.TryToOpen.Dispatch();
               args.handled = true;
            }
         });

         base.AddState(RockState);
      }

      /// <summary>
      /// State 17. Unlike the other exit arrow handlers in this class, this one also sets handled.
      /// </summary>
      private void InTubemanState()
      {
         PointerInputHandlingState<PointerEventArgs> TubemanState = new PointerInputHandlingState<PointerEventArgs>(17, 5);
         TubemanState.AddPointerAction<NavigationArrowEventArgs>(new PointerAction<NavigationArrowEventArgs>
         {
            OnClick = delegate (NavigationArrowEventArgs args)
            {
               this.ThePlayerSignals.ExitTube.Dispatch();
               args.handled = true;
            }

         });

         TubemanState.AddPointerAction<ItemPointerEventArgs>(this.BlockItemPointerAction);

         TubemanState.AddPointerAction<InventoryPointerEventArgs>(new PointerAction<InventoryPointerEventArgs>
         {
            OnClick = delegate (InventoryPointerEventArgs args)
            {
               InventorySignals.TryToOpen.Dispatch();
               args.handled = true;
            }
         });

         base.AddState(TubemanState);
      }

      /// <summary>
      /// State 7: an arrow click exits the fridge, items are blocked and inventory clicks open the
      /// inventory.
      /// </summary>
      private void InFridgeState()
      {
         PointerInputHandlingState<PointerEventArgs> FridgeState = new PointerInputHandlingState<PointerEventArgs>(7);
         FridgeState.AddPointerAction<NavigationArrowEventArgs>(new PointerAction<NavigationArrowEventArgs>
         {
            OnClick = delegate (NavigationArrowEventArgs args)
            {
               this.ThePlayerSignals.ExitFridge.Dispatch();
            }
         });

         FridgeState.AddPointerAction<ItemPointerEventArgs>(this.BlockItemPointerAction);

         FridgeState.AddPointerAction<InventoryPointerEventArgs>(new PointerAction<InventoryPointerEventArgs>
         {
            OnClick = delegate (InventoryPointerEventArgs args)
            {
               InventorySignals.TryToOpen.Dispatch();
               args.handled = true;
            }
         });
         base.AddState(FridgeState);
      }

      /// <summary>
      /// Converts the enum to the int id the states were registered under. Each id passed in an In*
      /// method must equal the matching PlayerState value for a signal to reach the intended state.
      /// </summary>
      private void SetState(PlayerState playerState)
      {
         base.SetState((int)playerState, false);
      }

      /// <summary>
      /// State 4: an arrow click leaves the map view, items are blocked and inventory clicks open
      /// the inventory.
      /// </summary>
      private void InMapState()
      {
         PointerInputHandlingState<PointerEventArgs> pointerInputHandlingState = new PointerInputHandlingState<PointerEventArgs>(4, 5);
         pointerInputHandlingState.AddPointerAction<NavigationArrowEventArgs>(new PointerAction<NavigationArrowEventArgs>
         {
            OnClick = delegate (NavigationArrowEventArgs args)
            {
               this.ThePlayerSignals.ExitMapView.Dispatch();
            }
         });

         pointerInputHandlingState.AddPointerAction<ItemPointerEventArgs>(this.BlockItemPointerAction);

         pointerInputHandlingState.AddPointerAction<InventoryPointerEventArgs>(new PointerAction<InventoryPointerEventArgs>
         {
            OnClick = delegate (InventoryPointerEventArgs args)
            {
               InventorySignals.TryToOpen.Dispatch();
               args.handled = true;
            }
         });
         base.AddState(pointerInputHandlingState);
      }

      /// <summary>
      /// State 3: input here can break out of an automatic move, and ground clicks still walk.
      /// </summary>
      private void InAutoMove()
      {
         PointerInputHandlingState<PointerEventArgs> pointerInputHandlingState = new PointerInputHandlingState<PointerEventArgs>(3, 5);
         pointerInputHandlingState.AddTwoAxisAction(0, new TwoAxisAction
         {
            OnStay = delegate (Calratec.InputManager.ITwoAxisControl axis)
            {
               // Dead zone: a stick value of (0.2, 0.25) has a magnitude of about 0.32, so it
               // cancels the auto-move; smaller drift below 0.3 is ignored while the stick is
               // held.
               if (axis.Value.magnitude > 0.3f)
               {
                  this.ThePlayerSignals.CancelPlayerAutoMove.Dispatch();
               }
            },
            OnRelease = delegate ()
            {
               // Both release and stopped input send SlowSpeedDown, so the player slows whichever
               // way the stick input ends.
               this.ThePlayerSignals.SlowSpeedDown.Dispatch();
            },
            OnInputStopped = delegate ()
            {
               this.ThePlayerSignals.SlowSpeedDown.Dispatch();
            }
         });

         pointerInputHandlingState.AddPointerAction<InventoryPointerEventArgs>(new PointerAction<InventoryPointerEventArgs>
         {
            OnClick = delegate (InventoryPointerEventArgs args)
            {
               // While the player can be interrupted, the inventory click only cancels the
               // auto-move and leaves handled unset; otherwise it opens the inventory and marks
               // the event handled.
               if (Player.CanBeInterrupted)
               {
                  this.ThePlayerSignals.CancelPlayerAutoMove.Dispatch();
               }
               else
               {
                  InventorySignals.TryToOpen.Dispatch();
                  args.handled = true;
               }
            }
         });


         // Ground clicks during an auto-move use the same walk-to logic as the normal state.
         pointerInputHandlingState.SetDefaultAction(this.walkToAction);
         base.AddState(pointerInputHandlingState);
      }

      /// <summary>
      /// State 2: only inventory clicks act. The default action marks every click, down, up, enter,
      /// leave and over as handled.
      /// </summary>
      private void InBlockingInteractionWheelAndInventory()
      {
         PointerInputHandlingState<PointerEventArgs> pointerInputHandlingState = new PointerInputHandlingState<PointerEventArgs>(2, 5);
         pointerInputHandlingState.AddPointerAction<InventoryPointerEventArgs>(new PointerAction<InventoryPointerEventArgs>
         {
            OnClick = delegate (InventoryPointerEventArgs args)
            {
               InventorySignals.TryToOpen.Dispatch();
               args.handled = true;
            }
         });

         pointerInputHandlingState.SetDefaultAction(new PointerAction<PointerEventArgs>
         {
            OnClick = delegate (PointerEventArgs args)
            {
               args.handled = true;
            },
            OnDown = delegate (PointerEventArgs args)
            {
               args.handled = true;
            },
            OnUp = delegate (PointerEventArgs args)
            {
               args.handled = true;
            },
            OnEnter = delegate (PointerEventArgs args)
            {
               args.handled = true;
            },
            OnLeave = delegate (PointerEventArgs args)
            {
               args.handled = true;
            },
            OnOver = delegate (PointerEventArgs args)
            {
               args.handled = true;
            }
         });
         base.AddState(pointerInputHandlingState);
      }

      /// <summary>
      /// State 8: inventory clicks open the inventory. The default action marks click, down and up
      /// as handled, but not enter, leave or over.
      /// </summary>
      private void InAutoPosition()
      {
         PointerInputHandlingState<PointerEventArgs> pointerInputHandlingState = new PointerInputHandlingState<PointerEventArgs>(8, 5);
         pointerInputHandlingState.AddPointerAction<InventoryPointerEventArgs>(new PointerAction<InventoryPointerEventArgs>
         {
            OnClick = delegate (InventoryPointerEventArgs args)
            {
               InventorySignals.TryToOpen.Dispatch();
               args.handled = true;
            }
         });

         pointerInputHandlingState.SetDefaultAction(new PointerAction<PointerEventArgs>
         {
            OnClick = delegate (PointerEventArgs args)
            {
               args.handled = true;
            },
            OnDown = delegate (PointerEventArgs args)
            {
               args.handled = true;
            },
            OnUp = delegate (PointerEventArgs args)
            {
               args.handled = true;
            }
         });
         base.AddState(pointerInputHandlingState);
      }

      /// <summary>
      /// State 0. Navigation arrows repeat walkToAction's logic on the arrow event, so the player
      /// heads for the arrow's Position, which the destination constructor of
      /// NavigationArrowEventArgs sets.
      /// </summary>
      private void InNormalState()
      {
         PointerInputHandlingState<PointerEventArgs> pointerInputHandlingState = new PointerInputHandlingState<PointerEventArgs>(0);

         pointerInputHandlingState.AddPointerAction<NavigationArrowEventArgs>(new PointerAction<NavigationArrowEventArgs>
         {
            OnClick = delegate (NavigationArrowEventArgs args)
            {
               if (Player.CanBeInterrupted)
               {
                  if (args.ClickNumber > 1)
                  {
                     ThePlayerSignals.RunIncrease.Dispatch();
                  }
                  else
                  {
                     ThePlayerSignals.RunDecrease.Dispatch();
                  }
                  ThePlayerSignals.MoveToPosition.Dispatch(args.Position);
               }
            }

         });
         pointerInputHandlingState.SetDefaultAction(this.walkToAction);
         base.AddState(pointerInputHandlingState);
      }

      /// <summary>
      /// State 1 has only an arrow handler, which exits the chair; items and inventory clicks get
      /// no handler here.
      /// </summary>
      private void InCockpitState()
      {
         PointerInputHandlingState<PointerEventArgs> pointerInputHandlingState = new PointerInputHandlingState<PointerEventArgs>(1);
         pointerInputHandlingState.AddPointerAction<NavigationArrowEventArgs>(new PointerAction<NavigationArrowEventArgs>
         {
            OnClick = delegate (NavigationArrowEventArgs args)
            {
               this.ThePlayerSignals.ExitChair.Dispatch();
            }
         });
         base.AddState(pointerInputHandlingState);
      }

      /// <summary>
      /// State 9 forwards the game's button and two-axis inputs to the claw machine signals through
      /// AddAction.
      /// </summary>
      private void InClawMachineState()
      {
         PointerInputHandlingState<PointerEventArgs> clawMachineState = new PointerInputHandlingState<PointerEventArgs>(9);
         clawMachineState.AddAction(TheClawMachineSignals.Cancel, ButtonGameInputs.Cancel);
         clawMachineState.AddAction(TheClawMachineSignals.Examine, ButtonGameInputs.Examine);
         clawMachineState.AddAction(TheClawMachineSignals.Select, ButtonGameInputs.Select);
         clawMachineState.AddAction(TheClawMachineSignals.LeftAuxilliary, ButtonGameInputs.LeftAuxiliary);
         clawMachineState.AddAction(TheClawMachineSignals.RightAuxilliary, ButtonGameInputs.RightAuxiliary);
         clawMachineState.AddAction(TheClawMachineSignals.Move, TwoAxisGameInputs.Move);

         // Raw button ids 8 and 2 are wired by number rather than through ButtonGameInputs; their
         // OnDown quick-swaps or opens the inventory.
         var openInventoryAction = new global::Calratec.InputManager.ButtonAction();
         openInventoryAction.OnDown += delegate ()
         {
            InventorySignals.TryToOpen.Dispatch();
         };
         var quickSwapAction = new global::Calratec.InputManager.ButtonAction();
         quickSwapAction.OnDown += delegate ()
         {
            InventorySignals.TryToQuickSwap.Dispatch();
         };
         clawMachineState.AddButtonAction(8, quickSwapAction);
         clawMachineState.AddButtonAction(2, openInventoryAction);

         clawMachineState.AddPointerAction<NavigationArrowEventArgs>(new PointerAction<NavigationArrowEventArgs>
         {
            OnClick = delegate (NavigationArrowEventArgs args)
            {
               // Fires the claw Cancel signal's OnUp directly; this is the same signal that
               // AddAction bound to ButtonGameInputs.Cancel.
               this.TheClawMachineSignals.Cancel.OnUp.Dispatch();
            }
         });

         clawMachineState.AddPointerAction<ItemPointerEventArgs>(this.BlockItemPointerAction);

         clawMachineState.AddPointerAction<InventoryPointerEventArgs>(new PointerAction<InventoryPointerEventArgs>
         {
            OnClick = delegate (InventoryPointerEventArgs args)
            {
               InventorySignals.TryToOpen.Dispatch();
               args.handled = true;
            }
         });

         AddState(clawMachineState);

      }

      /// <summary>
      /// State 11 routes stick 0 to MoveTrip and keeps the inventory buttons working.
      /// </summary>
      private void InTripState()
      {
         PointerInputHandlingState<PointerEventArgs> tripState = new PointerInputHandlingState<PointerEventArgs>(11, 5);

         // Button ids 3, 0, 1, 4, 5 and 7 get ButtonAction instances with no handlers attached, so
         // nothing in this class reacts to them in this state.
         tripState.AddButtonAction(3, new global::Calratec.InputManager.ButtonAction());
         tripState.AddButtonAction(0, new global::Calratec.InputManager.ButtonAction());
         tripState.AddButtonAction(1, new global::Calratec.InputManager.ButtonAction());
         tripState.AddButtonAction(4, new global::Calratec.InputManager.ButtonAction());
         tripState.AddButtonAction(5, new global::Calratec.InputManager.ButtonAction());
         tripState.AddButtonAction(7, new global::Calratec.InputManager.ButtonAction());

         // Every OnStay passes the live axis control to MoveTrip.
         tripState.AddTwoAxisAction(0, new TwoAxisAction
         {
            OnStay = delegate (Calratec.InputManager.ITwoAxisControl axis)
            {
               this.ThePlayerSignals.MoveTrip.Dispatch(axis);
            },
         });

         // Axes 2 and 1 get TwoAxisAction instances with no callbacks.
         tripState.AddTwoAxisAction(2, new TwoAxisAction());
         tripState.AddTwoAxisAction(1, new TwoAxisAction());

         var openInventoryAction = new global::Calratec.InputManager.ButtonAction();
         openInventoryAction.OnDown += delegate ()
         {
            InventorySignals.TryToOpen.Dispatch();
         };
         var quickSwapAction = new global::Calratec.InputManager.ButtonAction();
         quickSwapAction.OnDown += delegate ()
         {
            InventorySignals.TryToQuickSwap.Dispatch();
         };
         // One quickSwapAction instance serves both ids 8 and 9.
         tripState.AddButtonAction(8, quickSwapAction);
         tripState.AddButtonAction(9, quickSwapAction);
         tripState.AddButtonAction(2, openInventoryAction);

         var defaultPointerAction = new PointerAction<PointerEventArgs>
         {
            OnClick = delegate (PointerEventArgs args)
            {
               // A click acts as if the stick were held at the fixed vector (0, -1). The vector is
               // wrapped in a VirtualTwoAxisControl so that MoveTrip receives the same parameter
               // type as it does for stick input.
               this.ThePlayerSignals.MoveTrip.Dispatch(new Calratec.InputManager.VirtualTwoAxisControl(new Vector2(0, -1)));
               args.handled = true;
            }

         };

         tripState.SetDefaultAction(defaultPointerAction);
         AddState(tripState);
      }


      /// <summary>
      /// State 10: an arrow click fires the bicycle Cancel signal's OnUp, the alternating PC
      /// buttons map to Examine and Select, and inventory clicks open the inventory.
      /// </summary>
      private void InBicycleState()
      {
         PointerInputHandlingState<PointerEventArgs> bicycleState = new PointerInputHandlingState<PointerEventArgs>(10);
         bicycleState.AddPointerAction<NavigationArrowEventArgs>(new PointerAction<NavigationArrowEventArgs>
         {
            OnClick = delegate (NavigationArrowEventArgs args)
            {
               TheBicycleSignals.Cancel.OnUp.Dispatch();
            }
         });

         bicycleState.AddAction(TheBicycleSignals.Examine, ButtonGameInputs.PCAlternatingButton2);
         bicycleState.AddAction(TheBicycleSignals.Select, ButtonGameInputs.PCAlternatingButton1);

         bicycleState.AddPointerAction<InventoryPointerEventArgs>(new PointerAction<InventoryPointerEventArgs>
         {
            OnClick = delegate (InventoryPointerEventArgs args)
            {
               InventorySignals.TryToOpen.Dispatch();
               args.handled = true;
            }
         });

         // Same alternation as the treadmill default action, driven by the same altButton field.
         var defaultBicyclePointerAction = new PointerAction<PointerEventArgs>
         {
            OnClick = delegate (PointerEventArgs args)
            {
               if (altButton)
               {
                  TheBicycleSignals.Select.OnDown.Dispatch();
                  altButton = false;
               }
               else
               {
                  TheBicycleSignals.Examine.OnDown.Dispatch();
                  altButton = true;
               }
               args.handled = true;
            }
         };

         bicycleState.SetDefaultAction(defaultBicyclePointerAction);
         AddState(bicycleState);
      }

      /// <summary>
      /// Alternation flag shared by the treadmill and bicycle default actions. It starts false, so
      /// the first click in either state sends Examine.
      /// </summary>
      private bool altButton;
      private bool rightAuxPressed;
      private bool leftAuxPressed;

   }
}
