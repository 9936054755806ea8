/*
 * Injected command that, when run, asks the object bound to ISomeManager for its hello message.
 */
using UnityEngine;
using strange.extensions.command.impl;
using RalraNor.BeldetraMVC.Game;

using strange.extensions.injector.api;

public class HelloCommand : Command
{
    [Inject]
    public ISomeManager Manager { get; set; }


    public override void Execute()
    {
        Manager.HelloMessage();
    }

}
