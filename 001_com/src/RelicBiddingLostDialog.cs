/*
 * Tells the player that their alliance lost the bidding for a relic. ShowForRelic loads the
 * configured prefab, attaches it to the root UI and passes the relic id to Setup. Setup fills the
 * relic name from config, and the emblem and name from the current player's alliance.
 */
using Fabric;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Wolf;

public class RelicBiddingLostDialog : BaseDialog
{
	[SerializeField] private UILabel relicNameLabel;
	[SerializeField] private EmblemSymbol kingdomEmblem;
	[SerializeField] private UILabel kingdomNameLabel;
	
	private RelicData relic;

	public static BaseDialog ShowForRelic(string relicId)
	{
		GameObject resource = (GameObject)ResourceLoader.Instance.Load(Config.Shared.uiConfig.relicBiddingLostDialog, false);
		if (resource != null)
		{
			GameObject go = RootUI.AddDialogPrefab(resource);
			RelicBiddingLostDialog dialog = go.GetComponent<RelicBiddingLostDialog>();
			if (dialog != null)
			{
				dialog.Setup(relicId);
				return dialog;
			}
		}

		return null;
	}

	public void Setup(string relicId)
	{
		// With a null or empty id, the relic label and the title are left as they are, but the
		// alliance details are still filled.
		if (!string.IsNullOrEmpty(relicId) )
		{
			this.relic = Config.Shared.GetRelicById(relicId);
			PopulateUtil.Populate(this.relicNameLabel, Lang.Tran(this.relic.name));
			Dialog.Title = string.Empty;
		}

		Alliance alliance = UserProfile.Current.Alliance;
		if (alliance != null)
		{
			if (this.kingdomEmblem != null)
			{
				this.kingdomEmblem.Setup(alliance);
			}
			PopulateUtil.Populate(this.kingdomNameLabel, alliance.Name);
		}
	}
}
