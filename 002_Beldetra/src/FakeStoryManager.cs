/*
 * Implements IStoryManager with no story state: every state query returns false, completion is 0,
 * progress and metadata are null, and Load and Reset do nothing. Only DependencyGraph keeps a
 * value, through its auto-property.
 */
using UnityEngine;
using System.Xml.Serialization;
using NodeCanvas.DependencyGraph;
using NodeCanvas.BehaviourTrees;
using Beldetra.Story.Model;
using Beldetra.Story;

public class FakeStoryManager : IStoryManager {
	#region IStoryManager implementation

	public bool isStateActive(StoryStates state) {
		return false;
	}

    public bool isStateInactive(Beldetra.Story.StoryStates state) {
        return false;
    }

    public bool isStateComplete(Beldetra.Story.StoryStates state) {
		return false;
	}

    public StoryProgress GetSerializableStoryProgress() {
		return null;
	}

    public void Load(StoryProgress progress) {		
	}

	public void Reset() {
	}

	public IDependencyGraph DependencyGraph {
		get;
		set;
	}

    public float GetCompletionProgress() {
        return 0f;
    }

    public IStoryMetadata GetStoryMetadata() {
        return null;
    }
    #endregion
}
