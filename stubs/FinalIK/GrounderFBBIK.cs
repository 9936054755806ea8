// Stands in for RootMotion's GrounderFBBIK: foot placement on a FullBodyBipedIK; Reset has no state to clear here.
namespace RootMotion.FinalIK
{
	public class GrounderFBBIK : Grounder
	{
		public override void Reset()
		{
		}
	}
}
