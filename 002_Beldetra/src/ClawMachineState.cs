/*
 * Eight claw machine steps, numbered MoveZ (0) through Return (7) in declaration order.
 */
using UnityEngine;

public enum ClawMachineState
{
	MoveZ,
	StopZ,
	StartX,
	MoveX,
	StopX,
	Grab,
	Drop,
	Return
}
