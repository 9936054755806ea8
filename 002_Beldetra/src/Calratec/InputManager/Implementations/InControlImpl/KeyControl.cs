/*
 * Adapts one Unity KeyCode to IControl, reading Input each time a property is asked, and lets
 * merged controls make any button state true.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Calratec.InputManager.Implementations.InControlImpl
{
	/// <summary>
	/// One keyboard key or mouse button, read from Unity's Input.
	/// </summary>
	public class KeyControl : IControl
	{
		readonly KeyCode _key;
		readonly List<IControl> _mergedControls = new List<IControl>();

		public KeyControl(KeyCode key)
		{
			_key = key;
		}

		public bool ButtonDown
		{
			get { return Input.GetKeyDown(_key) || _mergedControls.Exists(c => c.ButtonDown); }
		}

		public bool ButtonUp
		{
			get { return Input.GetKeyUp(_key) || _mergedControls.Exists(c => c.ButtonUp); }
		}

		public bool ButtonPressed
		{
			get { return Input.GetKey(_key) || _mergedControls.Exists(c => c.ButtonPressed); }
		}

		public float Value
		{
			// Value comes from ButtonPressed, so a held merged control also gives 1; otherwise it
			// is 0.
			get { return ButtonPressed ? 1f : 0f; }
		}

		public void Merge(IControl newControl)
		{
			_mergedControls.Add(newControl);
		}
	}
}
