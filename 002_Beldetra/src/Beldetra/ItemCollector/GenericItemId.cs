/*
 * An Id for a non-grabbable item that owns an injected item of type TItem and sets it up through
 * GenericItemIdInitializer. InitItem runs as post-construct 1. It points the initializer at this
 * Id, sets the Id on the item, selects the level's factory, runs the factory's Make, and registers
 * the Id and item pair with the ItemFinder. InitPostItems runs as post-construct 2 and, like
 * InitPostLoad, forwards to the factory's later stages. OnUpdate and OnLateUpdate are passed on to
 * the item once it exists.
 */
using Calratec.Extensions;
using Beldetra.Common;
using Beldetra.Dialogue;
using Beldetra.InteractiveItem;
using Beldetra.InteractiveItem.StandardItem;
using Beldetra.ItemCollector;
using Beldetra.Refactored;
using UnityEngine;
using UnityEngine.SceneManagement;
using Finder = Beldetra.Common.Finder;

namespace Beldetra.ItemCollector
{
    public class GenericItemId<TItem> : ItemId, IGenericItemId<TItem> where TItem : IBeldetraItem
    {
        [Inject]
        public GenericItemIdInitializer<TItem> _initializer { get; set; }

        [Inject]
        public IItemFinder ItemFinder { get; set; }

        public TItem GenericItem { get; set; }
        public IItemFactory GenericFactory { get; set; }
        
        /// <summary>
        /// Unlike InitItem, this does not call CreateGenericFactory. GenericFactory gets whatever
        /// the initializer already holds, which is null if no factory has been created yet.
        /// </summary>
        public void CreateGenericItem()
        {
            _initializer.theId = this;
            _initializer.CreateGenericItem();
            
            Item = _initializer.GenericItem;
            GenericItem = _initializer.GenericItem;
            GenericFactory = _initializer.GenericFactory;
        }

        [PostConstruct(1)]
        public override void InitItem()
        {
            _initializer.theId = this;
            _initializer.CreateGenericItem();
            _initializer.CreateGenericFactory();
            
            // Item and GenericItem are both set to the instance the initializer was constructed
            // with.
            Item = _initializer.GenericItem;
            GenericItem = _initializer.GenericItem;
            GenericFactory = _initializer.GenericFactory;
            
            _initializer.InitItem();
            
            // Registration happens after Make, so lookups through ItemFinder see a built item.
            ItemFinder.AddItem(this, GenericItem);
        }

        [PostConstruct(2)]
        public override void InitPostItems()
        {
            _initializer.InitPostItems();
        }

        public override void InitPostLoad()
        {
            _initializer.InitPostLoad();
        }

        public override void OnUpdate()
        {
            // Per-frame calls are skipped while no item has been assigned.
            if (GenericItem != null)
            {
                GenericItem.OnUpdate();
            }
        }

        public override void OnLateUpdate()
        {
            if (GenericItem != null)
            {
                GenericItem.OnLateUpdate();
            }
        }
    }
}
