/*
 * Id for the emergency stop switch. Turning it off shows the Off renderer and starts a countdown,
 * 25 seconds by default. Each frame the remaining whole seconds go into the item's SpecialState.
 * The switch turns itself back on, restarting the washing machine, once time is up, the wheel
 * machine is collecting items and the player is out of the machine's range. Enabling the object
 * turns it on.
 */
using Beldetra.Common;
using Beldetra.InteractionWheel;
using UnityEngine;

[ItemFactoryLinkUp(typeof(EmergencyStopSwitchItem), typeof(EmergencyStopSwitchFactory))]
public class EmergencyStopSwitchItemId : GenericItemId<EmergencyStopSwitchItem>
{
    public StopSwitchButton Button;
    public Transform RockLandPosition;
    public Transform RockPickupDestination;
    public Renderer On;
    public Renderer Off;

    public EmergencyStopSwitchItemId()
    {
    }
	
    [Inject]
    public IWheelGameMachine WheelMachine { get; set; }

    public bool IsOff;

    public void TurnOff(float time = OffTime)
    {
        IsOff = true;
        _time = time;
        On.enabled = false;
        Off.enabled = true;
    }

    public void TurnOn()
    {
        IsOff = false;
        On.enabled = true;
        Off.enabled = false;

        // OnEnable can call TurnOn before the generic item exists, hence the null check.
        if (GenericItem != null)
        {
            GenericItem.TurnOnWashingMachine();
        }
    }

    private float _time;
    private const float OffTime = 25f;

    public override void OnUpdate()
    {
        base.OnUpdate();

        if (IsOff)
        {
            _time -= Time.deltaTime;
            // The value is rounded up, so 2.3 seconds left shows 3. The count keeps falling while
            // the other conditions hold it off, so -1.5 shows -1.
            GenericItem.SpecialState = Mathf.CeilToInt(_time);
            if (_time <= 0f && WheelMachine.CollectItems && !GenericItem.WashingMachine.IsPlayerInRange())
            {
                TurnOn();
            }
        }
    }

    public void OnEnable()
    {
        TurnOn();
    }
}
