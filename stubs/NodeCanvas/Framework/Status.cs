// Stands in for NodeCanvas.Framework.Status: what a node or task reports when it is executed.
namespace NodeCanvas.Framework
{
	public enum Status
	{
		Failure = 0,
		Success = 1,
		Running = 2,
		Resting = 3,
		Error = 4
	}
}
