/*
 * A grabbable-item Id that owns an injected item of type TItem and sets it up through
 * GenericItemIdInitializer. InitItem runs as post-construct 1. It points the initializer at this
 * Id, sets the Id on the item, picks a factory for the current level, runs the factory's Make, and
 * registers the Id and item pair with the ItemFinder. InitPostItems runs as post-construct 2 and,
 * like InitPostLoad, forwards to the factory's later stages. The per-frame calls are passed on to
 * the item once it exists.
 */
using Beldetra.InteractiveItem;
using Beldetra.InteractiveItem.StandardItem;

namespace Beldetra.ItemCollector
{
    public class GenericGrabItemId<TItem> : GrabbableItemId, IGenericItemId<TItem> where TItem : IBeldetraItem
    {
        [Inject]
        public GenericItemIdInitializer<TItem> _initializer { get; set; }

        public TItem GenericItem { get; set; }
        public IItemFactory GenericFactory { get; set; }

        [Inject]
        public IItemFinder ItemFinder { get; set; }

        /// <summary>
        /// Repeats InitItem's setup of the item and factory, but does not run Make and does not
        /// register with the ItemFinder.
        /// </summary>
        public void CreateGenericItem()
        {
            _initializer.theId = this;
            _initializer.CreateGenericItem();
            _initializer.CreateGenericFactory();
            
            // The base Item and GenericItem both end up pointing at the single instance the
            // initializer holds.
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
            
            Item = _initializer.GenericItem;
            GenericItem = _initializer.GenericItem;
            GenericFactory = _initializer.GenericFactory;
            
            // Make runs before registration, so the item is fully built by the time the finder can
            // return it.
            _initializer.InitItem();
            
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
            // GenericItem is null until an init method has run, so ticks before then are skipped.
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
