/*
 * RubberGloveGrabbedItemAE hooks the player's Inventory_Grab animator state on the base layer. On
 * entering the state it stores the grabbed item's height above the player as GrabHight. At 0.237
 * it fires the item's own TriggerName on the item's animators. The event type is AutoRemove.
 */
using Calratec;
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

namespace Beldetra.Player.UseEvent
{
    public class RubberGloveGrabbedItemAE : AnimationEventHandler
    {
        private AnimationEventHandler _animationEventHandler;
        [HideInInspector]
        public GrabbableItem GrabItemMono;
        public Transform RightHand;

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

            Add(0.237f, triggerRubberGlove);

            SetType(EventType.AutoRemove);

            InitPost();
            
            TheSignalHandler.AddActionToSignal(()=>
            {
                Vector3 playerPos = ThePlayer.theTestPlayer.ThePlayerTransformObject.TheTransform.position;
                
                // Example: a render at y 1.3 with the player at y 0.3 gives a GrabHight of 1.0.
                ThePlayer.theTestPlayer.aniParams.GrabHight = (GrabItemMono.ItemRender.position - playerPos).y;
                
            }, TheMachineState.OnEnter);
        }

        private void triggerRubberGlove()
        {
            // Does nothing when no item has been assigned.
            if (GrabItemMono != null)
            {
                GrabItemMono.FireItemsTriggerAction(GrabItemMono.TriggerName);
            }
        }
    }
}
