/*
 * Reacts when a collider tagged Player enters this trigger. If the washing machine is destroyed,
 * it plays the victory dialogue; otherwise it switches the emergency stop on.
 */
using UnityEngine;
using Calratec;
using Calratec.DialogueTrees;
using strange.extensions.mediation.impl;

public class ColliderAtFrenchShipRamp : View
{
    public DTOwner VictoryDialogue;
    bool _triggered = false;

    [Inject] public WashingMachineItem WashingMachine { get; set; }
    [Inject] public EmergencyStopSwitchItem StopSwitch { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.tag.Equals("Player"))
        {
            // _triggered allows only one play of the dialogue, so every later entry falls to the
            // else branch and turns the switch on, whether or not the machine is destroyed.
            if(WashingMachine.IsDestroyed && !_triggered)
            {
                VictoryDialogue.Play();
                _triggered = true;
            }
            else
            {
                StopSwitch.TurnOn();
            }
        }
    }

}
