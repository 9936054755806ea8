using System;

namespace Calratec.Attributes
{
	/// <summary>
	/// Marks a flags enum field, so the inspector edits it as a mask of several values.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class EnumFlagAttribute : Attribute
	{
	}
}
