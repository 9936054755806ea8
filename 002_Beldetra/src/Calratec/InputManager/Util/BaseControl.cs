using System.Collections.Generic;

namespace Calratec.InputManager.Util
{
	/// <summary>
	/// One button made of every control merged into it: it is pressed while any of them is, goes
	/// down when one goes down while none was already held, and goes up when the last one is
	/// released.
	/// </summary>
	public class BaseControl : IControl
	{
		readonly List<IControl> _mergedControls = new List<IControl>();

		public bool ButtonDown
		{
			get
			{
				bool down = false;
				foreach (var control in _mergedControls)
				{
					if (control.ButtonDown)
					{
						down = true;
					}
					else if (control.ButtonPressed)
					{
						return false;
					}
				}
				return down;
			}
		}

		public bool ButtonUp
		{
			get
			{
				bool up = false;
				foreach (var control in _mergedControls)
				{
					if (control.ButtonDown || control.ButtonPressed)
					{
						return false;
					}
					up |= control.ButtonUp;
				}
				return up;
			}
		}

		public bool ButtonPressed
		{
			get
			{
				foreach (var control in _mergedControls)
				{
					if (control.ButtonPressed)
					{
						return true;
					}
				}
				return false;
			}
		}

		public float Value
		{
			get
			{
				float value = 0f;
				foreach (var control in _mergedControls)
				{
					if (control.Value > value)
					{
						value = control.Value;
					}
				}
				return value;
			}
		}

		public void Merge(IControl newControl)
		{
			_mergedControls.Add(newControl);
		}
	}
}
