/*
 * Keeps one news feed button under this object while a feature flag is on. The button either
 * rotates through the pinned stories or stays on one configured story. SetupNewsFeedData runs on
 * enable: after an optional delay it preloads all story images and creates the first button. Once
 * the tutorial is finished, it also shows each popup story not yet recorded as seen, one alert at
 * a time. Each LoadNextNewsFeedButton call schedules the next one after the configured rotate
 * time. Disabling stops the setup coroutine and destroys the button.
 */
using Holoville.HOTween;
using UnityEngine;
using System.Collections;
using TorviNex;
using com.torvinex.wolf.newsconfig;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using Wolf;


public class NewsFeedButtonContainer : MonoBehaviour
{
    [SerializeField]
    private GameObject newsFeedButtonPrefab;
#pragma warning disable 649
    [SerializeField]
    [Tooltip("If set, this button will open only this story, if found, if not found, the button will be hidden. If not set, it will be a generic news feed button.")]
    private string soloStoryId;

    [SerializeField]
    private float loadDelay = 0f;
#pragma warning restore 649

    [SerializeField]
    private bool automaticallyShowPopupsOnLoad = true;

    private NewsFeedButton currentNewsFeedButton;
    /// <summary>
    /// True while a popup alert started here is open; OnEnable then does not start another setup
    /// run.
    /// </summary>
    private bool popupShowing = false;
#pragma warning disable 649
    [SerializeField]
    private GridUpdater GridUpdater;
#pragma warning restore 649

    /// <summary>
    /// Id of the story on the current button. An empty value means there is none, so the next load
    /// always creates a button.
    /// </summary>
    string currentNewsFeedID = string.Empty;

    void OnEnable()
    {
        if (FeatureFlags.CheckFlag("newsFeedButtonEnabled", false))
        {
            if(!popupShowing)
            StartCoroutine("SetupNewsFeedData");
        }
    }

    void OnDisable()
    {
        // Stops the coroutine by the same string name it was started with in OnEnable.
        StopCoroutine("SetupNewsFeedData");
        Cleanup();
    }

    void Cleanup()
    {
        DestroyCurrentNewsFeedButton();
    }

    void DestroyCurrentNewsFeedButton()
    {
        if (currentNewsFeedButton != null && currentNewsFeedButton.gameObject != null)
        {
            GameObjectUtils.Destroy(currentNewsFeedButton.gameObject);
        }

        currentNewsFeedButton = null;

        currentNewsFeedID = string.Empty;
    }


    /// <summary>
    /// Picks the story for the next button, replaces the current button and schedules the following
    /// call.
    /// </summary>
    void LoadNextNewsFeedButton()
    {
        string lastNewsFeedID = currentNewsFeedID;
        
        List<com.torvinex.wolf.newsconfig.NewsFeedStory> allStories = Config.NewsHandle.GetStories();
        com.torvinex.wolf.newsconfig.NewsFeedStory story = null;
        if (allStories.Count > 0)
        {
            bool openAlertToStory = false;
            if (!string.IsNullOrEmpty(soloStoryId))
            {
                // A solo story that is found is always shown and opens as an alert; when it is not
                // found, the pinned rotation below is used.
                story = Config.NewsConfig.GetStoryById(soloStoryId);
                if (story != null)
                {
                    openAlertToStory = true;
                }
            }

            if (story == null)
            {
                List<com.torvinex.wolf.newsconfig.NewsFeedStory> allPinnedStories = Config.NewsHandle.GetPinnedStories();
                if (allPinnedStories != null && allPinnedStories.Count > 0)
                {
                    int lastIndex = -1;
                    if (!string.IsNullOrEmpty(lastNewsFeedID))
                    {
                        lastIndex = allPinnedStories.FindIndex(story2 => story2.id == lastNewsFeedID);
                    }
                    // Moves past the last shown story and wraps around. With 3 pinned stories and
                    // the last one at index 2, the next is (2 + 1) % 3 = 0. A missing or unknown
                    // last id gives -1, so rotation starts at 0.
                    int nextIndex = (lastIndex + 1) % allPinnedStories.Count;
                    story = allPinnedStories[nextIndex];
                }
            }

            if (story != null)
            {
                // Returning here also skips the grid flag update and the scheduling at the end, so
                // this call schedules no further rotation.
                if (currentNewsFeedID == story.id) {
                    Debug.Log("want to show same one so dont change");
                    return;
                }

                if (currentNewsFeedButton != null)
                {
                    // The old button fades out and destroys itself when its fade completes, while
                    // the new button is created and faded in at once.
                    currentNewsFeedButton.Hide(delegate (NewsFeedButton button)
                    {
                        GameObjectUtils.Destroy(button.gameObject);
                    });
                    currentNewsFeedButton = null;
                }

                currentNewsFeedID = story.id;

                GameObject go = NGUITools.AddChild(gameObject,newsFeedButtonPrefab);
                currentNewsFeedButton = go.GetComponent<NewsFeedButton>();
                currentNewsFeedButton.Setup(story, openAlertToStory);
                currentNewsFeedButton.Show();
            }
        }

        if (GridUpdater != null && allStories != null)
        {
            // Sets the grid's GridIgnore flag whenever there are no stories.
            this.GridUpdater.GridIgnore = allStories.Count == 0;
        }

        StartCoroutine(WaitTimeoutForNextNewsButton());
    }


    IEnumerator WaitTimeoutForNextNewsButton()
    {
        // Waits at least one second, so a configured 0.5 becomes 1.0.
        float waitTime = Mathf.Max(1.0f, Config.UIConfig.newsFeedButtonRotateTime);
        yield return new WaitForSeconds(waitTime); 
        LoadNextNewsFeedButton();
    }

    IEnumerator SetupNewsFeedData()
    {
        if (loadDelay > 0)
        {
            yield return new WaitForSeconds(loadDelay);
        }
        List<com.torvinex.wolf.newsconfig.NewsFeedStory> allStories = Config.NewsHandle.GetStories();
        if (allStories.Count > 0)
        {
            // Each element from Prepare is yielded, so this coroutine waits for every image load
            // before the first button appears.
            foreach(UnityEngine.YieldInstruction yi in NewsFeed.Prepare())
            {
                yield return yi;
            }           

            LoadNextNewsFeedButton();
            if (this.automaticallyShowPopupsOnLoad && Session.Instance.Profile.Info.TutorialFinished)
            {
                foreach (com.torvinex.wolf.newsconfig.NewsFeedStory popupStory in allStories.Where(s => s.popup == true))
                {
                    string prefKey = "SeenStory-" + popupStory.id;

                    // A "SeenStory-" key per story id marks a popup as already shown. It is
                    // written only when the alert closes.
                    if (EnvironmentPrefs.HasKey(prefKey) == false)
                    {
                        popupShowing = true;
                        // Yielding the started coroutine waits until the alert closes before the
                        // next popup story is considered.
                        yield return StartCoroutine(NewsFeed.ShowAlertTask(popupStory, delegate ()
                        {
                            EnvironmentPrefs.SetInt(prefKey, 1);
                            EnvironmentPrefs.Save();
                            popupShowing = false;
                        }));
                    }
                }
            }            
        }

        if (GridUpdater != null && allStories != null)
        {
            this.GridUpdater.GridIgnore = allStories.Count == 0;
        }
    }
}
