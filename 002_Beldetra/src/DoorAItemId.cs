/*
 * Id for the tutorial door between the corridor and the cockpit. It takes an injected TutorialDoor
 * instead of creating a generic item, then hands the factory both display texts, the corridor
 * signals and then the cockpit signals.
 */
using UnityEngine;

public class DoorAItemId : DoorItemId
{
    public DoorAItemId()
    {

    }
    [Inject]
    public DoorFactoy _factory { get; set; }

    [Inject]
    public TutorialDoor GenericItem { get; set; }

    [Inject]
    public CockpitCinemaSignals CockpitSignals { get; set; }

    [Inject]
    public CorridorCinemaSignals CorridorSignals { get; set; }

    [PostConstruct(1)]
    override public void InitItem()
    {
        // The injected door is linked back to this id and stored as Item by hand. The other door
        // ids do this through CreateGenericItem.
        GenericItem.TheId = this;
        Item = GenericItem;
        if (DoorIn != null && DoorOut != null)
        {
            _factory.Make(GenericItem, DoorIn.Text, DoorOut.Text,
                CorridorSignals, CockpitSignals);
        }
        else
        {
            Debug.Log("Door " + name + " is missing Display Text");
        }
    }

    /// <summary>
    /// Runs after InitItem, following the post-construct order 1 then 3.
    /// </summary>
    [PostConstruct(3)]
    override public void InitPostLoad()
    {
        _factory.MakePostLoad();
    }
}
