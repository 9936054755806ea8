/*
 * The Id for the traytable. Its attributes link TraytableItem to TraytableFactory both for the
 * InsideImperialise level and as the default, and it carries the injected animation sync group.
 */
using Beldetra.InteractiveItem.StandardItem;
using Beldetra.ItemInteraction;
using Beldetra.Loader;

namespace Beldetra.ItemCollector
{
    [ItemFactoryLinkUp(Levels.InsideImperialise, typeof (TraytableItem), typeof (TraytableFactory))]
    [ItemFactoryLinkUp(typeof (TraytableItem), typeof (TraytableFactory))]
    public class TraytableItemId : GenericItemId<TraytableItem>
    {
        [Inject]
        public TraytableAnimationSyncGroup TheTraytableAnimationSyncGroup { get; set; }

        /// <summary>
        /// These are saved as ints. TraytableItem treats any undefined value as Normal.
        /// </summary>
        public enum SpecialStates
        {
            Normal = 0,
            Stowed = 1
        }
    }
}
