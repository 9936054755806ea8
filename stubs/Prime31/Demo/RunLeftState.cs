// Stands in for Prime31 StateKit's Mecanim demo state RunLeftState: runs left while the left arrow
// is held, then back to RunStraightState.
using Prime31.StateKit;
using UnityEngine;

public class RunLeftState : SKMecanimState<MecanimPlayerController>
{
	public RunLeftState() : base("Base Layer.RunLeft") { }

	public override void reason()
	{
		if (!Input.GetKey(KeyCode.LeftArrow))
		{
			_machine.ChangeState<RunStraightState>();
		}
	}
}
