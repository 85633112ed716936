/*
 * Numeric status codes for news feed stories.
 */
namespace com.torvinex.wolf.newsconfig
{
	public enum NewsFeedStoryStatus
	{
		/// <summary>
		/// There is no zero member, so a default value matches no name.
		/// </summary>
		Draft = 1,
		Preview = 2,
		Live = 3,
		Stopped = 4,
		Trashed = 5,
		Hidden = 6,
		NewsFeedStoryStatusUnused7 = 7,
		NewsFeedStoryStatusUnused8 = 8,
	}
}
