// Stands in for RootMotion's CCDIK: the component of the CCD solver.
namespace RootMotion.FinalIK
{
	public class CCDIK : IK
	{
		public IKSolverCCD solver = new IKSolverCCD();

		public override IKSolver GetIKSolver()
		{
			return solver;
		}
	}
}
