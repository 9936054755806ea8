/*
 * Keeps a list of trigger colliders tagged "InteractiveItem" that the collector overlaps, and each
 * frame sends one chosen item to the interaction wheel. OnTriggerStay adds colliders while the
 * component is enabled, and OnTriggerExit removes them. Handlers registered in OnStart let
 * PlayerItemCollectorSignals remove, clear or prune the list, toggle enabling, and read the
 * enabled state. Enabling combines a requested flag with the input type, which must be mouse and
 * keyboard or touch. Update calls TryToCollectItems every frame, and that dispatches the
 * best-scoring item, or null, through SetNextItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Beldetra.Common;
using strange.extensions.signal.impl;
using UnityEngine;




namespace Beldetra.ItemCollector
{
    public class PlayerItemCollectorMono : Id
    {
        const string INTERACTIVE_ITEM_TAG = "InteractiveItem";
        const string COLLIDER_TAG = "InteractiveMouseItem";
        const string COCKPIT_COLLIDER_TAG = "CockpitInteractiveItem";
        const string COCKPIT_INTERACTIVE_ITEM = "CockpitInteractiveItem";
        const string NAV_MESH_WALLS_TAG = "NavMeshWalls";
        const float RAY_DISTANCE = 1000f;


        [InspectorVar]
        public Transform CollectorTransform;
        [Inject]
        public EnglishAnimatorSignals ThePlayerAnimatorSignals { get; set; }
        [Inject]
        public Beldetra.InteractionWheel.IWheelGameMachine wheelGame { get; set; }
        [Inject]
        public Beldetra.Player.Move.IPlayerMoveMono thePlayer { get; set; }
        [Inject]
        public PlayerItemCollectorSignals theSignals { get; set; }
        [Inject]
        public IItemCollectorGroupManager TheItemCollectorGroupManager { get; set; }
        readonly SignalHandler _signalHandler = new SignalHandler();
        readonly SignalHandler _signalLinkerHandler = new SignalHandler();

        /// <summary>
        /// Public and filled only from trigger callbacks and signals; OnTriggerStay's Contains
        /// check keeps each collider in it once.
        /// </summary>
        public List<Collider> Items = new List<Collider>();
        /// <summary>
        /// Remembers the last requested state, so that an input-type change can recompute
        /// base.enabled without losing it.
        /// </summary>
        bool _isEnabled = true;
        public void RemoveDisabledItems()
        {
            // Removes by value and steps i back, so the element that shifts into the freed slot is
            // still checked.
            for (int i = 0; i < Items.Count; i++)
            {
                var collider = Items[i];
                if (!collider.enabled)
                {
                    Items.Remove(collider);
                    i--;
                }
            }
        }

        [UnityMessage]
        void OnTriggerExit(Collider trigger)
        {
            // The removal runs when the component is enabled or when the collider is already
            // listed, and only colliders with the interactive item tag are removed.
            if (base.enabled || Items.Contains(trigger))
            {
                if (trigger.tag == PlayerItemCollectorMono.INTERACTIVE_ITEM_TAG)
                {
                    Items.Remove(trigger);
                }
            }
        }

        [Inject]
        public Calratec.InputManager.Model.IInputTypeModel TheInputType { get; set; }
        void SetEnabled(bool enable)
        {
            _isEnabled = enable;
            // Enabled only when both conditions hold; for example, a request to enable under any
            // other input type leaves the component disabled but stores true for later.
            base.enabled = (TheInputType.InputType == Calratec.InputManager.Model.InputType.MouseAndKeyboard ||
                TheInputType.InputType == Calratec.InputManager.Model.InputType.TouchDevice) && _isEnabled;
        }

        /// <summary>
        /// Scores each collectable item as distance times (2 - cosine of the angle off the player's
        /// forward), which gives a value between d and 3d. For example, an item 2 units straight
        /// ahead scores 2, and one 1.5 units straight behind scores 4.5, so the item ahead wins.
        /// Items without an ItemColliderId, with a disabled id, or refused by the group manager are
        /// skipped but stay listed. Returns null when nothing qualifies.
        /// </summary>
        public InteractiveItem.IBeldetraItem GetHighestPriorityOrClosestItemCollider()
        {
            float closestDist = Mathf.Infinity;
            Beldetra.InteractiveItem.IBeldetraItem result = null;

            for (int i = 0; i < Items.Count; i++)
            {
                var item = Items[i];
                if (item != null)
                {
                    Beldetra.InteractiveItem.IBeldetraItem currItem = null;
                    var colliderId = item.GetComponent<ItemColliderId>();
                    if (colliderId != null)
                    {
                        var id = colliderId.GetId();
                        if (id != null && id.enabled)
                        {
                            currItem = id.Item;
                        }
                    }
                    if (currItem != null && TheItemCollectorGroupManager.ShouldCollectItem(currItem))
                    {
                        Transform collectionTransform = item.transform;
                        // For OutsideLadderId items, distance and angle are measured to the item's
                        // own transform rather than to the collider's.
                        if (colliderId.GetId().GetType() == typeof(OutsideLadderId))
                        {
                            collectionTransform = currItem.GetItemTransform();
                        }
                        
                        // Distance is taken from this collector's transform, while the angle in
                        // GetCosineSim uses the player transform.
                        float mag = Vector3.Distance(collectionTransform.position, transform.position);
                        mag = 2*mag + GetCosineSim(collectionTransform.position) * -mag;
                        if (mag < closestDist)
                        {
                            result = currItem;
                            closestDist = mag;
                        }
                    }
                }
                else
                {
                    // Unity reports destroyed colliders as null; they are removed in place and i
                    // is stepped back so the next entry is not skipped.
                    Items.RemoveAt(i);
                    --i;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the cosine between the player's forward and the direction to the position, from
        /// -1 (behind) to 1 (ahead). A position exactly at the player gives 0/0, which is NaN, and
        /// a NaN score never passes the less-than test.
        /// </summary>
        private float GetCosineSim(Vector3 position)
        {
            var a = thePlayer.GetPlayerTransformObject().TheTransform.forward;
            var b = position - thePlayer.GetPlayerTransformObject().TheTransform.position;

            return Vector3.Dot(a, b) / (a.magnitude * b.magnitude);
        }

        public bool HasItems()
        {
            return Items.Count > 0;
        }
      
        [Inject]
        public Calratec.InteractionWheelSignals TheInteractionWheelSignals { get; set; }
        public void TryToCollectItems()
        {
            // With any other input type nothing is dispatched, so the wheel's next item is left as
            // it was.
            if (TheInputType.InputType == Calratec.InputManager.Model.InputType.MouseAndKeyboard
                || TheInputType.InputType == Calratec.InputManager.Model.InputType.TouchDevice)
            {
                var item = GetHighestPriorityOrClosestItemCollider();
                TheInteractionWheelSignals.SetNextItem.Dispatch(item);
                
            }
        }
        

        /// <summary>
        /// Each subscription is guarded by a null check on its injected dependency. An input-type
        /// change reapplies the stored flag, and the exit from sitting out of the cockpit chair
        /// forces enabling back on.
        /// </summary>
        protected override void OnStart()
        {
            if(TheInputType != null)
            {
                _signalHandler.AddActionToSignal<Calratec.InputManager.Model.InputType>(x =>
                {
                    SetEnabled(_isEnabled);
                }, TheInputType.OnInputTypeChanged);
            }
            

            if (ThePlayerAnimatorSignals != null)
            {
                _signalHandler.AddActionToSignal(ToEnabled, ThePlayerAnimatorSignals.CockpitSit_SittingOutChair.OnExit);
            }


            if (theSignals != null)
            {
                _signalLinkerHandler.AddActionToSignal<Collider>(x =>
                {
                    Items.Remove(x);
                }, theSignals.RemoveItem);
                _signalLinkerHandler.AddActionToSignal<bool>(
                    SetEnabled, theSignals.SetEnabled);

                // Exposes the live enabled state as a delegate, so readers get the current value
                // at call time.
                theSignals.GetEnabled = () => enabled;
                _signalLinkerHandler.AddActionToSignal(
                    () =>
                    {
                        Items.Clear();
                    },
                    theSignals.ClearItemList);
                // Clears first and then immediately dispatches a fresh choice from the now-empty
                // list, which is null until triggers refill it.
                _signalLinkerHandler.AddActionToSignal(
                    () =>
                    {
                        Items.Clear();
                        TryToCollectItems();
                    },
                    theSignals.ClearAndRecollectItems);
                _signalLinkerHandler.AddActionToSignal(
                     () =>
                     {
                         RemoveDisabledItems();
                         TryToCollectItems();
                     },
                    theSignals.RemoveDisabledAndRecollectItems);
                _signalLinkerHandler.AddActionToSignal(
                    RemoveDisabledItems,
                   theSignals.RemoveDisabledItems);
            }
        }

        void ToEnabled()
        {
            SetEnabled(true);
        }
        [UnityMessage]
        protected override void OnDestroy()
        {
            base.OnDestroy();
            _signalHandler.RemoveAll();
        }
        [UnityMessage]
        void OnTriggerStay(Collider trigger)
        {
            // Stay rather than Enter is used for adding, so colliders already overlapping when the
            // component becomes enabled are picked up on the next physics step.
            if (base.enabled)
            {
                if (trigger.tag == PlayerItemCollectorMono.INTERACTIVE_ITEM_TAG)
                {
                    if (!Items.Contains(trigger))
                    {
                        Items.Add(trigger);
                    }
                }
            }
        }

        [UnityMessage]
        void Update()
        {
            // Runs every frame, so the wheel receives a new choice each frame while the input type
            // allows it.
            TryToCollectItems();
        }
    }

}
