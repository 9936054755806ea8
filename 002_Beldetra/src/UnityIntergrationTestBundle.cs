/*
 * Pairs one test method with the result recorded after it runs, and reports that result.
 */
using System.Reflection;
using UnityEngine;

public class UnityIntergrationTestBundle
{
    public MethodInfo testMethod;
    public UnityIntergrationTestResult testResult;

    public UnityIntergrationTestBundle(MethodInfo method)
    {
        testMethod = method;
    }

    public bool HasPassed()
    {
        // SetResult must have been called first; testResult is unset before that.
        return testResult.HasPassed();
    }

    public void LogResult()
    {
        string logMessage = "";
        logMessage += testResult.ToString();
        logMessage += "\r\n--------------------";

        Debug.Log(logMessage);
    }

    public void SetResult(UnityIntergrationTestResult getLastTestResult)
    {
        testResult = getLastTestResult;
        // The result object gets this method's name, so its report starts with the test that
        // produced it.
        testResult.SetTestMethodName(testMethod.Name);
    }
}
