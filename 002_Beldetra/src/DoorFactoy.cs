/*
 * Sets up a ship door item. A Make overload stores the door and hands it to the injected sync
 * group, then fills in the trigger names, display names, off-mesh link, transform, dialogue owners
 * and cinema signals. MakePostLoad then starts the sync group, so it must come after a Make
 * overload. The factory and its one sync group hold only the most recent door passed in.
 */
using Calratec.Dialog;
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using UnityEngine.AI;

public class DoorFactoy : IItemFactory
{
    private DoorItem _item;

    [Inject]
    public DoorAnimationSyncGroup syncGroup { get; set; }
    

    public IBeldetraItem Item
    {
        get
        {
            return this._item;
        }
    }

    /// <summary>
    /// Uses "Door" for both trigger names with no cinema signals, then also sets the item's single
    /// trigger name to "Door".
    /// </summary>
    public void Make(DoorItem item, DialogDisplay startDisplayName, DialogDisplay endDisplayName)
    {
        this.Make(item, startDisplayName, "Door", endDisplayName, "Door", null, null);
        this._item.SetTriggerName("Door");
    }

    public void Make(
        DoorItem item,
        DialogDisplay startDisplayName,
        string startTriggerName,
        DialogDisplay endDisplayName,
        string endTriggerName
        )
    {
        // Unlike the other shorter overloads, this one never calls SetTriggerName.
        Make(item, startDisplayName, startTriggerName, endDisplayName, endTriggerName, null, null);
    }

    public void Make(
        DoorItem item,
        DialogDisplay startDisplayName,
        DialogDisplay endDisplayName,
        CinemaZoneSignals doorInSignals,
        CinemaZoneSignals doorOutSignals)
    {
        this.Make(item, startDisplayName, "Door", endDisplayName, "Door", doorInSignals, doorOutSignals);
        this._item.SetTriggerName("Door");
    }

    public void Make(
        DoorItem item,
        DialogDisplay startDisplayName,
        string startTriggerName,
        DialogDisplay endDisplayName,
        string endTriggerName,
        CinemaZoneSignals doorInSignals,
        CinemaZoneSignals doorOutSignals)
    {
        this._item = item;
        this._item.IsMetal = true;

        // The door is handed over first so that the sync group's Init, run later from
        // MakePostLoad, can read this door's animator.
        this.syncGroup.SetItem(this._item);

        var itemFactory = new ItemFactory(this._item);
        itemFactory.MakeBasicItem();

        this._item.StartTriggerName = startTriggerName;
        this._item.EndTriggerName = endTriggerName;

        // The off-mesh link and the transform come from Id markers found under the door's own Id.
        this._item.OffLink = this._item.TheId.FindId<ItemOffMeshLinkId>().GetComponent<OffMeshLink>();

        this._item.StartDisplayName = startDisplayName;
        this._item.EndDisplayName = endDisplayName;
        this._item.ItemTransform = this._item.TheId.FindId<ItemTransformId>().transform;

        this._item.doorInDialogue = this._item.TheId.FindMe<DoorInDialogue>();
        this._item.doorOutDialogue = this._item.TheId.FindMe<DoorOutDialogue>();
        this._item.DoorInSignals = doorInSignals;
        this._item.DoorOutSignals = doorOutSignals;
    }

    public void Make()
    {

    }

    public void MakePostItems()
    {

    }

    public void MakePostLoad()
    {
        this.syncGroup.Init();
    }
}
