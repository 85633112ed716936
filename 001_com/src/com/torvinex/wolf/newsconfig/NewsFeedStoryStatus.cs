/*
 * Story statuses run from Draft 1 to Hidden 6. The default value 0 matches no member.
 */
namespace com.torvinex.wolf.newsconfig
{
	public enum NewsFeedStoryStatus {
		Draft = 1,
		Preview,
		Live,
		Stopped,
		Trashed,
		Hidden,
		NewsFeedStoryStatusUnused7,
		NewsFeedStoryStatusUnused8
	}

}
