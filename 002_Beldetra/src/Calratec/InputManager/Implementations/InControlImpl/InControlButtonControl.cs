/*
 * Adapts one InControl control to IControl: button states are true when the control or any merged
 * control reports them, while Value reads the InControl control alone.
 */
using System.Collections.Generic;
using InControl;

namespace Calratec.InputManager.Implementations.InControlImpl
{
	/// <summary>
	/// One InControl button, with any controls merged into it.
	/// </summary>
	public class InControlButtonControl : IControl
	{
		readonly InputControl _control;
		readonly List<IControl> _mergedControls = new List<IControl>();

		public InControlButtonControl(InputControl control)
		{
			_control = control;
		}

		public bool ButtonDown
		{
			get { return _control.WasPressed || _mergedControls.Exists(c => c.ButtonDown); }
		}

		public bool ButtonUp
		{
			get { return _control.WasReleased || _mergedControls.Exists(c => c.ButtonUp); }
		}

		public bool ButtonPressed
		{
			get { return _control.IsPressed || _mergedControls.Exists(c => c.ButtonPressed); }
		}

		public float Value
		{
			// Merged controls do not count here, so a held merged key leaves Value at the
			// InControl reading.
			get { return _control.Value; }
		}

		public void Merge(IControl newControl)
		{
			_mergedControls.Add(newControl);
		}
	}
}
