/*
 * Shows a label that is refreshed every frame from one of two sources: a troop's remaining griffin
 * time in the session profile, or a temporary griffin reward's expiry. Each Setup overload clears
 * the other source, stops any stored coroutine, and sets updateTimer, which Update uses to pick
 * the refresh path.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GriffinCountdownLabel : MonoBehaviour
{
	[SerializeField]
	private UISprite remainingTimeBackground;

	[SerializeField]
	private UILabel remainingTimeLabel;

	private TroopTemplate titanTroop;

	private TemporaryGriffinTO griffinReward;

	private Coroutine UpdateCoroutine;

	/// <summary>
	/// true selects the troop path; false, the default, selects the reward path.
	/// </summary>
	private bool updateTimer;

	public GriffinCountdownLabel()
	{
	}

	public void Setup(TroopTemplate troop)
	{
		titanTroop = troop;
		griffinReward = null;
		if (UpdateCoroutine != null)
		{
			base.StopCoroutine(UpdateCoroutine);
		}
		updateTimer = true;
	}

	public void Setup(TemporaryGriffinTO griffin)
	{
		titanTroop = null;
		griffinReward = griffin;
		if (UpdateCoroutine != null)
		{
			base.StopCoroutine(UpdateCoroutine);
		}
		updateTimer = false;
	}

	private void Update()
	{
		if (updateTimer)
		{
			UpdateTimer();
		}
		else
		{
			UpdateRewardTimer();
		}
	}

	private void UpdateTimer()
	{
		if (titanTroop == null)
		{
			return;
		}
		TimeSpan remainingTime = Session.Instance.Profile.Griffins.GetRemainingTime(ServerTime.NowMs, titanTroop);
		// When the time is zero or less, the label and background are hidden, though the text is
		// still written.
		bool hasTimeLeft = remainingTime.TotalSeconds > 0;
		if (remainingTimeLabel != null)
		{
			remainingTimeLabel.gameObject.SetActive(hasTimeLeft);
			remainingTimeLabel.text = DateUtils.CreateFriendlyTimeSpanString(remainingTime, string.Empty, false);
		}
		GameObjectUtils.SetActiveIfExists(remainingTimeBackground, hasTimeLeft);
	}

	private void UpdateRewardTimer()
	{
		if (griffinReward == null)
		{
			return;
		}
		// expiryTime is in Unix milliseconds. Subtracting server time gives a negative span once
		// the reward has expired.
		TimeSpan timeLeft = DateUtils.UnixMsToDateTime(griffinReward.expiryTime) - ServerTime.Now;
		string timeLeftText = DateUtils.CreateFriendlyTimeSpanString(timeLeft, string.Empty, false);
		// Exactly zero still counts as remaining; only below zero shows the expired text.
		if (timeLeft.TotalSeconds >= 0)
		{
			remainingTimeLabel.text = Lang.Tran("time-remaining", new Dictionary<string, string>()
			{
				{ "Time", timeLeftText.ToString() }
			}, null);
		}
		else
		{
			remainingTimeLabel.text = Lang.Tran("expired", (string)null);
		}
	}
}
