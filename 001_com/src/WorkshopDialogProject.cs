/*
 * One workshop grid row showing an alliance project's portrait, next-level label, progress and
 * whether its precondition is met. Setup moves the Updated subscription from the previous next
 * status to the new one, so a reused row listens to one status only, then draws everything; later
 * Updated events redraw only progress and completion through OnStatusUpdated. OnDestroy drops the
 * last subscription.
 */
using System;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.liveconfig;

public class WorkshopDialogProject : MonoBehaviour
{
	public PortraitPanelSymbol Portrait;
	public ButtonSymbol Button;
	public UISprite ProgressSprite;
	public UILabel ProgressLabel;
	public UILabel NextLevelLabel;
	public BooleanSwitcher PreconditionSatisfiedSwitcher;
	public UILabel PreconditionNotSatisfiedLabel;
	public BooleanSwitcher CompleteSwitcher;

	public AllianceProjectTemplate Template { get { return Portrait.AllianceProjectTemplate; } }
	public AllianceProjectStatus CurrentStatus { get; private set; }
	public AllianceProjectStatus NextStatus { get; private set; }

	public void Setup(AllianceProjectStatus currentStatus, AllianceProjectStatus nextStatus)
	{
		Logger.InfoCh("UI", "WorkshopDialogProject.Setup(" + 
			(currentStatus != null ? (currentStatus.Template != null ? currentStatus.Template.id : "null") : "null") + ", " +
			(nextStatus != null ? (nextStatus.Template != null ? nextStatus.Template.id : "null") : "null") + ")");

		if (NextStatus != null)
		{
			NextStatus.Updated -= OnStatusUpdated;
		}

		NextStatus = nextStatus;
		CurrentStatus = currentStatus;
		if (NextStatus != null)
		{
			NextStatus.Updated += OnStatusUpdated;
		}

		if (Portrait)
		{
			// The portrait uses the current level's template, falling back to the next one; the
			// level label is hidden for projects with no current level.
			Portrait.SetTemplate((CurrentStatus ?? NextStatus).Template);
			if(Portrait.LevelLabel != null)
			{
				Portrait.LevelLabel.gameObject.SetActive(CurrentStatus != null);
			}
		}

		// Null clears the label when there is no next level.
		PopulateUtil.Populate(NextLevelLabel, nextStatus != null ? Lang.Tran("to-level-n", "Level", nextStatus.Template.level.ToString(), "to level [Level]") : null);

		OnStatusUpdated();

		// Passes null when there is no next level; the switcher shows whether the evaluation
		// passed.
		Requirements.EvalResult evalResult = Requirements.Eval(NextStatus != null ? NextStatus.Predicate : null);

		if (PreconditionSatisfiedSwitcher)
		{
			PreconditionSatisfiedSwitcher.SetSwitch(evalResult.Passed);
		}

		if (NextStatus != null)
		{
			if (NextStatus.Predicate != null)
			{
				PopulateUtil.Populate(PreconditionNotSatisfiedLabel, NextStatus.Predicate.GetShortMessage(evalResult.Context));
			}
			else
			{
				Logger.Warn("Null predicate in NextStatus!");
			}
		}
		else
		{
			Logger.Warn("No NextStatus found");
		}
	}

	private void OnDestroy()
	{
		if (NextStatus != null)
		{
			NextStatus.Updated -= OnStatusUpdated;
		}
	}

	private void OnStatusUpdated()
	{
		if (ProgressSprite)
		{
			// Progress is a fraction; e.g. 0.456 fills the sprite to 0.456, and the label shows 46
			// after 45.6 is rounded.
			ProgressSprite.fillAmount = NextStatus != null ? NextStatus.Progress : 0.0f;
		}
		PopulateUtil.Populate(ProgressLabel, NextStatus != null ? Lang.Tran("percent", "Percent", Mathf.RoundToInt(NextStatus.Progress*100.0f).ToString(), "[Percent]%") : null);

		if (CompleteSwitcher)
		{
			// Shown as complete only at the final level: there is no next status, and the current
			// one is marked complete.
			CompleteSwitcher.SetSwitch(NextStatus == null && CurrentStatus != null && CurrentStatus.Complete);
		}
	}
}
