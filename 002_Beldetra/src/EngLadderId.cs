/*
 * Id for the engineering ladder. It uses the inherited factory with "EngineeringLadderDown" for
 * the start (DoorIn) side and "EngineeringLadderUp" for the end side, and no cinema signals.
 */
using UnityEngine;

public class EngLadderId : DoorItemId
{
    public EngLadderId()
    {
    }

    [PostConstruct(1)]
    override public void InitItem()
    {
        CreateGenericItem();
        if (DoorIn != null && DoorOut != null)
        {
            _factory.Make(GenericItem, DoorIn.Text, "EngineeringLadderDown", DoorOut.Text, "EngineeringLadderUp");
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
