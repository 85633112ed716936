/*
 * Drives the shared battle heads-up display. Start finds the world's BattleDirector, subscribes to
 * its stage changes and stolen-resource changes, and sets up the exit button, the honour panel and
 * the timer mode. Resource events only set a flag, and Update redraws the gold bars once per frame
 * while that flag is set, so several changes in one frame cause one animated refresh. Update also
 * refreshes the time label each frame, showing elapsed time for timed battles and time remaining
 * otherwise. Director is assigned in Start, so SetupNameAndAllianceFromDefender and RetreatBattle
 * depend on Start having run.
 */
using UnityEngine;
using System;
using com.torvinex.wolf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using raksha;

public abstract class BaseBattleHud : BaseHudUi
{
	[SerializeField]
	protected UILabel nameLbl;
	[SerializeField]
	protected UILabel allianceLbl;
	[SerializeField]
	protected EmblemSymbol emblem;
	public ExitBattleButton ExitButton;
	public UILabel TimeRemaining;
	public UILabel TimeLabel;
	public GameObject HonourPanel;

	public ResourceAmountSymbol GoldTotalBar;
	public ResourceAmountSymbol GoldReceivingBar;
	public ResourceAmountSymbol HonorBar;

	protected BattleDirector Director;
	/// <summary>
	/// Set by HandleResourceChanged and cleared by UpdateResource, so Update coalesces any number
	/// of resource events into one redraw per frame.
	/// </summary>
	private bool resourceChanged = false;
	/// <summary>
	/// Total gold the battle setup gives for raiding, read once in Start; the remaining-loot
	/// display subtracts stolen gold from it.
	/// </summary>
	private int totalRaidable = 0;
	/// <summary>
	/// True only for timed BattleWorldSetup battles; switches the time label from a countdown to
	/// elapsed time.
	/// </summary>
	private bool isTimer = false;

	protected bool TestMode = false;

	public TileWorld World { get { return TileWorld.Primary; } }

	public abstract string GetExitText();
	public abstract string GetExitButtonText();

	protected virtual void Start()
	{
		Director = World.FindComponent<BattleDirector>();
		Director.StageChanged += HandleBattleStageChanged;
		Director.StolenResources.Changed += HandleResourceChanged;
		totalRaidable = Director.Setup.FindTotalResourceGivenToRaid(ResourceType.Gold);
		// The first fill is drawn without animation; later refreshes from Update animate.
		UpdateResource(false);

		if(ExitButton)
		{
			ExitButton.Confirmed += RetreatBattle;
			ExitButton.ConfirmText = GetExitButtonText();
			// CanExit comes from BaseHudUi; when it is false the button is still wired up but
			// hidden.
			if(!CanExit)
			{
				ExitButton.gameObject.SetActive(false);
			}
		}

		if(HonourPanel != null)
		{
			HonourPanel.SetActive(false);
		}

		// Only a BattleWorldSetup can mark a battle as timed; other setup types leave isTimer
		// false.
		var battle = World.Setup as BattleWorldSetup;
		if(battle != null && battle.isTimed)
		{
			isTimer = true;
			if(TimeLabel)
			{
				TimeLabel.text = Lang.Tran("time-taken", "TIME TAKEN");
			}
		}
	}

	protected virtual void Update()
	{
		if (resourceChanged)
		{
			UpdateResource(true);
		}

		if (TimeRemaining)
		{
			UpdateTimeRemaining();
		}
	}

