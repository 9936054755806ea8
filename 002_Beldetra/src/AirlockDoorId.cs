/*
 * Sets up an airlock door. At post-construct step 1 it builds the generic door item and passes
 * both display texts to the inherited door factory, with the "AirlockDoor" trigger for either side
 * and the airlock and basement cinema signals. Step 3 runs the factory's post-load pass.
 */
using UnityEngine;

public class AirlockDoorId : DoorItemId
{
    public AirlockDoorId()
    {

    }

    [Inject]
    public BasementCinemaSignals BasementSignals { get; set; }

    [Inject]
    public AirlockCinemaSignals AirlockSignals { get; set; }

    [PostConstruct(1)]
    override public void InitItem()
    {
        CreateGenericItem();
        // If either display text is missing, only a log line is written and the factory never
        // configures the item.
        if (DoorIn != null && DoorOut != null)
        {
            _factory.Make(GenericItem, DoorIn.Text, "AirlockDoor", DoorOut.Text, "AirlockDoor",
                AirlockSignals, BasementSignals);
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
