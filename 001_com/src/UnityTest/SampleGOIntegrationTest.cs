/*
 * Passes the integration test for its GameObject half a second after Start.
 */
using System.Collections;
using UnityEngine;

namespace UnityTest
{
	public class SampleGOIntegrationTest : MonoBehaviour
	{
		private IEnumerator Start()
		{
			yield return new WaitForSeconds(0.5f);
			IntegrationTest.Pass(gameObject);
		}
	}
}
