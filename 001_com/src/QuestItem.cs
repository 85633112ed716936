/*
 * Displays one quest. Setup takes a QuestTemplate, reads its live status from the session's quest
 * tracker, and uses whether the quest can be completed to choose which buttons, progress widgets
 * and object groups are active; it then fills the reward symbols. Button clicks wired in Awake are
 * passed to the OnClaimClicked and OnShowMeClicked subscribers with the current quest, so Setup
 * must run before any click. Subclasses can override Setup and UpdateWhenComplete to change how
 * completed quests are shown.
 */
using System.Collections;
using System;
using UnityEngine;
using com.torvinex.wolf.config;

/// <summary>
/// Represents a quest.
/// </summary>
public class QuestItem : MonoBehaviour
{
    // Fields
    private const string ProgressFormat = "{0}/{1}";

    [SerializeField] private UILabel title;
    [SerializeField] private UILabel desc;
    [SerializeField] private UILabel progressLbl;
    /// <summary>
    /// Goal size from which the progress label wraps onto two lines; zero or less never wraps.
    /// </summary>
    [SerializeField] private int breakProgLblAbove;
    [SerializeField] private UISprite sprite;
    [SerializeField] protected ButtonSymbol showMeButton;
    [SerializeField] protected ButtonSymbol claimButton;
    [SerializeField] private ButtonSymbol goToQuestButton;

    [SerializeField] private BarSymbol progressBar;
    [SerializeField] private ResourceAmountSymbol[] resourceSymbols;
    /// <summary>
    /// The progress bar and label are shown only when the goal is strictly greater than this value,
    /// so with 1 a single-step quest shows no counter.
    /// </summary>
    [SerializeField] private int showProgressIfGoalGreaterThan;
    [SerializeField] private GameObject[] visibleWhenInProgress;
    [SerializeField] private GameObject[] visibleWhenCompletable;
	[SerializeField] private RoosterSymbol rooster;

    /// <summary>
    /// Sprite and atlas are captured in Awake so Setup can restore them when a quest has no icon,
    /// since this item can be set up again for other quests.
    /// </summary>
    private string defaultSprite;
    private UIAtlas defaultAtlas;

    /// <summary>
    /// Blocks a second claim callback until Setup runs again with a claim button present.
    /// </summary>
    private bool claimed;

    // Event to subscribe to for claim button clicked
    public Action<QuestTemplate> OnClaimClicked;

    // Event to subscribe to for show me button clicked
    public Action<QuestTemplate> OnShowMeClicked;

    // The quest this item displays
    private QuestTemplate quest;

    public QuestTemplate Quest
    {
        get { return quest; }
    }

    private void Awake()
    {
        if (showMeButton != null)
        {
            showMeButton.OnClick += ShowMeClicked;
        }

        if (claimButton != null)
        {
            claimButton.OnClick += ClaimClicked;
        }

        if (goToQuestButton != null)
        {
            goToQuestButton.OnClick += GoToQuestClicked;
        }

        if (sprite != null)
        {
            this.defaultSprite = sprite.spriteName;
            this.defaultAtlas = sprite.atlas;
        }
    }

