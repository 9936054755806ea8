/*
 * Injected command that, when dispatched, calls DoManagement on whatever object is bound to
 * ISomeManager.
 */
using strange.extensions.command.impl;
using UnityEngine;

using strange.extensions.injector.api;

namespace RalraNor.BeldetraMVC.Game
{
	public class DoManagementCommand : Command
	{
        [Inject]
        public ISomeManager Manager { get; set; }


        public override void Execute()
        {
            Manager.DoManagement();
        }
	}
}
