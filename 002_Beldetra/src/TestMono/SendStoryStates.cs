/*
 * Test helper. Each Space press dispatches and logs the next of six fixed story states through
 * ProgressStorySignal, then stops once all six are sent.
 */
using UnityEngine;
using Beldetra.Story;
using strange.extensions.mediation.impl;

namespace TestMono
{
	public class SendStoryStates : View 
	{
		[Inject]
		public ProgressStorySignal progressStory{ get; set; }

	
		StoryStates[] testStates = new StoryStates[]
		{
			StoryStates.Intro, 
			StoryStates.ExitChair,
			StoryStates.FindCup,
			StoryStates.GetTea,
			StoryStates.HandCup,
			StoryStates.Spilledge,
		};
		
		int id = 0;
		
		public void Update()
		{
			// The id bound stops input after the sixth state instead of overrunning the array.
			if (Input.GetKeyDown(KeyCode.Space) && id < testStates.Length)
			{
				Debug.Log("Dispatching: " + testStates[id]);
				progressStory.Dispatch( testStates[id] );
				id++;
			}
			
		}
	}
}
