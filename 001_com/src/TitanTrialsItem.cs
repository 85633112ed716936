/*
 * One trial card in the trials list. Populate stores the trial, picks the card art and fills the
 * name, description, progress bar and percent. It also shows the final reward portrait and links a
 * rooster counter to whether a reward is claimable. Clicking the card opens the trial's detail
 * dialog. Repopulating a card first destroys the graphic it spawned earlier, so reused cards do
 * not stack graphics.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class TitanTrialsItem : MonoBehaviour
{
	#region Prefab Variables

	[SerializeField] private GameObject trialNode;

	[SerializeField] private UILabel trialNameLabel;
	[SerializeField] private UILabel trialDescriptionLabel;
	[SerializeField] private UISprite trialImage;

	[SerializeField] private BarSymbol trialProgressBar;
	[SerializeField] private UILabel trialProgressLabel;
	
	[SerializeField] private RoosterSymbol trialRooster;

	[SerializeField] private PortraitPanelSymbol trialReward;
	
	[SerializeField] private ButtonSymbol trialButton;

	#endregion

	#region Private Members

	private TitanTrial trial;
	/// <summary>
	/// The instance spawned from the trial's graphic prefab, tracked so the next Populate can
	/// destroy it.
	/// </summary>
	private GameObject graphicObject;

	#endregion
		
	public void Populate(TitanTrial trialTemplate)
	{
		trial = trialTemplate;

		PlayerTitans titans = Session.Instance.Profile.Titans;

		//always enable
		GameObjectUtils.SetActiveIfExists(trialNode, true);

		if (trialImage != null)
		{
			if (graphicObject != null)
			{
				Destroy(graphicObject);
				graphicObject = null;
			}

			// Art precedence: a graphic prefab cloned into the image's place with the image's
			// transform, else the final reward's evolution-material icon, else the trial image,
			// else the image is hidden.
			if (trialTemplate.graphicPrefab != null )
			{
				// The image is hidden before loading, so it stays hidden even if the prefab fails
				// to load.
				trialImage.gameObject.SetActive(false);

				GameObject prefab = ResourceLoader.Instance.Load(trialTemplate.graphicPrefab) as GameObject;
				if (prefab != null)
				{
					graphicObject  = Instantiate(prefab)as GameObject;
					graphicObject.transform.parent = trialImage.transform.parent;
					graphicObject.transform.localRotation = trialImage.transform.localRotation;
					graphicObject.transform.localPosition = trialImage.transform.localPosition;
					graphicObject.transform.localScale = trialImage.transform.localScale;

				}                
			}
			else
			{
				BaseReward baseReward = TitanUtils.GetFinalReward(trialTemplate);

				bool gotSprite = false;
				if (baseReward != null && baseReward is EvolutionMaterialReward)
				{
					EvolutionMaterialTemplate evoTemplate = (baseReward as EvolutionMaterialReward).evolutionMaterial;
					if (evoTemplate != null)
					{
						ScalingSprite sprite = evoTemplate.GetIconScalingSprite();
						if (sprite != null)
						{
							trialImage.gameObject.SetActive(true);
							ResourceLoader.Instance.LoadScalingSpriteIntoSprite(trialImage, sprite);
							gotSprite = true;
						}
					}
				}
				
				if (!gotSprite && trialTemplate.image != null)
				{
					trialImage.gameObject.SetActive(true);
					ResourceLoader.Instance.LoadInto(trialImage, trialTemplate.image);
					gotSprite = true;
				}

				if (!gotSprite)
				{
					trialImage.gameObject.SetActive(false);
				}
			}
		}

		PopulateUtil.Populate(trialNameLabel, Lang.Tran(trialTemplate.name));
		PopulateUtil.Populate(trialDescriptionLabel, Lang.Tran(trialTemplate.description));

		var totalProgressExcludingReward = TitanUtils.GetProgress(trialTemplate, titans);
		if(trialProgressBar != null)
		{
			trialProgressBar.SetValue(totalProgressExcludingReward, 1);
		}

		// The percent is floored, so progress of 0.456 shows 45 and 0.999 shows 99.
		PopulateUtil.Populate(trialProgressLabel, Lang.Tran("percent", "Percent", Mathf.FloorToInt(totalProgressExcludingReward * 100f).ToString()));

		PopulateUtil.Populate(trialDescriptionLabel, Lang.Tran(trialTemplate.description));

		// final reward
		if( trialReward != null )
		{
			BaseReward finalReward = TitanUtils.GetFinalReward(trialTemplate);
			if(finalReward != null)
			{
				GameObjectUtils.SetActiveIfExists(trialReward, true);
				trialReward.SetTemplate(finalReward);
			}
			else
			{
				GameObjectUtils.SetActiveIfExists(trialReward, false);
			}
		}

		if(trialRooster != null)
		{
			// RoosterFormula is passed to the rooster. It yields 1 when a reward is claimable and
			// 0 otherwise.
			trialRooster.SetRoosterFormula(RoosterFormula);
			trialRooster.Refresh();
		}
	}

	private void OnEnable()
	{
		// Recomputes the rooster count each time the card becomes active.
		if(trialRooster != null)
		{
			trialRooster.Refresh();
		}
	}

	private int RoosterFormula()
	{
		// Uses the trial stored by Populate and the current profile, so the result reflects the
		// moment of each refresh.
		TitanTrialReward claimableReward = TitanUtils.GetClaimableReward(trial, Session.Instance.Profile);
		return claimableReward != null ? 1 : 0;
	}
	
	public void OnClick()
	{
		TitanTrialsDetailDialog.Show(trial);
	}
}
