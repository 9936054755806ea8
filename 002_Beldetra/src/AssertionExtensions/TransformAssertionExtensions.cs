/*
 * Coroutine assertions that scan a parent's direct children once per frame. They pass as soon as
 * the relationship holds (or no longer holds) and fail via IntegrationTest.Fail after timeTilFail
 * seconds.
 */
using System.Collections;
using UnityEngine;

namespace AssertionExtensions
{
    public static class TransformAssertionExtensions
    {
        public static IEnumerator AssertIsChildOf(this Transform child,Transform parent,float timeTilFail)
        {
            for (float i = 0; i < timeTilFail; i+=Time.deltaTime)
            {
                // Only direct children are compared, so a grandchild of parent never matches.
                for (var j = 0; j < parent.childCount; j++)
                {
                    if (child == parent.GetChild(j))
                        yield break;
                }

                yield return new WaitForEndOfFrame();
            }

            IntegrationTest.Fail(child.name + " is not a child of " + parent.name);
        }

        public static IEnumerator AssertIsNotChildOf(this Transform notChild, Transform parent, float timeTilFail)
        {
            for (float i = 0; i < timeTilFail; i += Time.deltaTime)
            {
                // The flag is set true when notChild is found among parent's children; the
                // assertion passes on the first frame it stays false.
                var doesNotContainChild = false;
                for (int j = 0; j < parent.childCount; j++)
                {
                    if (notChild == parent.GetChild(j))
                        doesNotContainChild = true;
                    
                }

                if (!doesNotContainChild)
                    yield break;

                yield return new WaitForEndOfFrame();
            }

            IntegrationTest.Fail(notChild.name + " is a child of " + parent.name);
        }
    }
}
