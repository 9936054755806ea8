/*
 * Command that writes a single greeting line to the Unity log.
 */
using strange.extensions.command.impl;
using UnityEngine;

namespace RalraNor.BeldetraMVC.Game
{
	public class HelloWorldStartCommand : Command 
	{
		public override void Execute()
		{
			Debug.Log("Hello World");
        }
	}
}
