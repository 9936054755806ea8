/*
 * Fills in a StandardItem's references from the components around its Id. MakeBasicItem sets the
 * highlighter driver, look-at point, dialogue and end dialogue, all Animators and the name, and
 * points the Id's ItemClickableView back at the item. MakeStandardItem does all of that and then
 * takes the item's transform, destination, item collider and mouse collider from component Ids,
 * plus the display text from the ItemId. Make, MakePostItems and MakePostLoad are empty virtual
 * stages. Factories such as TraytableFactory create an ItemFactory only to call MakeStandardItem.
 */
using System.Linq;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.InteractiveItem.StandardItem;
using UnityEngine;

namespace Beldetra.ItemCollector
{
    public class ItemFactory : IItemFactory
    {
        private readonly global::Beldetra.InteractiveItem.StandardItem.StandardItem _item;

        public ItemFactory(global::Beldetra.InteractiveItem.StandardItem.StandardItem item)
        {
            _item = item;
        }

        public IBeldetraItem Item
        {
            get
            {
                return _item;
            }
        }

        public void MakeBasicItem()
        {
            _item.TheHighlighterDriver = new HighlighterDriver(_item.TheId.FindMe<HighlightingSystem.Highlighter>());
            _item.LookAtPosition = _item.TheId.FindId<ItemLookatId>();
            _item.Dialogue = _item.TheId.FindMe<Beldetra.Dialogue.ItemDialogue>();

            // The dialogue component is optional and is initialised only if one is found.
            if (_item.Dialogue != null)
            {
                _item.Dialogue.Init();
            }
            _item.EndDialogue = _item.TheId.FindMe<Beldetra.Dialogue.InteractEndDialogueTree>();
            _item.ItemAnimators = _item.TheId.FindAll<Animator>().ToList();
            _item.name = _item.TheId.name;

            ItemClickableView clickableView = _item.TheId.FindMe<ItemClickableView>();

            // A clickable view is optional. When present, it is linked to the item so that clicks
            // reach it.
            if (clickableView != null)
            {
                clickableView.Item = _item;
            }
        }

        public void MakeStandardItem()
        {
            MakeBasicItem();

            // These component Ids are not checked for null, so a missing one throws on transform
            // or GetComponent.
            _item.ItemTransform = _item.TheId.FindItemComponentId<ItemTransformId>().transform;
            _item.LookAtPosition = _item.TheId.FindId<ItemLookatId>();
            _item.ItemDestination = _item.TheId.FindItemComponentId<ItemDestinationId>().transform;
            _item.ItemCollider = _item.TheId.FindItemComponentId<ItemColliderId>().GetComponent<Collider>();
            _item.MouseCollider = _item.TheId.FindItemComponentId<ItemMouseColliderId>().GetComponent<Collider>();

            // This cast requires TheId to be an ItemId. When there is no display text, only an
            // error is logged and both display fields keep their earlier values.
            if (((ItemId) _item.TheId).DisplayText != null)
            {
                Calratec.Dialog.DialogDisplay displayDialog = ((ItemId) _item.TheId).DisplayText.Text;

                _item.DisplayDialog = displayDialog;
                _item.ExamineDisplayName = displayDialog;
            }
            else
            {
                Debug.LogError(_item.TheId.name + " does not have display text.");
            }
        }

        public virtual void Make()
        {
        }

        public virtual void MakePostItems()
        {
        }

        public virtual void MakePostLoad()
        {
        }
    }
}
