/*
 * Reads the Description or Act attribute off a StoryStates member by reflection, falling back to
 * the member name when the attribute is absent.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Beldetra.Story
{
	public static class StoryStatesExtensions
	{
		public static string GetDescription(this StoryStates value)
		{
			// ToString yields the member name, such as "GetTea", and the field with that name
			// carries the attributes.
			FieldInfo fi = value.GetType().GetField(value.ToString());
			DescriptionAttribute attribute = Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute)) as DescriptionAttribute;
			return attribute != null ? attribute.Description : value.ToString();
		}

		public static string GetAct(this StoryStates value)
		{
			FieldInfo fi = value.GetType().GetField(value.ToString());
			ActAttribute attribute = Attribute.GetCustomAttribute(fi, typeof(ActAttribute)) as ActAttribute;
			return attribute != null ? attribute.Act : value.ToString();
		}
	}
}
