/*
 * Id for a standard door between the kitchen and the quarters. At step 1 it builds the generic
 * door and passes the factory both display texts, the kitchen signals first and the quarters
 * signals second, with no trigger names. Step 3 runs the factory's post-load pass.
 */
using UnityEngine;

public class Door2BItemId : DoorItemId
{
    public Door2BItemId()
    {
    }

    [Inject]
    public DoorFactoy _factory { get; set; }

    [Inject]
    public QuartersCinemaSignals QuartersSignals { get; set; }

    [Inject]
    public KitchenCinemaSignals KitchenSignals { get; set; }

    [PostConstruct(1)]
    override public void InitItem()
    {
        CreateGenericItem();
        if (DoorIn != null && DoorOut != null)
        {
            _factory.Make(GenericItem, DoorIn.Text, DoorOut.Text,
                KitchenSignals, QuartersSignals);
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
