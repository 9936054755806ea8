/*
 * Behaviour-tree action node that overrides maxInConnections with -1, which NodeCanvas treats as
 * unlimited incoming connections.
 */
using NodeCanvas.BehaviourTrees;

namespace ParadoxNotion.Design
{
	[ParadoxNotion.Design.Name("Multi-Action")]
	[Description("Execute an Action Task for the Dialogue Actor selected.")]
	public class MultiActionNode : ActionNode
	{
		public override int maxInConnections { get{return -1;} }
	}
}
