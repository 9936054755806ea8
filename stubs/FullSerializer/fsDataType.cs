// Stands in for FullSerializer's fsDataType: the kinds of value an fsData holds.
namespace FullSerializer
{
	public enum fsDataType
	{
		Array,
		Object,
		Double,
		Int64,
		Boolean,
		String,
		Null
	}
}
