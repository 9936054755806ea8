/*
 * Holds the occlusion graph and answers which signals should show or hide something that is
 * visible in a given set of rooms. The generic lookups convert the room flags to a long. GetOnShow
 * and GetOnHide then gather signals from every node that shares a bit with it, so each room in the
 * set adds its own signals.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.signal.impl;
using System;
using strange.extensions.mediation.impl;

public class OcclusionTree<T> : View, IOcclusionModel where T: struct,IConvertible
{
	public List<OcclusionNode<T>> Nodes = new List<OcclusionNode<T>> ();

	public OcclusionTree ()
	{
	}

	public void AddNode (OcclusionNode<T> node)
	{
		Nodes.Add (node);
	}

	/// <summary>
	/// Links both nodes to each other; Contains relies on OcclusionNode's Id-based Equals, so a
	/// node whose Id is already present is not added again.
	/// </summary>
	public void AddConnection (OcclusionNode<T> node1, OcclusionNode<T> node2)
	{
		if (!Nodes.Contains (node1)) {
			AddNode (node1);
		}
		if (!Nodes.Contains (node2)) {
			AddNode (node2);
		}
		node1.AddConnection (node2);
		node2.AddConnection (node1);
	}

	public List<Signal> GetOnShow (long id)
	{
		var list = new List<Signal> ();
		foreach (var node in Nodes) {
			if (node.HasAnyFlag (id)) {
				list.AddRange (node.GetOnShowSignals ());
			}
		}

		return list;
	}

	public List<Signal> GetOnHide (long id)
	{
		var list = new List<Signal> ();
		foreach (var node in Nodes) {
			if (node.HasAnyFlag (id)) {
				list.AddRange (node.GetOnHideSignals (id));
			}
		}

		return list;
	}

	public List<Signal> GetOnShowSignals <T1> (T1 id) where T1: struct,IConvertible
	{
		return GetOnShow (Convert.ToInt64 (id));
	}

	public List<Signal> GetOnHideSignals <T1> (T1 id) where T1: struct,IConvertible
	{
		return GetOnHide (Convert.ToInt64 (id));
	}
}
