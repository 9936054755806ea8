// Stands in for RootMotion's SolverManager: the component that updates an IK solver after animation each frame; nothing is solved here.
using UnityEngine;

namespace RootMotion.FinalIK
{
	public class SolverManager : MonoBehaviour
	{
		public bool fixTransforms = true;

		protected virtual void UpdateSolver()
		{
		}

		protected virtual void FixTransforms()
		{
		}

		void LateUpdate()
		{
			UpdateSolver();
		}
	}
}
