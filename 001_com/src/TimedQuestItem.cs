/*
 * Shows a quest with a deadline and a difficulty. Setup only stores the quest and sets a flag; the
 * next Update runs DoSetup, which applies the base layout and then overrides button visibility by
 * completion state. On every frame, Update also rewrites a countdown to the quest's end time until
 * that time passes, then hides it.
 */
using System;
using com.torvinex.wolf.config;
using UnityEngine;
using Wolf;

/// <summary>
/// Represents a timed quest item that has:
/// - an end-timestamp, before which the quest can be completed
/// - a difficulty rating
/// </summary>
public class TimedQuestItem : QuestItem
{
	private TimedQuest timedQuest;

    [SerializeField] private UILabel timeRemainingLabel;
    [SerializeField] private UILabel difficultyLabel;
	[SerializeField] private GameObject claimedRoot;

	private bool needsSettingUp = false;
	
    public override void Setup(QuestTemplate quest)
    {
        timedQuest = quest as TimedQuest;
        
        // The real setup is deferred to this item's next Update.
        needsSettingUp = true;
    }

	public void DoSetup(QuestTemplate quest)
	{
		base.Setup(quest);

		var status = Session.Instance.Quests.GetQuestStatus(quest.id);
		if (status.IsCompleted())
		{
			// A completed quest shows the claimed marker and neither button.
			GameObjectUtils.SetActiveIfExists(claimedRoot, true);
			GameObjectUtils.SetActiveIfExists(claimButton, false);
			GameObjectUtils.SetActiveIfExists(showMeButton, false);
		}
		else
		{
			var canComplete = status.CanComplete();
			// The claim button shows when the quest can be completed. Otherwise show me is shown,
			// even when the quest has no actions.
			if (canComplete)
			{
				GameObjectUtils.SetActiveIfExists(claimedRoot, false);
				GameObjectUtils.SetActiveIfExists(claimButton, true);
				GameObjectUtils.SetActiveIfExists(showMeButton, false);
			}
			else
			{
				GameObjectUtils.SetActiveIfExists(claimedRoot, false);
				GameObjectUtils.SetActiveIfExists(claimButton, false);
				GameObjectUtils.SetActiveIfExists(showMeButton, true);
			}

			// Disable the button if we can't claim.. 
			if(claimButton != null)
			{
				claimButton.Enabled = canComplete;	
			}
		}
		
        // set the difficulty if available
        if (difficultyLabel != null)
        {
			var currentDifficulty = GetDifficultyString((int)timedQuest.difficulty);

			if (!String.IsNullOrEmpty(currentDifficulty))
            {
                difficultyLabel.gameObject.SetActive(true);
                difficultyLabel.text = currentDifficulty;
            }
            else
            {
                difficultyLabel.gameObject.SetActive(false);
            }
        }
	}
    
    private string GetDifficultyString(int difficulty)
    {
        // Example: difficulty 2 looks up "timed-quest-difficulty2"; with no translation, null is
        // returned and the label is hidden.
        var transKey = "timed-quest-difficulty" + difficulty;

        if (Lang.HasTran(transKey, true))
        {
            return Lang.Tran(transKey);
        }
		return null;
    }

	protected override bool UpdateWhenComplete()
	{
		// Rewards are refreshed even for completed quests, alongside the claimed marker.
		return true;
	}

	private void Update()
	{
		if (needsSettingUp)
		{
			DoSetup(timedQuest);
			needsSettingUp = false;
		}
		
		#region Process time-remaining
		var currentTime = BasicServerTime.Instance.GetCurrentTimeLongMs();

		// Current server time in milliseconds is compared with endTime; once it is reached, the
		// label is hidden and nothing here turns it back on.
		if (currentTime < (long)timedQuest.endTime)
		{
			var timeLeft = DateUtils.UnixTimeStampToDateTime((long)timedQuest.endTime) - BasicServerTime.Instance.GetCurrentTime();

			if (this.timeRemainingLabel)
			{
				this.timeRemainingLabel.text = DateUtils.CreateFriendlyTimeSpanString(timeLeft, string.Empty, false);
			}
		}
		else
		{
			GameObjectUtils.SetActiveIfExists(this.timeRemainingLabel, false);
		}
		#endregion
	}
}
