/*
 * Keeps one runtime clone per source graph, so repeated requests share a single copy, and destroys
 * all clones when a scene unloads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Linq;
using NodeCanvas.Framework;

public class DialogueGraphs {
	public static Dictionary<Graph, Graph> instances = new Dictionary<Graph, Graph>();

	private DialogueGraphs() {

	}

	private static DialogueGraphs _instance;

	public static DialogueGraphs Instance {
		get {
			if (_instance == null) {
				_instance = new DialogueGraphs ();

				// The unload hook is added only here, so clones are cleared on scene unload only
				// after Instance has been read.
				SceneManager.sceneUnloaded += _instance.OnSceneChanged;
			}
			return _instance;
		}
	}

	private void OnSceneChanged(Scene oldScene) {
		ClearInstances ();
	}

	public Graph Get (Graph originalGraph) {
		if (originalGraph == null) return null;

		// We don't clone the same graph more than once
		if (instances.Values.Contains (originalGraph)) return originalGraph;

		Graph instanceGraph;
		bool contains = instances.ContainsKey (originalGraph);

		// A missing or null entry is cloned again, and the new clone overwrites that slot.
		if (contains && instances [originalGraph] != null) {
			instanceGraph = instances [originalGraph];
		} else {
			instanceGraph = Graph.Clone (originalGraph);
			instances [originalGraph] = instanceGraph;
		}

		return instanceGraph;
	}

	public void ClearInstances () {
		foreach (KeyValuePair<Graph, Graph> pair in instances) {
			UnityEngine.Object.Destroy (pair.Value);
		}
		instances.Clear ();
	}
}
