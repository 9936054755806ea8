/*
 * Id for the bedroom door. At step 1 it builds a BedroomDoor and passes the factory only the two
 * display texts. BedroomDoor sets its own triggers and cinema signals on each interaction. Step 3
 * runs the post-load pass.
 */
using UnityEngine;

public class Door2AItemId : DoorItemId<BedroomDoor>
{
    public Door2AItemId()
    {
    }

    [Inject]
    public DoorFactoy _factory { get; set; }

    [PostConstruct(1)]
    override public void InitItem()
    {
        CreateGenericItem();
        if (DoorIn != null && DoorOut != null)
        {
            _factory.Make(GenericItem, DoorIn.Text, DoorOut.Text);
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
