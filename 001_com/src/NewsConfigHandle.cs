/*
 * Filters the news config's stories for display by status, time window and whether
 * NewsFeedConfigHelper finds an item for them. Live stories always qualify, and Preview stories
 * qualify only for debug profiles. GetStories builds the base list that the chat rotator, pinned
 * and first-story helpers narrow further. All time checks use server time in milliseconds.
 */
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.newsconfig;
using raksha;
using Wolf;

public class NewsConfigHandle : ConfigHandle<NewsConfig>
{
    public NewsConfigHandle(RakshaRoot root)
        : base(root)
    {
    }

    public override string Name
    {
        get
        {
            return "newsconfig";
        }
    }

    public List<com.torvinex.wolf.newsconfig.NewsFeedStory> GetAllStoriesThatCanShow()
    {
        long now = BasicServerTime.Instance.GetCurrentTimeLongMs();

        bool isDebugUser = false;
        if (Session.Instance != null && Session.Instance.Profile != null)
        {
            isDebugUser = Session.Instance.Profile.IsDebug;
        }

        // Unlike GetStories, this keeps only stories whose startTime is 0. A story starting at
        // 1000 is dropped here even when now is 2000, while GetStories keeps it. An endTime of 0
        // means no end.
        List<com.torvinex.wolf.newsconfig.NewsFeedStory> stories = Data.stories
            .Where(story =>
                (story.status == NewsFeedStoryStatus.Live ||
                    (story.status == NewsFeedStoryStatus.Preview && isDebugUser)) &&
                (story.startTime == 0 && (story.endTime == 0 || now < story.endTime)) &&
                NewsFeedConfigHelper.GetItem(story) != null)
            .ToList();
        return stories;
    }

    public List<com.torvinex.wolf.newsconfig.NewsFeedStory> GetStories()
    {
        long now = BasicServerTime.Instance.GetCurrentTimeLongMs();

        bool isDebugUser = false;
        if (Session.Instance != null && Session.Instance.Profile != null)
        {
            isDebugUser = Session.Instance.Profile.IsDebug;
        }

        // A time of 0 means no bound on that side. Start is inclusive and end exclusive, so with
        // endTime 5000 a story shows at 4999 and not at 5000.
        List<com.torvinex.wolf.newsconfig.NewsFeedStory> stories = Data.stories
            .Where(story =>
                (story.status == NewsFeedStoryStatus.Live ||
                    (story.status == NewsFeedStoryStatus.Preview && isDebugUser)) &&
                ((story.startTime == 0 || now >= story.startTime) &&
                    (story.endTime == 0 || now < story.endTime)) &&
                NewsFeedConfigHelper.GetItem(story) != null)
            .ToList();
        return stories;
    }

    public List<com.torvinex.wolf.newsconfig.NewsFeedStory> GetChatRotatorStories()
    {
        List<com.torvinex.wolf.newsconfig.NewsFeedStory> stories = GetStories();
        // Narrows the current story list to those flagged for the chat rotator, keeping their
        // order.
        return stories
            .Where(story => NewsFeedConfigHelper.GetItem(story) != null && story.chatRotator).ToList();
    }

    public List<com.torvinex.wolf.newsconfig.NewsFeedStory> GetPinnedStories()
    {
        List<com.torvinex.wolf.newsconfig.NewsFeedStory> stories = GetStories();
        return stories
            .Where(story => NewsFeedConfigHelper.GetItem(story) != null && story.pinned).ToList();
    }

    public com.torvinex.wolf.newsconfig.NewsFeedStory GetFirstStory(List<com.torvinex.wolf.newsconfig.NewsFeedStory> stories = null)
    {
        if (stories == null)
        {
            stories = GetStories();
        }

        // Pinned stories come first, taken in list order. A list passed in is used as given,
        // without the status and time filters.
        com.torvinex.wolf.newsconfig.NewsFeedStory firstStory = stories
            .FirstOrDefault(s => NewsFeedConfigHelper.GetItem(s) != null && s.pinned);

        // if no pinned stories, just get the first one
        if (firstStory == null)
        {
            // get stories with thumbnails
            firstStory = stories
                .FirstOrDefault(s =>
                    NewsFeedConfigHelper.GetItem(s) != null &&
                    !string.IsNullOrEmpty(NewsFeedConfigHelper.GetItem(s).thumbnailImageUrl));
        }

        return firstStory;
    }
}
