// Stands in for NodeCanvas.Framework.Connection: a link from one node's outputs to another node's
// inputs; Graph.ConnectNodes makes one of the source node's outConnectionType.
using System;

namespace NodeCanvas.Framework
{
	[Serializable]
	public class Connection
	{
		[NonSerialized] Node _sourceNode;
		[NonSerialized] Node _targetNode;

		public Node sourceNode
		{
			get { return _sourceNode; }
			internal set { _sourceNode = value; }
		}

		public Node targetNode
		{
			get { return _targetNode; }
			internal set { _targetNode = value; }
		}
	}
}
