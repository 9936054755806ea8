// Stands in for ParadoxNotion.Design's editor attributes (Name, Category, Description, Icon,
// BlackboardOnly): plain attributes that keep what they are given; Name also names a node.
using System;

namespace ParadoxNotion.Design
{
	[AttributeUsage(AttributeTargets.Class)]
	public class NameAttribute : Attribute
	{
		public readonly string name;

		public NameAttribute(string name)
		{
			this.name = name;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class CategoryAttribute : Attribute
	{
		public readonly string category;

		public CategoryAttribute(string category)
		{
			this.category = category;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class DescriptionAttribute : Attribute
	{
		public readonly string description;

		public DescriptionAttribute(string description)
		{
			this.description = description;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class IconAttribute : Attribute
	{
		public readonly string iconName;

		public IconAttribute(string iconName)
		{
			this.iconName = iconName;
		}
	}

	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class BlackboardOnlyAttribute : Attribute
	{
	}
}
