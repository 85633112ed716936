/*
 * Detail dialog for one titan trial, opened through Show only when the titanTrials feature flag is
 * on and the UI asset is configured. Setup fills a pooled table with one row per titan, sets the
 * title and description, places a marker for each reward threshold along the progress bar and
 * describes the final reward. Setup also subscribes Refresh to the session's titan-trial change
 * event, and OnDestroy unsubscribes it. Refresh highlights the next reward marker and enables the
 * claim button while a reward can be claimed.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class TitanTrialsDetailDialog : BaseDialog 
{
	#region Prefab Variables

	[SerializeField] private SAPooledUITable table;
	[SerializeField] private TitanTrialsDetailItem itemPrefab;

	[SerializeField] private GameObject finalRewardNode;
	[SerializeField] private UILabel finalRewardDescriptionLabel;
	[SerializeField] private TitanTrialsItem finalRewardTrialItem;

	[SerializeField] private BarSymbol progressBar;
	[SerializeField] private TitanTrialProgressItem progressItemPrefab;

	[SerializeField] private ButtonSymbol claimButton;

	#endregion

	#region Private Members
	
	/// <summary>
	/// Kept for Refresh and ClaimReward, which run after Setup has returned.
	/// </summary>
	private TitanTrial titanTrialTemplate;
	/// <summary>
	/// Holds one marker per reward threshold, in the same order as rewardThresholds, so that
	/// SetFocusProgress can light a marker by index.
	/// </summary>
	private TitanTrialProgressItem[] progressItems;

	#endregion

	#region Open/Close
	
	public static TitanTrialsDetailDialog Show(TitanTrial trialTemplate)
	{
		if (!FeatureFlags.CheckFlag("titanTrials"))
		{
			return null;
		}

		UnityAsset asset = Config.UIConfig.titanTrialsDetailDialog;
		if (asset != null)
		{
			GameObject dialogPrefab = ResourceLoader.Instance.Load(asset) as GameObject;
			TitanTrialsDetailDialog dialog = RootUI.AddDialogPrefab<TitanTrialsDetailDialog>(dialogPrefab);
			dialog.Setup(trialTemplate);
			return dialog;
		}
		return null;
	}
	
	#endregion

	#region Logic

	void Setup(TitanTrial trialTemplate)
	{
		titanTrialTemplate = trialTemplate;
		
		// Subscribed before Refresh first runs at the end of Setup. OnDestroy removes the handler,
		// but only while a session still exists.
		Session.Instance.Quests.OnTitanTrialChanged += Refresh;

		table.Populate(itemPrefab,
		               trialTemplate.titans,
		               (item, titan) => {
                           item.Populate(trialTemplate, titan);
                       });
		
		Dialog.Title = Lang.Tran(trialTemplate.name);
		Dialog.Desc = Lang.Tran(trialTemplate.description);

		//  progress-stuff
		UserProfile userProfile = Session.Instance.Profile;
		PlayerTitans titans = userProfile.Titans;
		float progress = TitanUtils.GetProgress(trialTemplate, titans);

		if(progressItemPrefab && progressBar && progressBar.InternalBarBackground)
		{
			// The marker x offset is threshold times this width. For example, with a width of 400,
			// a 0.25 threshold lands at x = 100.
			float totalWidth = progressBar.InternalBarBackground.width;
			
			progressBar.SetValue(progress, 1);
			
			int count = trialTemplate.rewardThresholds.Length;
			progressItems = new TitanTrialProgressItem[count];
			
			for(int i = 0; i < count; i++)
			{
				TitanTrialReward threshold = trialTemplate.rewardThresholds[i];
				
				// Each marker is a clone of the template object and shares its parent. Scale and
				// rotation are reset, so only the x offset differs between markers.
				GameObject markerObj = Instantiate(progressItemPrefab.gameObject) as GameObject;
				markerObj.transform.parent = progressItemPrefab.transform.parent;
				markerObj.transform.localScale = Vector3.one;
				markerObj.transform.localRotation = Quaternion.identity;
				markerObj.transform.localPosition = new Vector3(threshold.threshold * totalWidth, 0, 0 );
				
				var item = markerObj.GetComponent<TitanTrialProgressItem>();
				item.Setup(threshold);
                
				progressItems[i] = item;
			}
			
			// The template is hidden afterwards so that only the clones show.
			progressItemPrefab.gameObject.SetActive( false );
		}

		var lastThreshold = trialTemplate.rewardThresholds.Length - 1;
		// The last threshold is treated as the trial's final reward.
		TitanTrialReward finalThreshold = trialTemplate.rewardThresholds[lastThreshold];
		if(finalThreshold != null)
		{
			GameObjectUtils.SetActiveIfExists(finalRewardNode, true);
			if (finalRewardTrialItem != null)
			{
				finalRewardTrialItem.Populate(trialTemplate);
			}

			// Description precedence is an explicit override key first, then the evolution
			// material's description with replacements from TitanUtils, and otherwise empty text.
			string description = string.Empty;
			if (!string.IsNullOrEmpty(finalThreshold.descriptionOverride))
			{
				description = Lang.Tran(finalThreshold.descriptionOverride);
			}
			else if (finalThreshold.reward is EvolutionMaterialReward)
			{
				EvolutionMaterialReward evoReward = finalThreshold.reward as EvolutionMaterialReward;
				EvolutionMaterialTemplate mat = evoReward.evolutionMaterial;
				if (mat != null && !string.IsNullOrEmpty(mat.description))
				{
					var replacements = TitanUtils.GetEvoReplacements(mat);
					description = Lang.Tran(mat.description, replacements);
				}
			}
			
			PopulateUtil.Populate(finalRewardDescriptionLabel, description);
		}
		else
		{
			GameObjectUtils.SetActiveIfExists(finalRewardNode, false);
		}

		// Runs once right away, so the focused marker and the claim button match the profile
		// before any change event arrives.
		Refresh();
	}

	private void OnDestroy()
	{
		if(Session.Exists)
		{
			Session.Instance.Quests.OnTitanTrialChanged -= Refresh;
		}
	}

	public void ClaimReward()
	{
		// Only queues a reward dialog. When nothing is claimable, the click has no effect.
		TitanTrialReward claimableReward = TitanUtils.GetClaimableReward(titanTrialTemplate, Session.Instance.Profile);
		if(claimableReward != null)
		{
			RewardDialog.Enqueue(titanTrialTemplate, claimableReward);
		}
	}

	public void Refresh()
	{
		//  refresh progress
		UserProfile userProfile = Session.Instance.Profile;
		int nextRewardIndex = TitanUtils.GetNextRewardIndex(titanTrialTemplate, userProfile);
		SetFocusProgress(nextRewardIndex);

		//  refresh button
		TitanTrialReward claimableReward = TitanUtils.GetClaimableReward(titanTrialTemplate, Session.Instance.Profile);
		if(claimableReward != null)
		{
			claimButton.Enable();
		}
		else
		{
			claimButton.Disable();
		}
	}

	public void SetFocusProgress(int index)
	{
		// Only the marker at index is active. An index outside the array turns every marker off.
		for(int i = 0; i < progressItems.Length; i++)
		{
			progressItems[i].SetActive(i == index);
		}
	}

	#endregion
}