    // Populate the template specific quest stuff
    public virtual void Setup(QuestTemplate quest)
    {
        this.quest = quest;

        if (title != null)
        {
            title.text = Lang.Tran(quest.name);
        }

        if (this.desc != null)
        {
            this.desc.text = Lang.Tran(quest.desc);
        }

        if (this.sprite != null)
        {
            if (quest.icon != null)
            {
                ResourceLoader.Instance.LoadInto(sprite, quest.icon, true);
            }
            else
            {
                sprite.spriteName = this.defaultSprite;
                sprite.atlas = this.defaultAtlas;
            }
        }

        var status = Session.Instance.Quests.GetQuestStatus(quest.id);
        var canComplete = status.CanComplete();

        if (this.showMeButton != null)
        {
            // Show me appears only while the quest can't be completed and has at least one show
            // action.
            this.showMeButton.gameObject.SetActive(!canComplete && quest.showActions.Length > 0);
        }

        if (this.claimButton != null)
        {
            this.claimButton.gameObject.SetActive(canComplete);
            this.claimed = false;
        }

        if (this.progressBar != null || this.progressLbl)
        {
            var progressGoal = status.GetGoalProgress();
            if (progressGoal > this.showProgressIfGoalGreaterThan)
            {
                GameObjectUtils.SetActiveIfExists(this.progressBar, true);
                GameObjectUtils.SetActiveIfExists(this.progressLbl, true);
                // Current progress is capped at the goal, so with goal 500 and current 730 the bar
                // and label read 500 of 500.
                var progress = Mathf.Min(status.GetCurrentProgress(), progressGoal);
                if (this.progressBar)
                {
                    this.progressBar.SetValue(progress, progressGoal);
                    this.progressBar.Title = string.Format(ProgressFormat, StringUtils.AddCommasToNumber(progress),
                        StringUtils.AddCommasToNumber(progressGoal));
                }

                if (this.progressLbl)
                {
                    // Example: with breakProgLblAbove 1000 and goal 1500, the goal moves to a
                    // second line after the slash; with goal 999 the label stays on one line.
                    if (this.breakProgLblAbove > 0 && progressGoal >= this.breakProgLblAbove)
                    {
                        this.progressLbl.text =
                            StringUtils.AddCommasToNumber(progress) + "/\n" + StringUtils.AddCommasToNumber(progressGoal);
                    }
                    else
                    {
                        this.progressLbl.text =
                            StringUtils.AddCommasToNumber(progress) + "/" + StringUtils.AddCommasToNumber(progressGoal);
                    }
                }
            }
            else
            {
                GameObjectUtils.SetActiveIfExists(this.progressBar, false);
                GameObjectUtils.SetActiveIfExists(this.progressLbl, false);
            }
        }

        Array.ForEach(this.visibleWhenCompletable, a =>
        {
            if (a)
            {
                a.SetActive(canComplete);
            }
        });

        Array.ForEach(this.visibleWhenInProgress, a =>
        {
            if (a)
            {
                a.SetActive(!canComplete);
            }
        });

        // Update the highlights
        if (this.showMeButton != null)
        {
            // Highlight keys combine the quest id with the action, so each quest's buttons can be
            // highlighted separately.
            var highlight = this.showMeButton.GetComponent<ActionHighlightUi>();
            if (highlight)
            {
                highlight.SetHighlightKey(quest.id + "/ShowMe");
            }
        }

        if (claimButton != null)
        {
            var highlight = this.claimButton.GetComponent<ActionHighlightUi>();
            if (highlight)
            {
                highlight.SetHighlightKey(quest.id + "/Claim");
            }
        }

        // Show the rewards
        if (!status.IsCompleted() || (status.IsCompleted() && UpdateWhenComplete()))
        {
            // Rewards refresh unless the quest is completed and UpdateWhenComplete is false; in
            // that case the symbols keep whatever they showed before.
            DisplayRewards();
        }
        
        if (rooster != null)
        {
            RoosterUtils.SetUpIndividualQuestRooster(rooster, quest);
        }
    }

    // Populate the template specific quest stuff
    public void SetupForTitanTrial(TitanTrial trialTemplate)
    {
        PopulateUtil.Populate(title, Lang.Tran(trialTemplate.name));
        
        GameObjectUtils.SetAllActive(true, visibleWhenCompletable);
        GameObjectUtils.SetAllActive(false, visibleWhenInProgress);
    }

    // Defines if the quest item should still update it's UI when the quest is complete (i.e to show rewards)
    protected virtual bool UpdateWhenComplete()
    {
        return false;
    }

    private void DisplayRewards()
    {
        // Every symbol is hidden first, so symbols that receive no reward stay hidden.
        Array.ForEach(this.resourceSymbols, a => a.gameObject.SetActive(false));

        var symbolIndex = 0;

        foreach (var reward in this.quest.rewards)
        {
            if (symbolIndex >= this.resourceSymbols.Length)
            {
                break;
            }

            if (reward == null)
            {
                continue;
            }

            var symbol = this.resourceSymbols[symbolIndex];
            // A symbol is used up only when SetReward accepts the reward; otherwise the same
            // symbol is offered the next reward. With three symbols and rewards A, null, B
            // (rejected), C, D, the symbols show A, C and D.
            if (symbol.SetReward(reward, false))
            {
                symbolIndex++;
            }
        }
    }
    
    // UIEvent handler
    private void ClaimClicked(ButtonSymbol button)
    {
        if (!claimed && OnClaimClicked != null)
        {
            OnClaimClicked(this.quest);
            claimed = true;
        }
    }

    // UIEvent Handler
    private void ShowMeClicked(ButtonSymbol button)
    {
        if (OnShowMeClicked != null)
        {
			RootUI.Instance.CloseAllDialogs();
			// The coroutine runs on the session rather than on this item, so it keeps running if
			// closing the dialogs deactivates this item.
			Session.Instance.StartCoroutine(ShowMeClickedAfterDelay(quest));
        }       
    }

	private IEnumerator ShowMeClickedAfterDelay(QuestTemplate questTemplate)
	{
		// Waits frame by frame until the session context is valid, then calls the subscriber with
		// the quest captured at click time.
		while(!Session.Instance.Context.IsContextValid())
		{
			yield return null;
		}

		OnShowMeClicked(questTemplate);
			
		yield return null;
	}

    // UIEvent Handler
    private void GoToQuestClicked(ButtonSymbol button)
    {
        QuestDialog.Show();
    }
}
