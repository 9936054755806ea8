// Stands in for RootMotion's FullBodyBipedIK: the component of the full body biped solver.
namespace RootMotion.FinalIK
{
	public class FullBodyBipedIK : IK
	{
		public IKSolverFullBodyBiped solver = new IKSolverFullBodyBiped();

		public override IKSolver GetIKSolver()
		{
			return solver;
		}
	}
}
