// Stands in for RootMotion's IKSolverCCD: the cyclic coordinate descent solver (plain: keeps its settings).
namespace RootMotion.FinalIK
{
	[System.Serializable]
	public class IKSolverCCD : IKSolver
	{
	}
}
