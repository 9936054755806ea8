/*
 * Registers CockpitChairFactory as the builder for CockpitChairItem through two link-up
 * attributes, one tied to Levels.InsideImperialise and one with no level. The id type itself adds
 * no members.
 */
using Beldetra.Common;
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Story.Model;
using Beldetra.ItemCollector;
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Loader;
namespace Beldetra.InteractiveItem.Factory {
    [ItemFactoryLinkUpAttribute(Levels.InsideImperialise, typeof(CockpitChairItem), typeof(CockpitChairFactory))]
    [ItemFactoryLinkUpAttribute(typeof(CockpitChairItem), typeof(CockpitChairFactory))]
    public class CockpitChairItemId : GenericItemId<CockpitChairItem> {
    }
}
