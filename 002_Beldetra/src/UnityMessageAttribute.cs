using System;

/// <summary>
/// Marks a method the engine calls by its name (Update, LateUpdate, OnEnable, OnTrigger...), so it
/// is not taken for unused or renamed.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class UnityMessageAttribute : Attribute
{
}
