// Stands in for RootMotion's IKSolverFullBodyBiped: the full body solver of a biped and its hand and foot effectors (plain: keeps what it is given).
namespace RootMotion.FinalIK
{
	[System.Serializable]
	public class IKSolverFullBodyBiped : IKSolver
	{
		public IKEffector leftHandEffector = new IKEffector();
		public IKEffector rightHandEffector = new IKEffector();
		public IKEffector leftFootEffector = new IKEffector();
		public IKEffector rightFootEffector = new IKEffector();
	}
}
