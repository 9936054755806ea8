/*
 * Links MapLevelG to MapLevelGFactory twice, once with no level and once for
 * Levels.InsideImperialise. The id type adds no members.
 */
using Beldetra.Common;
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Story.Model;
using Beldetra.ItemCollector;
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Loader;

namespace Beldetra.InteractiveItem.Factory
{
    [ItemFactoryLinkUpAttribute(typeof(MapLevelG), typeof(MapLevelGFactory))]
    [ItemFactoryLinkUpAttribute(Levels.InsideImperialise, typeof(MapLevelG), typeof(MapLevelGFactory))]
    public class MapLevelGItemId : GenericItemId<MapLevelG>
    {
    }
}
