// Stands in for InControl's InputControl: a named control of a device (see OneAxisInputControl).
namespace InControl
{
	public class InputControl : OneAxisInputControl
	{
		public InputControl(string handle, InputControlType target)
		{
			Handle = handle;
			Target = target;
		}

		public string Handle { get; protected set; }
		public InputControlType Target { get; protected set; }
	}
}
