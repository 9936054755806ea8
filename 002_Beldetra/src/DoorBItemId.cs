/*
 * Id for the door between the quarters and the corridor. At step 1 it builds the generic door and
 * passes the factory both display texts, the quarters signals and then the corridor signals. Step
 * 3 runs the factory's post-load pass.
 */
using UnityEngine;

public class DoorBItemId : DoorItemId
{
    public DoorBItemId()
    {

    }

    [Inject]
    public QuartersCinemaSignals QuartersSignals { get; set; }

    [Inject]
    public CorridorCinemaSignals CorridorSignals { get; set; }

    [PostConstruct(1)]
    override public void InitItem()
    {
        CreateGenericItem();
        if (DoorIn != null && DoorOut != null)
        {
            _factory.Make(GenericItem, DoorIn.Text, DoorOut.Text,
                QuartersSignals, CorridorSignals);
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
