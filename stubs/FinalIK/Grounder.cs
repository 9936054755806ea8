// Stands in for RootMotion's Grounder: a foot placement component with its weight and solver.
using UnityEngine;

namespace RootMotion.FinalIK
{
	public abstract class Grounder : MonoBehaviour
	{
		public float weight = 1f;
		public Grounding solver = new Grounding();

		public abstract void Reset();
	}
}
