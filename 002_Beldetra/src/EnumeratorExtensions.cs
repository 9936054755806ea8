using System.Collections;
using UnityEngine;

/// <summary>
/// Runs an enumerator as a coroutine on a behaviour.
/// </summary>
public static class EnumeratorExtensions
{
	/// <summary>
	/// Starts the enumerator on the host; yield the result to wait until it has finished.
	/// </summary>
	public static Coroutine ToCoroutine(this IEnumerator theEnumerator, MonoBehaviour host)
	{
		return host.StartCoroutine(theEnumerator);
	}
}
