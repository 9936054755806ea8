using System;
using System.Collections;

/// <summary>
/// Lets a plain action stand as a step among coroutine steps.
/// </summary>
public static class ActionExtensions
{
	/// <summary>
	/// A coroutine that runs the action once, when it is first stepped, and then ends.
	/// </summary>
	public static IEnumerator ToOnceCoroutine(this Action theAction)
	{
		theAction();
		yield break;
	}
}
