/*
 * Id for the door between the lab and the basement. It passes "ShipDoor1" for the start side and
 * "ShipDoor2" for the end side, with the lab signals first and the basement signals second.
 */
using UnityEngine;

public class LabDoorId : DoorItemId
{
    public LabDoorId()
    {

    }

    [Inject]
    public BasementCinemaSignals BasementSignals { get; set; }

    [Inject]
    public LabCinemaSignals LabSignals { get; set; }

    [PostConstruct(1)]
    override public void InitItem()
    {
        CreateGenericItem();
        if (DoorIn != null && DoorOut != null)
        {
            _factory.Make(GenericItem, DoorIn.Text, "ShipDoor1", DoorOut.Text, "ShipDoor2",
                LabSignals, BasementSignals);
        }
        else
        {
            Debug.Log("Door " + name + " is missing Display Text");
        }
    }

    [PostConstruct(3)]
    override public void InitPostLoad()
    {
        _factory.MakePostLoad();
    }
}
