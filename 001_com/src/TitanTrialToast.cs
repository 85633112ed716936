/*
 * A clickable toast for one titan trial that shows the trial's translated name and opens its
 * detail dialog when clicked. OnClick and GetTrialId both read the trial stored by Setup.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class TitanTrialToast : MonoBehaviour
{
	#region Prefab Variables

	[SerializeField] private UILabel trialNameLabel;

	#endregion

	private TitanTrial titanTrial;
	
	public void Setup(TitanTrial trialTemplate)
	{
		titanTrial = trialTemplate;

		PopulateUtil.Populate(trialNameLabel, Lang.Tran(trialTemplate.name));
	}
	
	public void OnClick()
	{
		TitanTrialsDetailDialog.Show(titanTrial);
	}

	public string GetTrialId()
	{
		return titanTrial.id;
	}
}
