using System;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace RalraNor.BeldetraMVC.Game
{
	public class HelloWorldView : View
	{
		private String displayText = String.Empty;
		public Signal HelloButtonClicked = new Signal();
		public Signal WorldButtonClicked = new Signal();
		public Signal<String> UpArrowPressedDown = new Signal<String>();

		/// <summary>
		/// OnGUI may run several times a frame; Button returns true only for the event that carries
		/// the click.
		/// </summary>
		public void OnGUI()
		{
			//simple UI just to test the MVC setup
			GUILayout.BeginVertical(GUILayout.ExpandWidth(true));
			GUILayout.BeginHorizontal();

			//note that we're not directly manipulating the data in the model;
			//we're allowing commands to respond to our dispatched signals
			if(GUILayout.Button("Hello"))
			{
				HelloButtonClicked.Dispatch();
			}
			if(GUILayout.Button("World"))
			{
				WorldButtonClicked.Dispatch();
			}

			GUILayout.EndHorizontal();

			// TextField returns the edited text, so it must be stored back or typing is lost on
			// the next call.
			displayText = GUILayout.TextField(displayText);

			GUILayout.EndVertical();
		}

		private void Update()
		{
			// Return sends the current text, even when empty, once per key press.
			if (Input.GetKeyDown (KeyCode.Return))
			{
				UpArrowPressedDown.Dispatch (displayText);
			}
		}
	}
}