	protected virtual void UpdateTimeRemaining()
	{
		// Director is null until Start runs, and the label is left untouched until then.
		if (Director != null)
		{
			if (Director.ShouldCareAboutTime())
			{
				TimeRemaining.gameObject.SetActive(true);
				if(isTimer)
				{
					TimeSpan duration = TimeSpan.FromSeconds((float)Director.TimeSinceStart);
					TimeRemaining.text = DateUtils.CreateMillisTime(duration);
				}
				else
				{
					// The countdown is floored to whole seconds, so 12.9 seconds remaining is
					// shown as 12.
					TimeRemaining.text = DateUtils.CreateFriendlyTimeSpanString(Mathf.FloorToInt((float)Director.TimeRemainingIncludingExpiry), string.Empty);
				}
			}
			else
			{
				TimeRemaining.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Fills the defender's emblem, name and alliance labels, substituting the daily campaign's
	/// emblem and translated name when the setup is a daily-campaign PVP battle; the alliance label
	/// is not written in that case, and none of these are written when the defender has no profile.
	/// </summary>
	protected void SetupNameAndAllianceFromDefender()
	{
		DailyCampaign dailyCampaign = null;
		PVPWorldSetup pvpWS = Director.Setup as PVPWorldSetup;
		if (pvpWS != null && pvpWS.GetBattleType() == BattleType.BTDailyCampaign)
		{
			dailyCampaign = DailyCampaignUtils.GetDailyCampaignForDayIndex(pvpWS.DailyCampaignDayIndex);
		}

		PlayerProfile profile = Director.Setup.Defender.Profile;
		
		if (emblem && profile != null)
		{
			if(dailyCampaign != null)
			{
				emblem.AutoMode = EmblemSymbol.FlagSymbolAutoMode.Disable;
				emblem.SetupDailyCampaign(dailyCampaign);
			}
			else if(emblem.AutoMode == EmblemSymbol.FlagSymbolAutoMode.Disable)
			{
				emblem.Setup(profile);
			}
		}
		
		if (nameLbl && profile != null)
		{
			if(dailyCampaign != null)
			{
				nameLbl.text = Lang.Tran(dailyCampaign.name);
			}
			else
			{
				nameLbl.text = profile.Name;
			}
		}
		
		if (allianceLbl && profile != null && dailyCampaign == null)
		{
			allianceLbl.text = (profile.Alliance != null) ? profile.Alliance.Name : string.Empty;
		}

		// The honour panel, hidden in Start, is shown only when the feature flag is on and the PVP
		// rewards win or lose a nonzero honour amount.
		if(pvpWS != null && FeatureFlags.CheckFlag("delphineHonourTransfer"))
		{
			int won = pvpWS.Rewards.WinningResources.Get(ResourceType.Honour);
			int lost = pvpWS.Rewards.LosingResources.Get(ResourceType.Honour);

			if(HonourPanel != null)
			{
				HonourPanel.SetActive(won != 0 || lost != 0);
			}
			if(HonorBar != null)
			{
				HonorBar.ShowCapInValueLabel = true;
				// Winning honour is passed as the amount and losing honour as the second value,
				// which the bar shows in its value label.
				HonorBar.SetAmount(won, lost);
			}
		}
	}

	public virtual void RetreatBattle()
	{
		Director.Retreat();
	}

	/// <summary>
	/// When the battle finishes the result dialog opens, unless the setup turns it off, in which
	/// case only a log line is written.
	/// </summary>
	protected virtual void HandleBattleStageChanged(BattleDirectorStage stage)
	{
		if (stage == BattleDirectorStage.Finished)
		{
			if (World.Setup.ShowResultScreen)
			{
				BattleResultFXDialog.Show(World);
			}
            else
			{
				Logger.InfoCh("tileworld", "Battle finished but World.Setup.ShowResultScreen is false. Assuming trigger system will do the actual ending to go to a different screen.");
			}
		}
	}

	/// <summary>
	/// Only flags the change; the arguments are ignored because UpdateResource rereads all totals.
	/// </summary>
	private void HandleResourceChanged(ResourceType type, int amount, int diff)
	{
		resourceChanged = true;
	}

	protected void UpdateResource(bool animate)
	{
		resourceChanged = false;

		if (GoldTotalBar)
		{
			if(GameFeatures.Instance.Battle_ShowRaidableRemains)
			{
				// Remaining-loot mode: 10000 raidable with 2500 stolen shows 7500 of 10000.
				int lootRemaining = totalRaidable - Director.StolenResources.Get(ResourceType.Gold);
				GoldTotalBar.SetAmount(lootRemaining, totalRaidable, animate);
			}
			else
			{
				// Otherwise the bar shows the player's gold plus gold stolen so far against the
				// player's gold cap, e.g. 40000 held plus 2500 stolen shows 42500.
				UserProfile profile = Session.Instance.Profile;
				int amount = profile.Resources.Get(ResourceType.Gold);
				if (Director != null)
				{
					amount += Director.StolenResources.Get(ResourceType.Gold);
				}
				GoldTotalBar.SetAmount(amount, profile.Resources.GetCap(ResourceType.Gold), animate);
			}
		}

		// The receiving bar always uses the held-plus-stolen total, whatever the remaining-loot
		// setting.
		if (GoldReceivingBar)
		{
			UserProfile profile = Session.Instance.Profile;
			int amount = profile.Resources.Get(ResourceType.Gold);
			if (Director != null)
			{
				amount += Director.StolenResources.Get(ResourceType.Gold);
			}
			GoldReceivingBar.SetAmount(amount, profile.Resources.GetCap(ResourceType.Gold), animate);
		}
	}
}
