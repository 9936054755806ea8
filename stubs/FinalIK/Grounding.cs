// Stands in for RootMotion's Grounding: the foot placement solver of a Grounder; Update places nothing.
namespace RootMotion.FinalIK
{
	[System.Serializable]
	public class Grounding
	{
		public void Update()
		{
		}
	}
}
