/*
 * Drives the player's take-from-fridge animation for the cheese. On entering the state, it stores
 * how high the item sits above the player's transform as GrabHight. At 0.29 it parents
 * GrabItemMono to the right hand and hides the cheese's slice. At 0.76 it adds the item to the
 * inventory and clears the interaction wheel. GrabItemMono and Cheese must be assigned before
 * these events fire.
 */
using Calratec;
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using Beldetra.Player.UseEvent;
using UnityEngine;

namespace Beldetra.Player.UseEvent
{
    public class CheeseTakeAE : AnimationEventHandler
    {
        [Inject]
        public IPlayerMoveMono ThePlayer { get; set; }
        [Inject]
        public InventorySignals TheInventorySignals { get; set; }
        [Inject]
        public InteractionWheelSignals TheInteractionWheelSignals { get; set; }

        private AnimationEventHandler _animationEventHandler;
        [HideInInspector]
        public GrabbableItem GrabItemMono;
        [HideInInspector]
        public CheeseItem Cheese;
        public Transform RightHand;

        public override void Init()
        {
            	RightHand = ThePlayer.RightUnityHand;
        	SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.OpenFridge_FridgeTake);
	        SetAnimator(ThePlayer.TheUnityAnimator);
            SetLayer(0);
	        Add(0.29f, grabItemToRightHand);
	        Add(0.76f, grabEnd);
            SetType(EventType.AutoRemove);
            InitPost();
	
            // The lambda reads GrabItemMono when the state is entered, not when Init runs, so the
            // field can be assigned just after Init. For example, an item 0.4 above the player
            // transform gives a GrabHight of 0.4.
            TheSignalHandler.AddActionToSignal(() =>
            {
                Vector3 spine =  ThePlayer.theTestPlayer.ThePlayerTransformObject.TheTransform.position;
                ThePlayer.theTestPlayer.aniParams.GrabHight = (GrabItemMono.ItemRender.position - spine).y;
            }, TheMachineState.OnEnter);
        }



        private void grabEnd()
        {
            GrabItemMono.PivotArea.ReturnPivots();
            TheInventorySignals.AddGrabItem.Dispatch(GrabItemMono);
            TheInteractionWheelSignals.RemoveAllItems.Dispatch();
        }
        private void grabItemToRightHand()
        {
            if(GrabItemMono != null)
            {
                // Only the parenting is guarded against a null item. The cheese's slice is hidden
                // in either case.
                GrabItemMono.ParentAndZeroOut(RightHand, true);
            }
            Cheese.OnPickupSlice();
        }
    }
}
