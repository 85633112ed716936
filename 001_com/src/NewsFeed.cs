/*
 * Drives the news feed dialog: a carousel of story selector cells and a main article area built
 * from a per-story template prefab, with a crossfading background image. Prepare preloads every
 * enabled item's images into the shared URL image cache, Show instantiates the dialog, and then
 * either Setup (full feed with carousel) or SetStoryAlert (single story, carousel hidden) fills
 * it. Carousel cells, Next/Previous and Setup all lead into the private three-argument SetStory,
 * which rebuilds the article, retints the visible cells and swaps the background. storyIndex
 * tracks the open story's position in the list that Setup loads, so Setup must run before the
 * two-argument SetStory, OnNext or OnPrevious.
 */
using UnityEngine;
using System.Collections;
using Wolf;
using com.torvinex.wolf.config;
using TorviNex;
using com.torvinex.wolf.newsconfig;
using JsonFx.Json;
using System.Collections.Generic;
using System;
using System.Linq;

public class NewsFeed : BaseDialog
{
    public GameObject CarouselBar;

    public SAPooledUITable ItemGrid;
    public NewsFeedSelectorButton SelectorPrefab;

    bool backgroundSet = false;
    public UITexture Background;

    GameObject mainArticle;

    [SerializeField]
    int MinNumStoriesInCarousel = 6;

    /// <summary>
    /// Loaded by Setup. Padding is appended after these entries, so an index into this list also
    /// addresses the matching carousel cell.
    /// </summary>
    List<com.torvinex.wolf.newsconfig.NewsFeedStory> stories;

    int storyIndex;

    /// <summary>
    /// Yields one load coroutine for each non-empty thumbnail, action button and story image URL of
    /// every enabled item of every story, in that order. A caller that yields each element
    /// therefore waits for all of them to reach the cache. Disabled items are skipped entirely.
    /// </summary>
    public static IEnumerable Prepare()
    {
        List<com.torvinex.wolf.newsconfig.NewsFeedStory> stories = Config.NewsHandle.GetStories();
        foreach (com.torvinex.wolf.newsconfig.NewsFeedStory story in stories)
        {
            foreach (NewsFeedStoryItem item in story.items)
            {
                if (item.enabled == false) continue;
                if (!string.IsNullOrEmpty(item.thumbnailImageUrl))
                {
                    yield return CachedURLImageLoader.Instance.LoadCoroutine(item.thumbnailImageUrl);
                }

                if (!string.IsNullOrEmpty(item.actionButtonImageUrl))
                {
                    yield return CachedURLImageLoader.Instance.LoadCoroutine(item.actionButtonImageUrl);
                }

                if (!string.IsNullOrEmpty(item.storyImageUrl))
                {
                    yield return CachedURLImageLoader.Instance.LoadCoroutine(item.storyImageUrl);
                }
            }
        }
    }

