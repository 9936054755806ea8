// Stands in for FullSerializer's fsIgnore: a field or property that the serializer leaves out.
using System;

namespace FullSerializer
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class fsIgnoreAttribute : Attribute
	{
	}
}
