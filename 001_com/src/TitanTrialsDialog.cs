/*
 * Lists every titan trial from shared config in a pooled table, with one TitanTrialsItem per
 * trial. Show returns null without opening anything when the titanTrials feature flag is off or
 * the dialog asset is not configured. Otherwise it adds the prefab under the root UI and populates
 * it.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class TitanTrialsDialog : BaseDialog
{
	#region Prefab Variables

	[SerializeField] private SAPooledUITable table;
	[SerializeField] private TitanTrialsItem itemPrefab;

	[SerializeField] private TitanTrialsDetailDialog detailDialogPrefab;

	#endregion

	#region Open/Close
	
	public static TitanTrialsDialog Show()
	{
		if (!FeatureFlags.CheckFlag("titanTrials"))
		{
			return null;
		}

		UnityAsset asset = Config.UIConfig.titanTrialsDialog;
		if (asset != null)
		{
			GameObject dialogPrefab = ResourceLoader.Instance.Load(asset) as GameObject;
			TitanTrialsDialog dialog = RootUI.AddDialogPrefab<TitanTrialsDialog>(dialogPrefab);
			dialog.Setup();
			return dialog;
		}
		return null;
	}
	
	#endregion

	#region Logic

	void Setup()
	{
		table.Populate(itemPrefab,
		               Config.Shared.titanTrials,
		               (item, trial) => {
						   item.Populate(trial);
                       });
	}

	#endregion
}
