/*
 * Links FridgeItem to FridgeFactory, once for Levels.InsideImperialise and once with no level. It
 * also carries the injected FridgeAnimationSyncGroup that FridgeFactory.MakePostLoad reads.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Loader;

namespace Beldetra.InteractiveItem.Factory {
    [ItemFactoryLinkUpAttribute(Levels.InsideImperialise, typeof(FridgeItem), typeof(FridgeFactory))]
    [ItemFactoryLinkUpAttribute(typeof(FridgeItem), typeof(FridgeFactory))]
    public class FridgeItemId : GenericItemId<FridgeItem> {

        [Inject]
        public FridgeAnimationSyncGroup TheFridgeAnimationSyncGroup { get; set; }
    }
}
