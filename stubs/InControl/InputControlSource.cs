// Stands in for InControl's InputControlSource: where a profile's mapping reads its value from.
namespace InControl
{
	public interface InputControlSource
	{
	}
}
