/*
 * Notifications show unless a story tree load runs outside a main load. They are hidden between
 * StoryTreeInit and StoryTreeLoadFinished only when no LoadStarted has come since the last finish.
 */
using Beldetra.Achievements;
using strange.extensions.signal.impl;
using UnityEngine;

public class StoryRecapManager : IStoryRecapManager
{
	private bool _storyLoading;
	private bool _mainLoading = true;
	public StoryRecapManager()
	{
	}

	public bool ShowStoryNotifications
	{
		get
		{
			return _mainLoading || !_storyLoading;
		}
	}

	public void LoadStarted()
	{
		_mainLoading = true;
	}

	public void StoryTreeInit()
	{
		_storyLoading = true;
	}

	

	public void StoryTreeLoadFinished()
	{
		_mainLoading = false;
		_storyLoading = false;
	}
}
