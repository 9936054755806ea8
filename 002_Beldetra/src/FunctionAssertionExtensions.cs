/*
 * Coroutine assertion that calls the condition again each frame, passing the first time it returns
 * true and failing with conditionName after timeTilFail seconds.
 */
using System;
using System.Collections;
using UnityEngine;

public static class FunctionAssertionExtensions
{
	public static IEnumerator AssertCondition(this Func<bool> theCondition, string conditionName,float timeTilFail)
	{
		for (float i = 0; i < timeTilFail; i += Time.deltaTime)
		{
			if (theCondition())
				yield break;

			yield return new WaitForEndOfFrame();
		}

		IntegrationTest.Fail(conditionName + " Failed To Be True");
	}

}
