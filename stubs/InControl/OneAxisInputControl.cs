// Stands in for InControl's OneAxisInputControl: one button or axis of a device; it reports only what the host gives it (nothing pressed by default).
namespace InControl
{
	public class OneAxisInputControl
	{
		float thisValue;
		float lastValue;

		public float Value { get { return thisValue; } }
		public float LastValue { get { return lastValue; } }
		public bool IsPressed { get { return thisValue != 0f; } }
		public bool WasPressed { get { return thisValue != 0f && lastValue == 0f; } }
		public bool WasReleased { get { return thisValue == 0f && lastValue != 0f; } }

		// Host-facing: the control's value for this frame; the previous one becomes LastValue.
		public void UpdateWithValue(float value)
		{
			lastValue = thisValue;
			thisValue = value;
		}

		public static implicit operator bool(OneAxisInputControl instance)
		{
			return instance.IsPressed;
		}

		public static implicit operator float(OneAxisInputControl instance)
		{
			return instance.Value;
		}
	}
}
