/*
 * Declares the metal detector identifier, which holds its sound effects, the autopilot dialogue
 * and the injected use-animation handler. It also declares the factory that builds the item. Make
 * sets up the standard and grabbable parts, names the detector, sets its pickup story state and
 * registers what happens when it is used on specific items. Aled, inside or outside, gets a shared
 * dialogue; the autopilot gets its own dialogue; Antoine gets the default use; and the sofa starts
 * the sofa sequence.
 */
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Loader;
using Beldetra.Player.UseEvent;
using Beldetra.Story;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(MetalDetectorItem), typeof(MetalDetectorItemFactory), false)]
[ItemFactoryLinkUp(typeof(MetalDetectorItem), typeof(MetalDetectorItemFactory), false)]
public class MetalDetectorItemId : GenericGrabItemId<MetalDetectorItem>
{
    public MetalDetectorSFX SFX;

    public DTOwner UseOnAutopilot;

    /// <summary>
    /// MetalDetectorItem reaches this handler through TheId to set OnSofa before each use.
    /// </summary>
    [Inject]
    public UseMetalDetectorAE MetalDetectorAE { get; set; }
}

public class MetalDetectorItemFactory : IItemFactory
{
    private readonly MetalDetectorItem _item;

    public MetalDetectorItemFactory(MetalDetectorItem item)
    {
        _item = item;
    }

    public Beldetra.InteractiveItem.IBeldetraItem Item
    {
        get { return _item; }
    }

    /// <summary>
    /// MakeStandardItem runs before GrabbableItemFactory.MakeItem, then the item's fields are set
    /// and the use table is filled.
    /// </summary>
    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);

        _item.ItemType = Beldetra.InteractiveItem.ItemTypes.Grabbable;
        _item.TriggerName = "Grab";
        _item.DisplayName = "METAL DETECTOR".ToUpper();

        _item.StoryStateToProgressWhenPickedUp = StoryStates.FindMetalDetector;

        MakeUse();
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
    }

    /// <summary>
    /// Items with no entry here fall back to the default action set in MetalDetectorItem's
    /// constructor.
    /// </summary>
    public void MakeUse()
    {
        _item.UsedOn.AddItem<AledItem>(x =>
        {
            Beldetra.Common.Finder.FindMe<UseMetalDetectorAledDialogue>().Play();
        });

        _item.UsedOn.AddItem<AutoPilotItem>(x =>
        {
            ((MetalDetectorItemId)_item.TheId).UseOnAutopilot.Play();
        });

        _item.UsedOn.AddItem<AledOutsideItem>(x =>
        {
            Beldetra.Common.Finder.FindMe<UseMetalDetectorAledDialogue>().Play();
        });

        // Antoine goes to the grabbable default use dialogue, not the metal scan.
        _item.UsedOn.AddItem<AntoineItem>(x =>
        {
            _item.DefaultUseAction(x);
        });

        _item.UsedOn.AddItem<SofaItem>(x =>
        {
            _item.UseOnSofa(x);
        });
    }
}
