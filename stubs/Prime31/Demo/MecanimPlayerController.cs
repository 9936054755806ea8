// Stands in for Prime31 StateKit's Mecanim demo: the player whose SKMecanimStateMachine runs
// RunStraightState, RunLeftState and RunRightState on its Animator.
using Prime31.StateKit;
using UnityEngine;

public class MecanimPlayerController : MonoBehaviour
{
	SKMecanimStateMachine<MecanimPlayerController> _stateMachine;

	void Start()
	{
		_stateMachine = new SKMecanimStateMachine<MecanimPlayerController>(GetComponent<Animator>(), this, new RunStraightState());
		_stateMachine.AddState(new RunLeftState());
		_stateMachine.AddState(new RunRightState());
	}

	void Update()
	{
		_stateMachine.Update(Time.deltaTime);
	}
}
