// Stand-in for the native iOS store review request plug-in (RequestReview.Request asks the system to show its rating prompt): there is no store on this host, so the request shows nothing.
public static class RequestReview
{
	public static void Request()
	{
	}
}
