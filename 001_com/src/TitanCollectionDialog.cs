/*
 * Backs the titan collection hub dialog. The trial button opens TitanTrialsDialog, and the
 * collection button fires an OnShowDialog event for the titan stats dialog. SetTitans stores the
 * player's titans, shows the trial button only when the titanTrials flag is on, and gives the
 * rooster a formula that counts claimable titan trials.
 */
using UnityEngine;
using Wolf;

public class TitanCollectionDialog : BaseDialog
{
	public GameObject TitanTrialButton;
	public RoosterSymbol TitanTrialRooster;	
	private PlayerTitans titans;
	private PlayerTimeLimitedTitans timeLimitedTitans;


	public void OnTitanTrialClick ()
	{
		TitanTrialsDialog.Show ();
	}

	public void OnTitanCollectionClick ()
	{
		// Without a live Session the click does nothing.
		if (Session.HasInstance)
		{
			Session.Instance.UiEvents.Fire (new OnShowDialog (Config.Shared.uiConfig.titanStatsDialog));
		}
	}

	public void SetTitans (PlayerTitans titans, PlayerTimeLimitedTitans timeLimitedTitans)
	{		
		this.titans 			= titans;
		this.timeLimitedTitans 	= timeLimitedTitans;
		
		GameObjectUtils.SetActiveIfExists(TitanTrialButton, FeatureFlags.CheckFlag("titanTrials", false));
		if (TitanTrialRooster != null)
		{
			TitanTrialRooster.SetRoosterFormula(GetTitanTrialRoosterCount);
		}
	}

	private int GetTitanTrialRoosterCount()
	{
		UserQuests profile = Session.Instance.Profile.Quests;
		return profile.GetNumClaimableTitanTrials();
	}
	
	protected override string GetTrackingAppFunnelPage ()
	{
		return "titan_collection";
	}
}
