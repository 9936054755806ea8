/*
 * Runs every method marked UnityIntergrationTestAttribute on the concrete fixture, one test per
 * step, reloading the scene after each. Awake collects the tests into bundles and creates the
 * static RunTestFixture enumerator; Update steps it once per frame while no level is loading and
 * no coroutine test holds _lock. After each test the enumerator stores Assert's last result in the
 * test's bundle. When it is exhausted, Update logs totals and failures and passes or fails the
 * whole fixture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class UnityIntergrationTestFixture : MonoBehaviour
{
    /// <summary>
    /// One bundle per test, in the order reflection returned the methods.
    /// </summary>
    protected readonly List<UnityIntergrationTestBundle> _testBundles = new List<UnityIntergrationTestBundle>();
    /// <summary>
    /// Static so the enumerator carries on across scene reloads. Only the first instance creates
    /// it; later instances destroy themselves in Awake.
    /// </summary>
    protected static IEnumerator _testFixture;
    /// <summary>
    /// True while runCoroutine is waiting for a coroutine test to finish.
    /// </summary>
    protected bool _lock;
    /// <summary>
    /// Becomes true on the first failing test and is never reset.
    /// </summary>
    private bool fixtureFailed;

    [UnityMessage]
    protected void Awake()
    {
        if (_testFixture != null)
        {
            Destroy(gameObject);
            return;
        }
        List<MethodInfo> methodInfos = GetUnityIntergrationTestMethods();
        foreach (MethodInfo method in methodInfos)
        {
            _testBundles.Add(new UnityIntergrationTestBundle(method));
        }
        // Keeps this object, its bundles and its lock alive across the reloads that Update
        // triggers.
        DontDestroyOnLoad(gameObject);
        if (_testFixture == null)
        {
            // Creating the iterator runs none of its body; the first test runs on the first
            // MoveNext in Update, after the bundles are filled.
            _testFixture = RunTestFixture();
        }
    }

    [UnityMessage]
    protected void Update()
    {
        // No stepping while a scene is loading, so a test never starts in the middle of a reload.
        if (!Application.isLoadingLevel)
        {
            if (!_lock)
            {
                bool collectionHasNext = _testFixture.MoveNext();
                if (collectionHasNext)
                {
                    // Reloads the scene after a test runs. MoveNext returns true each time a test
                    // has just run or a coroutine test has just started.
                    Application.LoadLevel(Application.loadedLevelName);
                }
                else
                {
                    // Summary first, then the details of each failing bundle, then the verdict for
                    // the whole fixture.
                    logTestFixtureResults();
                    LogFailedTestResults();
                    EndTestFixture(fixtureFailed);
                }
            }
        }
    }

    private void EndTestFixture(bool hasFailed)
    {
        if (hasFailed)
        {
            IntegrationTest.Fail();
        }
        else
        {
            IntegrationTest.Pass();
        }
    }

    private List<MethodInfo> GetUnityIntergrationTestMethods()
    {
        // Public and non-public instance methods of the runtime type are searched; .NET does not
        // promise any order, so tests should not depend on one another.
        MethodInfo[] methods = GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        var methodInfos = new List<MethodInfo>();
        foreach (MethodInfo method in methods)
        {
            // Each matching attribute maps back to its method; AllowMultiple is left at its
            // default of false, so a method is added at most once.
            methodInfos.AddRange(method.GetCustomAttributes(typeof(UnityIntergrationTestAttribute), false)
                                       .Select(att => method));
        }

        return methodInfos;
    }

    private void LogFailedTestResults()
    {
        for (int index = 0; index < _testBundles.Count; index++)
        {
            UnityIntergrationTestBundle testBundle = _testBundles[index];
            if (!testBundle.HasPassed())
            {
                testBundle.LogResult();
            }
        }
    }

    private IEnumerator RunTestFixture()
    {
        for (int index = 0; index < _testBundles.Count; index++)
        {
            UnityIntergrationTestBundle testBundle = _testBundles[index];
            // Only a return type of exactly IEnumerator counts as a coroutine test.
            bool isCoroutine = testBundle.testMethod.ReturnType == typeof(IEnumerator);
            if (isCoroutine)
            {
                // StartCoroutine runs runCoroutine up to its first yield before returning, so
                // _lock is already true when this enumerator yields.
                StartCoroutine(runCoroutine(testBundle.testMethod));
                // Update does not step this enumerator again until the coroutine releases _lock.
                yield return null;
            }
            else
            {
                // Tests must take no parameters, since they are invoked with an empty argument
                // array.
                testBundle.testMethod.Invoke(this, new object[] { });
            }

            // For a coroutine test this reads the result after the coroutine has finished.
            UnityIntergrationTestResult lastTestResult = Calratec.TestFramework.Assert.GetLastTestResult();
            // This is the object from the most recent AreEqual call, so a test that made none
            // receives the previous test's result.
            testBundle.SetResult(lastTestResult);
            if (!testBundle.HasPassed())
            {
                // One failing test fails the whole fixture.
                fixtureFailed = true;
            }

            yield return null;
        }
    }

    private int getFailedTestCount()
    {
        // Passed and failed counts together always equal the number of bundles.
        return _testBundles.Count(testBundle => testBundle.HasPassed() == false);
    }

    private int getPassedTestCount()
    {
        return _testBundles.Count(testBundle => testBundle.HasPassed() == true);
    }

    private void logTestFixtureResults()
    {
        int passedTestCount = getPassedTestCount();
        int failedTestCount = getFailedTestCount();
        string passCountString = ("Passed: " + passedTestCount + " | ");
        string failCountString = ("Failed: " + failedTestCount + " | ");
        string totalAssertionCount = ("Total: " + (passedTestCount + failedTestCount));
        // With three passing tests and one failing, the banner reads "Passed: 3 | Failed: 1 |
        // Total: 4".
        string log = "\n**************************\n" + passCountString + failCountString + totalAssertionCount + "\n**************************";

        Debug.Log(log);
    }

    private IEnumerator runCoroutine(MethodInfo method)
    {
        // The lock is set before the test starts, and yielding on the inner StartCoroutine waits
        // for the test to finish before it is released.
        _lock = true;
        yield return StartCoroutine(method.Invoke(this, new object[] { }) as IEnumerator);
        _lock = false;
    }
}
