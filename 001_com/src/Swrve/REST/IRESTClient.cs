/*
 * REST client contract whose Get and Post return an IEnumerator and deliver a RESTResponse to the
 * listener callback.
 */
using System.Collections;
using System.Collections.Generic;

namespace Swrve.REST
{
	public interface IRESTClient {
		/**
		 * REST requests.
		 */
		IEnumerator Get(string url, System.Action<RESTResponse> listener);
		IEnumerator Post(string url, byte[] encodedData, Dictionary<string, string> headers, System.Action<RESTResponse> listener);
	}
}
