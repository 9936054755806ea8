/*
 * The Id for the tube item. It links TubemanItem to TubemanItemFactory both for one level and as
 * the default.
 */
using Calratec.DialogueTrees;
using Beldetra.InteractiveItem.StandardItem;
using Beldetra.ItemInteraction;
using Beldetra.Loader;
using Beldetra.ItemCollector;

namespace Beldetra.ItemCollector
{
    [ItemFactoryLinkUp(Levels.InsideImperialise, typeof (TubemanItem), typeof (TubemanItemFactory))]
    [ItemFactoryLinkUp(typeof (TubemanItem), typeof (TubemanItemFactory))]
    public class TubemanItemId : GenericItemId<TubemanItem>
    {
        /// <summary>
        /// TubemanItem plays this dialogue when the player exits the tube.
        /// </summary>
        public DTOwner ExitTubeDialogue;
    }
}
