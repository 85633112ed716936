// Stand-in for Unity Test Tools (UnityTest): the integration-test attributes, the result type the runner callback names, and the pass report, written to the log.
using System;
using UnityEngine;

namespace UnityTest
{
	[AttributeUsage(AttributeTargets.Method)]
	public class CoroutineTestAttribute : Attribute
	{
		public readonly float timeout;

		public CoroutineTestAttribute(float timeout)
		{
			this.timeout = timeout;
		}
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class CoroutineTestSetUpAttribute : Attribute { }

	/// <summary>The outcome of one test run on one object.</summary>
	public class TestResult
	{
		public enum ResultType
		{
			Success,
			Failed,
			Timeout,
			NotRun,
			FailedException,
			Ignored,
		}

		public TestResult(GameObject gameObject)
		{
			GameObject = gameObject;
			resultType = ResultType.NotRun;
		}

		public GameObject GameObject { get; private set; }
		public ResultType resultType;
		public string messages;
	}

	public static class IntegrationTest
	{
		public const string passMessage = "IntegrationTest Pass";

		/// <summary>Reports the test on the object's top object as passed, through the log the runner watches.</summary>
		public static void Pass(GameObject go)
		{
			if (go == null) return;
			Transform top = go.transform;
			while (top.parent != null) top = top.parent;
			Debug.Log(passMessage + ": " + top.gameObject.name);
		}
	}
}
