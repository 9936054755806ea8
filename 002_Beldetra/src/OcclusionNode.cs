/*
 * A room in the occlusion graph: Id is an enum value treated as bit flags, Signals are that room's
 * zone signals, and Connections lists its neighbours. GetOnShowSignals returns the room's enter
 * and door-enter signals. GetOnHideSignals takes the set of rooms an object is visible in and
 * walks outward through neighbours inside that set. It collects the OnEnter signal of each first
 * neighbour found outside the set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using strange.extensions.signal.impl;

public class OcclusionNode<T> where T : struct, System.IConvertible
{
	public T Id;
	public CinemaZoneSignals Signals;
	public List<OcclusionNode<T>> Connections = new List<OcclusionNode<T>> ();

	public OcclusionNode (T id, CinemaZoneSignals signals)
	{
		Id = id;
		Signals = signals;
	}

	public void AddConnection (OcclusionNode<T> node)
	{
		Connections.Add (node);
	}

	public Signal[] GetOnShowSignals ()
	{
		return new Signal[]{Signals.OnEnter,Signals.OnDoorEnter};
	}

	public List<Signal> GetOnHideSignals (long id)
	{
		List<Signal> allSignals = new List<Signal> ();
		long currentID = Convert.ToInt64 (Id);
		bool connectionLeadsNowhere = false;
		foreach (var node in Connections) {
			if (node.HasAnyFlag (id)) {
				connectionLeadsNowhere = true;
				allSignals.AddRange (node.GetOnHideSignalsRecursive (id, currentID));
			}
		}
		// A room with no neighbour in the set falls back to its own OnDoorExit; an object visible
		// only in Kitchen, whose single neighbour Quarters is outside the set, hides on Kitchen's
		// door exit.
		if (!connectionLeadsNowhere) {
			allSignals.Add (Signals.OnDoorExit);
		}
		return allSignals;
	}

	protected List<Signal> GetOnHideSignalsRecursive (long input, long visited)
	{
		var allSignals = new List<Signal> ();
		// visited gathers the rooms already passed, so the walk never turns back along the link it
		// came through.
		long currentID = visited | Convert.ToInt64 (Id);
		foreach (var node in Connections) {
			if (!node.HasAnyFlag (visited)) {
				if (node.HasAnyFlag (input)) {
					allSignals.AddRange (node.GetOnHideSignalsRecursive (input, currentID));
				} else {
					allSignals.Add (node.Signals.OnEnter);
				}
			}
		}
		return allSignals;
	}

	public bool HasFlag (long flag)
	{
		long id = Convert.ToInt64 (Id);
		return (id & flag) == flag;
	}

	public bool HasAnyFlag (long flag)
	{
		long id = Convert.ToInt64 (Id);
		return (id & flag) != 0;
	}

	public override bool Equals (object obj)
	{
		// If parameter is null return false.
		if (obj == null) {
			return false;
		}
		
		// If parameter cannot be cast to OcclusionNode return false.
		OcclusionNode<T> p = obj as OcclusionNode<T>;
		if ((object)p == null) {
			return false;
		}
		// Return true if the fields match:
		return Id.Equals (p.Id);
	}
}
