/*
 * A standard item that switches itself off after one interaction. The constructor adds one
 * OnInteraction handler, which builds an ItemTasks job. The job plays the item's animator trigger
 * together with its dialogue and then waits for SwtichOffSignal. When that signal fires, both of
 * the item's colliders are disabled and the interaction wheel and item collector drop their items.
 * After that, control takes one of two paths. If ItemToSwitchOn is set, its colliders are enabled
 * and it becomes the wheel's current item. If it is not set, the collector removes disabled items
 * and collects again.
 */
using Calratec;
using Beldetra.Dialogue;
using Beldetra.ItemCollector;
using Beldetra.ItemInteraction;
using strange.extensions.signal.impl;
using UnityEngine;

namespace Beldetra.InteractiveItem.StandardItem
{
    public class SwitchOffItem : global::Beldetra.InteractiveItem.StandardItem.StandardItem
    {
        public Collider ItemCollider;

        /// <summary>
        /// The field is read when an interaction starts, so it must be assigned before then.
        /// TraytableFactory points it at the exit of the stow animator state.
        /// </summary>
        public Signal SwtichOffSignal;

        /// <summary>
        /// Optional. When it is null, the switch-off callback recollects items instead of handing
        /// control to a next item.
        /// </summary>
        public GrabbableItem ItemToSwitchOn;

        public SwitchOffItem()
        {
            OnInteraction += () =>
            {
                ItemTasks job = new ItemTasks(this);

                job.ClearJob()
                    .InteractTaskWithDialogue(() =>
                    {
                        FireFullAnimatorTriggerAction(TriggerName, TriggerName);
                    }, Dialogue)
                    .SignalCallback(SwtichOffSignal, () =>
                    {
                        // The colliders are disabled before the wheel and collector are cleared,
                        // so this item is not collected again.
                        ItemCollider.enabled = false;
                        MouseCollider.enabled = false;

                        TheInteractionWheelSignals.RemoveAllItems.Dispatch();
                        ItemCollectorSignals.RemoveDisabledItems.Dispatch();

                        // The next item's colliders are enabled only after the disabled items have
                        // been removed.
                        if (ItemToSwitchOn != null)
                        {
                            ItemToSwitchOn.ItemCollider.enabled = true;
                            ItemToSwitchOn.MouseCollider.enabled = true;

                            TheInteractionWheelSignals.SetNowItem.Dispatch(ItemToSwitchOn);
                        }
                        else
                        {
                            ItemCollectorSignals.RemoveDisabledAndRecollectItems.Dispatch();
                        }
                    })
                    .StartJob();
            };
        }

        [Inject]
        public global::Calratec.InteractionWheelSignals TheInteractionWheelSignals { get; set; }

        [Inject]
        public PlayerItemCollectorSignals ItemCollectorSignals { get; set; }
    }
}
