/*
 * Injected command that asks the object bound to ISomeManager for its world message.
 */
using UnityEngine;
using strange.extensions.command.impl;
using RalraNor.BeldetraMVC.Game;

using strange.extensions.injector.api;

public class WorldCommand : Command
{
    [Inject]
    public ISomeManager Manager { get; set; }


    public override void Execute()
    {
        Manager.WorldMessage();
    }
}
