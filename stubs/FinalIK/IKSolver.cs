// Stands in for RootMotion's IKSolver: an IK solver's weight and update hooks; Update runs the hooks but moves no bone.
namespace RootMotion.FinalIK
{
	[System.Serializable]
	public abstract class IKSolver
	{
		public delegate void UpdateDelegate();

		public float IKPositionWeight = 1f;

		public UpdateDelegate OnPreUpdate;
		public UpdateDelegate OnPostUpdate;

		public void Update()
		{
			if (OnPreUpdate != null) OnPreUpdate();
			if (OnPostUpdate != null) OnPostUpdate();
		}
	}
}
