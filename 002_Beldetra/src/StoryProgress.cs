/*
 * Serializable snapshot of story progress: the states of the graph's complete and active nodes.
 * GetSerializableStoryProgress fills it, and StoryManagerImpl.Load replays it.
 */
using System;
using System.Collections.Generic;
using Beldetra.Story;

[Serializable]
public class StoryProgress
{
	public List<StoryStates> CompleteNodes = new List<StoryStates>();
	public List<StoryStates> ActiveNodes = new List<StoryStates>();

	/// <summary>
	/// Returns true when neither list has entries.
	/// </summary>
	public bool IsEmpty 
	{
		get
		{
			return CompleteNodes.Count == 0 && ActiveNodes.Count == 0;
		}
	}

	public override string ToString()
	{
		string s = "Complete (";
		foreach(var state in CompleteNodes)
		{
			// Each state is padded with a space on each side, so neighbouring states are separated
			// by two spaces.
			s += " " + state + " ";
		}
		s += ") Active (";
		foreach (var state in ActiveNodes)
		{
			s += " " + state + " ";
		}
		return s;
	}
}
