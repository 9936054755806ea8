/*
 * A state machine over T that changes to a state by type R and returns it.
 */
namespace Prime31.StateKit
{
	public interface ISkMecanimStateMachine<T>
	{
		R ChangeState<R>() where R : SKMecanimState<T>;
	}
}
