/*
 * Scene id for the helmet. It links HelmetItem to HelmetFactory, both generally and for
 * InsideImperialise, as a non-useable item.
 */
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using Beldetra.Common;
using Beldetra.Story.Model;
using Beldetra.Loader;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(HelmetItem), typeof(HelmetFactory), false)]
[ItemFactoryLinkUp(typeof(HelmetItem), typeof(HelmetFactory), false)]
public class HelmetItemId : NotUseableItemId<HelmetItem> {
}
