// Stands in for Prime31 StateKit's Mecanim demo state RunRightState: runs right while the right
// arrow is held, then back to RunStraightState.
using Prime31.StateKit;
using UnityEngine;

public class RunRightState : SKMecanimState<MecanimPlayerController>
{
	public RunRightState() : base("Base Layer.RunRight") { }

	public override void reason()
	{
		if (!Input.GetKey(KeyCode.RightArrow))
		{
			_machine.ChangeState<RunStraightState>();
		}
	}
}
