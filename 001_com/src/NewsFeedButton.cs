/*
 * Shows one story as a single button: the thumbnail of its enabled item, a countdown while the
 * story's timer start is still ahead of server time, and, on click, either that story as an alert
 * or the full feed. The widget starts transparent. Show and Hide fade its alpha over half a
 * second, and Hide reports back so the caller can destroy the button.
 */
using Holoville.HOTween;
using UnityEngine;
using System.Collections;
using com.torvinex.wolf.newsconfig;
using com.torvinex.wolf;
using Wolf;
using TorviNex;
using System;

public class NewsFeedButton : MonoBehaviour
{
    [SerializeField]
    private UIScalingSprite buttonImage;
    [SerializeField]
    private GameObject countdownRoot;
    [SerializeField]
    private Countdown countdown;
    [SerializeField]
    private Material buttonImageMaterial;
    [SerializeField]
    private UIWidget widget;

    /// <summary>
    /// Taken from the image cache in LoadImage and destroyed together with this button.
    /// </summary>
    Texture2D texture;

    com.torvinex.wolf.newsconfig.NewsFeedStory newsFeedStory;

    bool openAlertToStory;

    void Awake()
    {
        if (widget != null)
        {
            widget.alpha = 0f;
        }
    }

    void OnDestroy()
    {
        if (texture)
        {
            GameObject.Destroy(texture);
        }
    }

    /// <summary>
    /// An empty or null URL leaves the image unchanged. After the cached load, the texture is
    /// handed to an AutoReleaseTextureSprite on the image, reusing one that is already there, and
    /// the configured material, if any, is applied again.
    /// </summary>
    IEnumerator LoadImage(string url)
    {
        if (!string.IsNullOrEmpty(url))
        {
            yield return CachedURLImageLoader.Instance.LoadCoroutine(url);
            texture = CachedURLImageLoader.Instance.GetTexture(url);
            buttonImage.ColoursAreRelativeUVs = true;

            AutoReleaseTextureSprite spriteTex = buttonImage.gameObject.GetComponent<AutoReleaseTextureSprite>();
            
            if (spriteTex == null)
            {
                spriteTex = buttonImage.gameObject.AddComponent<AutoReleaseTextureSprite>();
            }

            spriteTex.Set(texture);

            if (buttonImageMaterial != null)
            {
                buttonImage.ResetMaterial(buttonImageMaterial);
            }
        }
    }

    public void Setup(com.torvinex.wolf.newsconfig.NewsFeedStory newsFeedStoryToSetup, bool openStoryToAlert)
    {
        this.newsFeedStory = newsFeedStoryToSetup;
        this.openAlertToStory = openStoryToAlert;

        // A null story hides this button and skips both the countdown and the image.
        if (this.newsFeedStory == null)
        {
            this.SetActiveIfExists(false);
            return;
        }

        long currentTime = BasicServerTime.Instance.GetCurrentTimeLongMs();
        // Both times are compared in milliseconds. A timerStartTime of 0 means no countdown, as
        // does a start that has already passed.
        bool showCountdown = newsFeedStory.timerStartTime != 0 && currentTime < newsFeedStory.timerStartTime;

        if (showCountdown == true)
        {
            this.countdownRoot.SetActiveIfExists(true);
            if (this.countdown != null)
            {
                DateTime time = DateUtils.UnixTimeStampToDateTime(newsFeedStory.timerStartTime);
                countdown.SetTargetTime(time);
            }
        }
        else
        {
            this.countdownRoot.SetActiveIfExists(false);
        }

        NewsFeedStoryItem prioritizedItem = this.newsFeedStory.GetItem(true);
        if (prioritizedItem != null)
        {
            StartCoroutine(LoadImage(prioritizedItem.thumbnailImageUrl));
        }
    }

    public void OnNewsFeedClicked()
    {
        // Only a story set up with openStoryToAlert opens as an alert. Otherwise the full feed
        // opens on this story, or on its first story when none was given.
        if (newsFeedStory != null && openAlertToStory)
        {
            StartCoroutine(NewsFeed.ShowAlertTask(newsFeedStory, null));
        }
        else
        {
            NewsFeed.Show().Setup(newsFeedStory);
        }
    }

    public void Show()
    {
        TweenParms tweenParms = new TweenParms();
        tweenParms.Prop("alpha", 1f);
        HOTween.To(this.widget, 0.5f, tweenParms);
    }

    public void Hide(Action<NewsFeedButton> complete)
    {
        TweenParms tweenParms = new TweenParms();
        tweenParms.Prop("alpha", 0f);
        // The callback receives this button so the caller can destroy it once the fade has
        // finished.
        tweenParms.OnComplete(delegate()
            {
                if (complete != null)
                {
                    complete(this);
                }
            });
        
        HOTween.To(this.widget, 0.5f, tweenParms);
    }

    
}
