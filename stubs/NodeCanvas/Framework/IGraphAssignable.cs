// Stands in for NodeCanvas.Framework.IGraphAssignable: a node that runs a graph of its own.
namespace NodeCanvas.Framework
{
	public interface IGraphAssignable
	{
		Graph nestedGraph { get; set; }
		Graph[] GetInstances();
	}
}
