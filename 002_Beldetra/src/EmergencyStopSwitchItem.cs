/*
 * Handles the emergency stop switch for the washing machine. A saved special state above zero
 * turns the switch off again, and the machine is then told whether the switch is off. Stop
 * disables clicking, presses the button, stops the machine and turns the switch off.
 * TurnOnWashingMachine starts the machine and makes the switch clickable again only when the
 * machine is in its normal state.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using Beldetra.Player.UseEvent;
using UnityEngine;
using UnityEngine.UI;

public class EmergencyStopSwitchItem : InteractiveItem
{
    [Inject]
    public WashingMachineItem WashingMachine { get; set; }

    public StopSwitchButton Button
    {
        get
        {
            return (TheId as EmergencyStopSwitchItemId).Button;
        }
    }

    public Transform RockLandPosition
    {
        get
        {
            return (TheId as EmergencyStopSwitchItemId).RockLandPosition;
        }
    }

    public Transform RockPickupDestination
    {
        get
        {
            return (TheId as EmergencyStopSwitchItemId).RockPickupDestination;
        }
    }

    public override void SetFromSpecialSave(int saveItemState)
    {
        SpecialState = saveItemState;
        // The int state is compared with 0.5, so any value of 1 or more counts as off. For
        // example, the 25 stored by Stop restores the switch as off.
        if(SpecialState > 0.5f)
        {
            (TheId as EmergencyStopSwitchItemId).TurnOff(SpecialState);
        }
        WashingMachine.OnStopSwitchInit((TheId as EmergencyStopSwitchItemId).IsOff);
    }

    public void Stop()
    {
        ItemCollider.enabled = false;
        MouseCollider.enabled = false;
        // The item collector gathers its items again, so that the switch it can no longer click is
        // dropped.
        thePlayer.ItemCollector.ClearAndRecollectItems.Dispatch();
        Button.Press();
        WashingMachine.Stop();
        (TheId as EmergencyStopSwitchItemId).TurnOff(25);
    }

    public void TurnOn()
    {
        (TheId as EmergencyStopSwitchItemId).TurnOn();
    }

    public void TurnOnWashingMachine()
    {
        if( WashingMachine != null)
        {
            WashingMachine.Start();
            if(WashingMachine.IsInNormalState())
            {
                ItemCollider.enabled = true;
                MouseCollider.enabled = true;
            }
        }
    }
}
