/*
 * Fails the integration test when theObject is null; T only supplies the type name for the failure
 * message.
 */
using System;

namespace AssertionExtensions
{
    public static class objectAssertionExtensions
    {
        public static void AssertIsNotNull<T>(this object theObject)
        {
            if (theObject != null)
                return;

            IntegrationTest.Fail("Type Is Not Found \r\n" + typeof(T).FullName);
        }
    }
}