    /// <summary>
    /// Instantiates the dialog prefab named in the UI config under the root UI; the returned feed
    /// stays empty until Setup or SetStoryAlert is called.
    /// </summary>
    public static NewsFeed Show()
    {
        UnityEngine.Object newsFeedPrefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.newsFeedPrefab, false);
        NewsFeed feed = RootUI.AddDialogPrefab(newsFeedPrefab).GetComponent<NewsFeed>();
        return feed;
    }

    /// <summary>
    /// Shows one story as an alert and finishes only after the dialog closes, so callers can yield
    /// on it to show alerts one at a time.
    /// </summary>
    public static IEnumerator ShowAlertTask(com.torvinex.wolf.newsconfig.NewsFeedStory story, Action alertClosedAction = null)
    {
        // A story with no enabled item ends the task here without showing anything and without
        // calling alertClosedAction.
        NewsFeedStoryItem startItem = story.GetItem(true);
        if (startItem != null)
        {
            // Waits for the story image first, so it is already in the cache when SetStory
            // requests it as the background.
            yield return CachedURLImageLoader.Instance.LoadCoroutine(startItem.storyImageUrl);
        }
        else
        {
            yield break;
        }

        NewsFeed feed = NewsFeed.Show();

        // The alert path does not call Setup; the three-argument SetStory reached from here does
        // not read the stories list.
        feed.SetStoryAlert(story);

        bool closed = false;

        // alertClosedAction runs from the Closed event, before the polling loop below sees the
        // flag and ends the task on a later frame.
        feed.Closed += (closedFeed) =>
        {
            closed = true;
            if (alertClosedAction != null)
            {
                alertClosedAction();
            }
        };

        while (!closed)
        {
            yield return null;
        }
    }

    public override void Close()
    {
        base.Close();
        // The same unload also runs after every story switch in SetStory.
        UnloadUnusedTextures();
    }

    /// <summary>
    /// Fills the carousel from the configured stories and opens storyToOpen, matched by id, or the
    /// first real story when storyToOpen is null.
    /// </summary>
    public void Setup(com.torvinex.wolf.newsconfig.NewsFeedStory storyToOpen = null)
    {
        stories = Config.NewsHandle.GetStories();
       

        List<com.torvinex.wolf.newsconfig.NewsFeedStory> carouselStories = new List<com.torvinex.wolf.newsconfig.NewsFeedStory>(stories);
        // With 4 stories and the default minimum of 6, two null entries are appended, giving 6
        // cells; with 8 stories none are added.
        while (carouselStories.Count < MinNumStoriesInCarousel)
        {
            com.torvinex.wolf.newsconfig.NewsFeedStory story = null;
            carouselStories.Add(story);
        }

        // Reset before Populate so the first non-null cell the callback sees opens its story. It
        // is cleared as soon as any story opens, so later callbacks open nothing unless they match
        // storyToOpen.
        firstGridUpdate = true;
        bool needToSetupFirstStory = storyToOpen == null;
        ItemGrid.Populate<NewsFeedSelectorButton, com.torvinex.wolf.newsconfig.NewsFeedStory>(SelectorPrefab,  carouselStories,
            (ui, story) =>
            {
                ui.Setup(this, story);

                // Opens the requested story, or the first cell populated when none was requested.
                // The first cell may be a null padding entry when there are no stories; it opens
                // nothing.
                if (storyToOpen != null && story != null && story.id == storyToOpen.id
                    || needToSetupFirstStory && firstGridUpdate && story != null)
                {
                    // The condition above groups as (requested id matches) || (no request && still
                    // first && real story), because && binds tighter than ||.
                    firstGridUpdate = false;
                    StartCoroutine(SetStoryDelayed(story, true));
                }
            }
            );
    }
    bool firstGridUpdate;

    /// <summary>
    /// Waits for the end of the frame and then calls SetStory, so the story opens after the
    /// Populate call that started this coroutine has returned.
    /// </summary>
    protected IEnumerator SetStoryDelayed(com.torvinex.wolf.newsconfig.NewsFeedStory story, bool scrollToStory)
    {
        yield return new WaitForEndOfFrame();
        SetStory(story, scrollToStory);
    }

    protected override void TransitionDialogIn()
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// A dialog that is only hidden (IsClosed false) is deactivated and can be shown again, while a
    /// closed one is destroyed.
    /// </summary>
    protected override void TransitionDialogOut()
    {
        RemoveContext();

        if (IsClosed == false)
        {
            gameObject.SetActive(false);
        }
        else
        {
            GameObject.Destroy(gameObject);
        }
    }

    /// <summary>
    /// Steps one story back and stops at the first. The grid is scrolled here because the
    /// three-argument SetStory does not scroll.
    /// </summary>
    public void OnPrevious()
    {
        if (storyIndex > 0)
        {
            storyIndex--;
            ItemGrid.ScrollToIndex(storyIndex, 20.0f);
            SetStory(this.stories[storyIndex], true, false);
        }
    }

    /// <summary>
    /// Steps one story forward and stops at the last real story, so padding cells are never opened;
    /// with 4 stories, storyIndex stops at 3.
    /// </summary>
    public void OnNext()
    {
        if (storyIndex + 1 < stories.Count)
        {
            storyIndex++;
            ItemGrid.ScrollToIndex(storyIndex, 20.0f);
            SetStory(this.stories[storyIndex], true, false);
        }
    }

    /// <summary>
    /// Opens the story in alert form: carousel hidden, the template's alertPrefab used and the
    /// dialog title overridden.
    /// </summary>
    public void SetStoryAlert(com.torvinex.wolf.newsconfig.NewsFeedStory story)
    {
        SetStory(story, true, true);
    }

    /// <summary>
    /// Used by carousel cells and Setup. Records the story's position by id, optionally scrolls the
    /// grid there, then builds the article in feed form. FindIndex gives -1 when the id is not in
    /// stories, and that value is stored.
    /// </summary>
    public void SetStory(com.torvinex.wolf.newsconfig.NewsFeedStory story, bool scrollToStory)
    {
        storyIndex = stories.FindIndex(s => s.id == story.id);
        if (scrollToStory)
        {
            ItemGrid.ScrollToIndex(storyIndex, 20.0f);
        }
        SetStory(story, scrollToStory, false);
    }

    string GetTemplateID(int buttonCount)
    {
        // Negative counts clamp to 0: 2 gives "news_template_2", and -1 gives "news_template_0".
        int index = Mathf.Max(0, buttonCount);
        return "news_template_" + index;
    }

    /// <summary>
    /// The first enabled item's ctaActions win when non-empty, otherwise the story's ctaActions are
    /// used. Any actions mean one button, or two when the story also has ctaActions2. For example,
    /// an item with no actions and a story with both lists gives "news_template_2". When that id is
    /// not found, story.template is looked up instead.
    /// </summary>
    NewsFeedTemplate GetNewsFeedTemplate(com.torvinex.wolf.newsconfig.NewsFeedStory story)
    {
        NewsFeedStoryItem prioritizedItem = story.items.FirstOrDefault(i => i.enabled);
        BaseAction[] actions = prioritizedItem != null && prioritizedItem.ctaActions.Length > 0 ? prioritizedItem.ctaActions : story.ctaActions;
        NewsFeedTemplate template = null;
        if (actions != null && actions.Length > 0)
        {
            int buttonCount = 1;
            if (story.ctaActions2 != null && story.ctaActions2.Length > 0) buttonCount = 2;
            template = Config.Shared.GetNewsFeedTemplateById(GetTemplateID(buttonCount));
        }
        else
        {
            template = Config.Shared.GetNewsFeedTemplateById(GetTemplateID(0));
        }

        if (template == null)
        {
            template = Config.Shared.GetNewsFeedTemplateById(story.template);
        }
        return template;
    }


    /// <summary>
    /// Each call destroys the previous article before building the new one, then retints the
    /// carousel and swaps the background.
    /// </summary>
    void SetStory(com.torvinex.wolf.newsconfig.NewsFeedStory story, bool scrollToStory, bool alert)
    {
        //Setup article
        if (mainArticle)
        {
            GameObject.Destroy(mainArticle);
        }

        // Alerts show no carousel; feed mode shows it again.
        CarouselBar.SetActive(!alert);

        NewsFeedTemplate template = GetNewsFeedTemplate(story);

        if (template != null)
        {
            mainArticle = ResourceLoader.Instance.LoadUIPrefabInto(gameObject, alert ? template.alertPrefab : template.feedPrefab);

            // The unqualified NewsFeedStory is the component on the loaded article prefab, not the
            // story data type written out in full elsewhere in this file. A prefab without it is
            // shown without story data.
            NewsFeedStory newsFeedStory = mainArticle.GetComponent<NewsFeedStory>();
            if (newsFeedStory)
            {
                newsFeedStory.Setup(story);
            }

            // Override default title
            if (alert && Dialog != null)
            {
                NewsFeedStoryItem prioritizedItem = story.items.FirstOrDefault(i => i.enabled);
                if (prioritizedItem != null && Dialog.TitleLabel != null)
                {
                    // The title is set from text chosen below rather than localised by the label
                    // itself.
                    Dialog.TitleLabel.localisationExempt = true;
                    // story.headerText is treated as a translation key. When it translates, the
                    // event start time is inserted into the translated text; otherwise the enabled
                    // item's own headerText is shown as it is.
                    bool headerIsTranslation = Lang.HasTran(story.headerText);
                    if (headerIsTranslation)
                    {
                        Dialog.Title = NewsFeedStory.InsertEventTimeIntoText(Lang.Tran(story.headerText), story.timerStartTime);
                    }
                    else
                    {
                        Dialog.Title = prioritizedItem.headerText;
                    }
                }
            }
            
        }
        else
        {
            // Without a template no article is built, but the carousel highlight and background
            // below are still updated.
            Logger.WarnCh("newsfeed", "Story has no recognised template: " + JsonFx.Json.JsonWriter.Serialize(story.template));
        }

        //Setup article selector
        foreach (GameObject visibleCell in ItemGrid.VisibleCells)
        {
            // Only cells currently visible in the pooled grid are retinted. The cell whose StoryId
            // matches grows to 1.05 scale and shows its highlight, and the rest return to normal,
            // each over 0.125 seconds.
            NewsFeedSelectorButton selector = visibleCell.GetComponent<NewsFeedSelectorButton>();
            TweenScale.Begin(visibleCell, 0.125f, selector.StoryId == story.id ? new Vector3(1.05f, 1.05f, 1.0f) : Vector3.one);
            if (selector.SelectedHighlight)
            {
                TweenAlpha.Begin(selector.SelectedHighlight.gameObject, 0.125f, selector.StoryId == story.id ? 1.0f : 0.0f);
            }
        }

        NewsFeedStoryItem prioritizedItem1 = story.items.FirstOrDefault(i => i.enabled);
        // The background changes only when the first enabled item has a story image URL and a
        // Background is assigned; otherwise the old image stays.
        if (prioritizedItem1 != null && !string.IsNullOrEmpty(prioritizedItem1.storyImageUrl) && Background)
        {
            if (alert)
            {
                // The load callback may run after the dialog is destroyed, hence the Unity null
                // checks before Background is touched.
                CachedURLImageLoader.Instance.Load(prioritizedItem1.storyImageUrl, url =>
                {
                    if (this != null && gameObject != null)
                    {
                        Background.mainTexture = CachedURLImageLoader.Instance.GetTexture(url);
                    }
                });
            }
            else
            {
                // From the second image on, the current background is cloned under the same
                // parent. The clone becomes Background and receives the new image, while the old
                // one fades out over one second and is then destroyed.
                if (backgroundSet)
                {
                    UITexture oldBackground = Background;
                    GameObject backgrounClone = (GameObject)ResourceLoader.Instantiate(Background.gameObject);
                    backgrounClone.transform.parent = Background.transform.parent;
                    backgrounClone.transform.localPosition = Background.transform.localPosition;
                    backgrounClone.transform.localScale = Background.transform.localScale;
                    UIStretch stretch = backgrounClone.GetComponent<UIStretch>();
                    if (stretch != null)
                    {
                        stretch.enabled = true;
                    }
                    backgrounClone.name = "Background " + backgrounClone.GetHashCode();
                    UITexture newBackground = backgrounClone.GetComponent<UITexture>();
                    Background = newBackground;
                    CachedURLImageLoader.Instance.Load(prioritizedItem1.storyImageUrl, url =>
                    {
                        if (this != null && gameObject != null)
                        {
                            Background.mainTexture = CachedURLImageLoader.Instance.GetTexture(url);
                        }
                    });
                    TweenAlpha tween = TweenAlpha.Begin(oldBackground.gameObject, 1.0f, 0);
                    tween.AddOnFinished(delegate()
                    {
                        GameObject.Destroy(oldBackground.gameObject);
                    });
                    // Raising the old texture's NGUI depth keeps it drawn above the clone while it
                    // fades, so the new image shows through as the old one disappears.
                    oldBackground.depth++;
                }
                else
                {
                    // For the first image, the background stays hidden until its texture arrives.
                    // backgroundSet becomes true only then, so a switch made before that still
                    // takes this path.
                    Background.enabled = false;
                    CachedURLImageLoader.Instance.Load(prioritizedItem1.storyImageUrl, url =>
                    {
                        if (this != null && gameObject != null)
                        {
                            Background.mainTexture = CachedURLImageLoader.Instance.GetTexture(url);
                            Background.enabled = true;
                            backgroundSet = true;
                        }
                    });
                }
            }
        }

        UnloadUnusedTextures();
    }

    /// <summary>
    /// Wraps Resources.UnloadUnusedAssets, which releases assets that nothing references any more.
    /// It runs on Close and on every story switch.
    /// </summary>
    private void UnloadUnusedTextures()
    {
        Resources.UnloadUnusedAssets();
    }

}
