/*
 * Id for the door between engineering and the basement. It passes "ShipDoor1" for the start side
 * and "ShipDoor2" for the end side, with the engineering signals first and the basement signals
 * second.
 */
using UnityEngine;

public class EngineeringDoorId : DoorItemId
{
    public EngineeringDoorId ()
    {

    }

    [Inject]
    public BasementCinemaSignals BasementSignals { get; set; }

    [Inject]
    public EngineeringCinemaSignals EngineeringSignals { get; set; }

    [PostConstruct(1)]
    override public void InitItem()
    {
        CreateGenericItem();
        if (DoorIn != null && DoorOut != null)
        {
            _factory.Make(GenericItem, DoorIn.Text, "ShipDoor1", DoorOut.Text, "ShipDoor2",
                EngineeringSignals, BasementSignals);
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
