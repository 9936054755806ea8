/*
 * Command that logs an error-level message each time it executes, so its firing shows up in the
 * console.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class TestSignalCommand : Command
{
	public override void Execute ()
	{
		Debug.LogError("COMMAND FIRED");
	}
}
