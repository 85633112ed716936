/*
 * Callback contract for a test run: the start and end of the whole run and of each test, plus an
 * interruption that lists the tests not run.
 */
using System.Collections.Generic;


namespace UnityTest.IntegrationTestRunner
{
	public interface ITestRunnerCallback
	{
		void RunStarted(string platform, List<TestResult> testsToRun);
		void RunFinished(List<TestResult> testResults);
		void TestStarted(TestResult test);
		void TestFinished(TestResult test);
		void TestRunInterrupted(List<TestResult> testsNotRun);
	}
}
