// Stands in for InControl's InputControlMapping: one entry of a device profile, from a source to a target control.
namespace InControl
{
	public class InputControlMapping
	{
		public string Handle;
		public InputControlType Target;
		public InputControlSource Source;
	}
}
