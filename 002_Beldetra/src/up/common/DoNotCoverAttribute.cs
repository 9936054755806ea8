using System;

namespace up.common
{
	/// <summary>
	/// Marks a class to leave out of test coverage.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class DoNotCoverAttribute : Attribute
	{
	}
}
