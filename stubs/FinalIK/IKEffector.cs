// Stands in for RootMotion's IKEffector: one end point (hand, foot) of a full body solver: its target and weights.
using UnityEngine;

namespace RootMotion.FinalIK
{
	[System.Serializable]
	public class IKEffector
	{
		public Transform target;
		public float positionWeight;
		public float rotationWeight;
	}
}
