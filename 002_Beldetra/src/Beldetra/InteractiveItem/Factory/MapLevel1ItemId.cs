/*
 * Ties MapLevel1 to MapLevel1Factory through two link-up attributes, one scoped to
 * Levels.InsideImperialise and one without a level argument.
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
    [ItemFactoryLinkUpAttribute(Levels.InsideImperialise, typeof(MapLevel1), typeof(MapLevel1Factory))]
    [ItemFactoryLinkUpAttribute(typeof(MapLevel1), typeof(MapLevel1Factory))]
    public class MapLevel1ItemId : GenericItemId<MapLevel1>
    {
    }
}
