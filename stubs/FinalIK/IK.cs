// Stands in for RootMotion's IK: an IK component holding one solver; updating it runs the solver's hooks.
namespace RootMotion.FinalIK
{
	public abstract class IK : SolverManager
	{
		public abstract IKSolver GetIKSolver();

		protected override void UpdateSolver()
		{
			GetIKSolver().Update();
		}
	}
}
