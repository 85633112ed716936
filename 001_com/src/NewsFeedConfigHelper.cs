/*
 * Extension that returns a story's first enabled item, or null when none is enabled, and can log a
 * warning naming the story id.
 */
using UnityEngine;
using com.torvinex.wolf;
using TorviNex;
using Wolf;
using com.torvinex.wolf.config;
using com.torvinex.wolf.newsconfig;
using System.Linq;

public static class NewsFeedConfigHelper
{
    public static NewsFeedStoryItem GetItem(this com.torvinex.wolf.newsconfig.NewsFeedStory story, bool warnIfMissing = false)
    {
        NewsFeedStoryItem prioritizedItem = story.items.FirstOrDefault(i => i.enabled);
        if (prioritizedItem == null && warnIfMissing == true)
        {
            Logger.WarnCh("newsfeed", "Missing story item for " + story.id);
        }
        return prioritizedItem;
    }
}
