/*
 * The plain DoorItemId is the generic id fixed to DoorItem. The generic id holds the two menu
 * texts and, at post-construct step 1, builds the item and passes the factory each text with its
 * side's trigger. Step 3 runs the factory's post-load pass. Subclasses override both steps to pass
 * fixed triggers or cinema signals.
 */
using UnityEngine;

public class DoorItemId : DoorItemId<DoorItem>
{
    public DoorItemId()
    {
    }
}

public class DoorItemId<T> : GenericItemId<T> where T : DoorItem
{
    public MenuTextSO DoorIn;
    public MenuTextSO DoorOut;

    /// <summary>
    /// These strings default to empty. Of them, InitItem reads only the trigger names.
    /// </summary>
    [HideInInspector]
    public string EndDisplayName = string.Empty;
    [HideInInspector]
    public string StartDisplayName = string.Empty;
    [HideInInspector]
    public string EndTriggerName = string.Empty;
    [HideInInspector]
    public string StartTriggerName = string.Empty;

    public DoorItemId()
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
            // The argument order pairs DoorIn with the start trigger and DoorOut with the end
            // trigger.
            _factory.Make(GenericItem, DoorIn.Text, StartTriggerName, DoorOut.Text, EndTriggerName);
        }
        else
        {
            // The item has already been created, but the factory leaves it unconfigured.
            Debug.Log("Door " + name + " is missing Display Text");
        }
    }

    [PostConstruct(3)]
    override public void InitPostLoad()
    {
        _factory.MakePostLoad();
    }
}
