// Stands in for RootMotion's IKSolverLookAt: the look-at solver and the transform it looks at (plain: keeps what it is given).
using UnityEngine;

namespace RootMotion.FinalIK
{
	[System.Serializable]
	public class IKSolverLookAt : IKSolver
	{
		public Transform target;
	}
}
