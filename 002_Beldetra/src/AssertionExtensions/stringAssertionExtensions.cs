/*
 * Coroutine assertion that compares two strings once per frame and fails via IntegrationTest.Fail
 * if they aren't equal within timeTilFail seconds.
 */
using System.Collections;
using UnityEngine;

namespace AssertionExtensions
{
    public static class stringAssertionExtensions
    {
        public static IEnumerator AssertEqualTo(this string theString, string stringToCompare, float timeTilFail)
        {
            for (float i = 0; i < timeTilFail; i += Time.deltaTime)
            {
                // == on strings compares contents, not references.
                if(theString == stringToCompare)
                    yield break;

                yield return new WaitForEndOfFrame();
            }

            IntegrationTest.Fail(theString + " doesn't equal " + stringToCompare);
        }
    }
}
