/*
 * Empty connection type that dependency-graph nodes declare for their outgoing links.
 */
using NodeCanvas.Framework;

namespace NodeCanvas.DependencyGraph
{
	public class DGConnector : Connection { }
}
