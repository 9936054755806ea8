// Stands in for RootMotion's LookAtIK: the component of the look-at solver.
namespace RootMotion.FinalIK
{
	public class LookAtIK : IK
	{
		public IKSolverLookAt solver = new IKSolverLookAt();

		public override IKSolver GetIKSolver()
		{
			return solver;
		}
	}
}
