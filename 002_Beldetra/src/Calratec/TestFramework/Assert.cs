/*
 * Records assertion outcomes for the integration test runner, keeping all state in static fields.
 * AreEqual compares two floats and stores the outcome in _lastTestResult, which
 * UnityIntergrationTestFixture reads after each test through GetLastTestResult. Failures are also
 * kept per test class in _fullFailingTestResults, keyed by the type found by walking the call
 * stack to the first frame outside Assert. LogResults and ThatTestFixtureHasPassed look up the
 * entry for the class that calls them, so that entry must exist before either is called.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Object = System.Object;
using Random = System.Random;

namespace Calratec.TestFramework
{
    public class Assert
    {
        /// <summary>
        /// Holds only the most recent assertion; each AreEqual call replaces it, so a test that
        /// asserts several times reports only its last one.
        /// </summary>
        private static UnityIntergrationTestResult _lastTestResult;
        /// <summary>
        /// Failure report strings per test class, keyed by the type that GetCurrentTestType finds
        /// on the stack.
        /// </summary>
        public static readonly Dictionary<Type, TestFixtureResults> _fullFailingTestResults = new Dictionary<Type, TestFixtureResults>();
        public static Type previousTestedType;

        private static void AssetionInitCheck()
        {
            Type get_current_test_type = GetCurrentTestType();
            bool type_has_changed = get_current_test_type != previousTestedType;
            if (type_has_changed)
            {
                _fullFailingTestResults.Add(get_current_test_type, new TestFixtureResults());
                previousTestedType = get_current_test_type;
            }
        }

        public static void AreEqual(float expected, float result)
        {
            // The message-less overload passes an empty message, so the report line for the
            // message is blank.
            AreEqual(string.Empty, expected, result);
        }

        private static void AreEqual(string message, float expected, float result)
        {
            // float.Epsilon is the smallest positive float, so this passes only on an exact or
            // near-exact match: 1f against 1.0000001f differ by about 1.2e-7 and fail.
            bool assertion = Math.Abs(expected - result) < float.Epsilon;
            // A result object is built for both passing and failing comparisons.
            _lastTestResult = new UnityIntergrationTestResult(message, expected, result, assertion);
        }

        private static TestFixtureResults GetCurrentTestFixtureResults()
        {
            // The indexer throws KeyNotFoundException when the calling class has no entry yet.
            return _fullFailingTestResults[GetCurrentTestType()];
        }

        public static void LogResults()
        {
            // Each GetCurrentTestFixtureResults call walks the stack again; they all resolve to
            // the caller of LogResults, because every frame in between belongs to Assert.
            string passCountString = ("Passed: " + GetCurrentTestFixtureResults().PassedTestCount + " | ");
            string failCountString = ("Failed: " + GetCurrentTestFixtureResults().FailingTestsResults.Count + " | ");
            string totalAssertionCount = ("Total: " + (GetCurrentTestFixtureResults().PassedTestCount + GetCurrentTestFixtureResults().FailingTestsResults.Count));
            string log = passCountString + failCountString + totalAssertionCount;

            // Failures are appended after the "Passed | Failed | Total" summary, each framed by
            // dashed lines.
            for (int index = 0; index < GetCurrentTestFixtureResults().FailingTestsResults.Count; index++)
            {
                string message = GetCurrentTestFixtureResults().FailingTestsResults[index];
                string failRecord = "\n";
                failRecord += "--------------------\r\n";
                failRecord += message;
                failRecord += "\r\n--------------------";
                log += failRecord;
            }

            Debug.Log(log);
        }
        
        public static void ThatTestFixtureHasPassed()
        {
            // The fixture passes only when no failure string was recorded for the calling class.
            bool testHasFailed = GetCurrentTestFixtureResults().FailingTestsResults.Count > 0;
            if (testHasFailed)
            {
                IntegrationTest.Fail();
            }
            else
            {
                IntegrationTest.Pass();
            }
        }

        private static void StoreFailedTestResult(string message, object expected, object result)
        {
            StackTrace stackTrace = new StackTrace();
            StackFrame[] stackFrames = stackTrace.GetFrames();
            
            string testingMethodName = string.Empty;
            for (int index = 0; index < stackFrames.Length; index++)
            {
                StackFrame method = stackFrames[index];
                Type reflectedType = method.GetMethod().ReflectedType;
                if (reflectedType != typeof(Assert))
                {
                    testingMethodName = method.GetMethod().Name;
                    break;
                }
            }

            string testResult = testingMethodName + "\r\n" + message + "\r\nExpected: " + expected + "\r\nResult: " + result;
            GetCurrentTestFixtureResults().FailingTestsResults.Add(testResult);
        }

        private static Type GetCurrentTestType()
        {
            // Frames are read from the innermost outward; the first one whose method is not
            // declared on Assert gives the test class.
            StackTrace stackTrace = new StackTrace();
            StackFrame[] stackFrames = stackTrace.GetFrames();
            for (int index = 0; index < stackFrames.Length; index++)
            {
                StackFrame method = stackFrames[index];
                Type reflectedType = method.GetMethod().ReflectedType;
                if (reflectedType != typeof(Assert))
                {
                    return method.GetMethod().ReflectedType;
                }
            }

            // Reached only when every frame belongs to Assert.
            return typeof(Assert);
        }

        /// <summary>
        /// Returns null until the first AreEqual call.
        /// </summary>
        public static UnityIntergrationTestResult GetLastTestResult()
        {
            return _lastTestResult;
        }
    }
}
