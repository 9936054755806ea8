using System;

/// <summary>
/// Marks a string field that holds a Unity tag name, so the inspector offers the project's tags.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class TagAttribute : Attribute
{
}
