using System.Collections;
using UnityEngine;

namespace UnityTest
{
	/// <summary>
	/// This class is an example integration test. It shows how to write the methods with and without coroutines. It also shows how to use the SetUp and TearDown methods.
	/// </summary>
	public class SampleIntegrationTest : MonoBehaviour {

		/// <summary>
		/// Because Setup yields, it waits half a second before returning control to the test
		/// runner.
		/// </summary>
		[CoroutineTestSetUp]
		public IEnumerator Setup(){
			//this method will get called before the test run.
			//this will not show better or worse this way but it is a test class showing different options.
			yield return new WaitForSeconds(0.5f);
		}

		/// <summary>
		/// This is a sample test that uses a couroutine. Note that it has to be decorated as a CoroutineTest.
		/// </summary>
		/// <returns>
		/// The coroutine.
		/// </returns>
		[CoroutineTest(5)]
		public IEnumerator TestCoroutine() {
			//do your things like usual. that way you can still use things like yield return new WaitForSeconds(10);
			yield return new WaitForSeconds(0.5f);
			// The pass is reported on this test's own GameObject, and only after the half-second
			// wait finishes.
			IntegrationTest.Pass(gameObject);
		}

		/// <summary>
		/// This is a sample test that is run without any coroutine support.
		/// The lack of coroutine makes it a lot simpler but it should only be used if the test does not need coroutines.
		/// Test without the CoroutineTest attribute will be run without for example the SetUp method.
		/// </summary>
		[CoroutineTest(5)]
		public void Test()
		{
			// Passes at once, since nothing here waits or yields.
			IntegrationTest.Pass(gameObject);
		}
	}
}
