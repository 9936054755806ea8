/*
 * Mecanim state for the Base Layer.Run animator state. Its reason switches to RunRightState or
 * RunLeftState while that arrow key is held, checking right first.
 */
using UnityEngine;
using Prime31.StateKit;

public class RunStraightState : SKMecanimState<MecanimPlayerController>
{
	public RunStraightState() : base( "Base Layer.Run" ) {}

	public override void reason()
	{
		if( Input.GetKey( KeyCode.RightArrow ) )
		{
			_machine.ChangeState<RunRightState>();
		}
		else if( Input.GetKey( KeyCode.LeftArrow ) )
		{
			_machine.ChangeState<RunLeftState>();
		}
	}

	public override void update( float deltaTime, AnimatorStateInfo stateInfo )
	{
	}
}
