// Stands in for Unity Test Tools' IntegrationTest: Pass and Fail record the result and log it;
// DynamicTest and Timeout mark a test class with its scene and time limit.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class IntegrationTest
{
	public struct Result
	{
		public bool passed;
		public string message;
	}

	static readonly List<Result> results = new List<Result>();

	/// <summary>
	/// Every Pass and Fail so far, in order.
	/// </summary>
	public static IList<Result> Results { get { return results.AsReadOnly(); } }

	public static void ClearResults()
	{
		results.Clear();
	}

	public static void Pass()
	{
		results.Add(new Result { passed = true, message = string.Empty });
		Debug.Log("IntegrationTest: passed");
	}

	public static void Fail()
	{
		Fail(string.Empty);
	}

	public static void Fail(string reason)
	{
		results.Add(new Result { passed = false, message = reason });
		Debug.LogError("IntegrationTest: failed " + reason);
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class DynamicTestAttribute : Attribute
	{
		public readonly string sceneName;

		public DynamicTestAttribute(string sceneName)
		{
			this.sceneName = sceneName;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class TimeoutAttribute : Attribute
	{
		public readonly float timeout;

		public TimeoutAttribute(float seconds)
		{
			timeout = seconds;
		}
	}
}
