/*
 * Fills one carousel cell. A real story shows its thumbnail and label and opens in the feed when
 * clicked, while a null padding entry shows only the empty placeholder.
 */
using UnityEngine;
using com.torvinex.wolf.newsconfig;
using TorviNex;

public class NewsFeedSelectorButton : MonoBehaviour
{
    public string StoryId;

    public UITexture Image;
    public ButtonSymbol Button;
    public UILabel Label;
    public UIWidget SelectedHighlight;
    public GameObject EmptyRoot;

    public void Setup(NewsFeed main, com.torvinex.wolf.newsconfig.NewsFeedStory story)
    {
        if (SelectedHighlight != null && SelectedHighlight.gameObject != null)
        {
            // A zero-duration tween hides the selection highlight at once; the feed's SetStory
            // fades it back in for the open story.
            TweenAlpha.Begin(SelectedHighlight.gameObject, 0, 0);
            if (story != null && story.status == NewsFeedStoryStatus.Preview && SelectedHighlight.transform != null)
            {
                // Preview stories turn the highlight a further 90 degrees about z from its current
                // angle.
                SelectedHighlight.transform.localEulerAngles = new Vector3(SelectedHighlight.transform.localEulerAngles.x, SelectedHighlight.transform.localEulerAngles.y, SelectedHighlight.transform.localEulerAngles.z + 90);
            }
        }

        if (story != null)
        {
            this.EmptyRoot.SetActiveIfExists(false);
            StoryId = story.id;
            NewsFeedStoryItem prioritizedItem = story.GetItem(true);
            if (Image && prioritizedItem != null && !string.IsNullOrEmpty(prioritizedItem.thumbnailImageUrl))
            {
                CachedURLImageLoader.Instance.Load(prioritizedItem.thumbnailImageUrl, url =>
                {
                    // The cell may be destroyed before the load finishes; the Unity null check on
                    // this covers that case.
                    if (this)
                    {
                        Image.mainTexture = CachedURLImageLoader.Instance.GetTexture(url);
                    }
                });

                string textString = prioritizedItem.thumbnailText;
                // story.thumbnailText is a translation key. When it has no translation, the item's
                // own thumbnailText is used.
                if (Lang.HasTran(story.thumbnailText))
                {
                    textString = Lang.Tran(story.thumbnailText);
                }

                Label.Activate(textString);
            }
            else
            {
                Label.SetActiveIfExists(false);
                Image.mainTexture = null;
            }

            if (Button)
            {
                // A click opens this story in the feed and scrolls the grid to its cell.
                Button.ResetOnClick(sym =>
                {
                    main.SetStory(story, true);
                });
            }
        }
        else
        {
            this.EmptyRoot.SetActiveIfExists(true);
            Label.SetActiveIfExists(false);
        }
    }
}
