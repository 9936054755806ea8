using System;

/// <summary>
/// Marks a field that is set in the inspector rather than by code.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class InspectorVarAttribute : Attribute
{
}
