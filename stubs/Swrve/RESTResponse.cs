// Stand-in for the Swrve SDK's REST answer (Swrve.REST), named by the tree's IRESTClient: the body or error kind of one request.
using Swrve.Helpers;

namespace Swrve.REST
{
	public class RESTResponse
	{
		public readonly string Body;
		public readonly WwwDeducedError Error = WwwDeducedError.NoError;

		public RESTResponse(string body)
		{
			Body = body;
		}

		public RESTResponse(WwwDeducedError error)
		{
			Error = error;
		}
	}
}
