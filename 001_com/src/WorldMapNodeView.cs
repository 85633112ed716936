/*
 * Map node that records which kind of destination it represents and creates its overlay UI and an
 * optional off-screen indicator. Spawn code calls SetOverlay, SetCampaign or SetDailyCampaign
 * after creating the view. The overlay then reads Type, CampaignGroup and EnabledPredicate from it
 * during Populate.
 */
using System;
using com.torvinex.wolf.config;

public class WorldMapNodeView : BaseMapNodeView
{
	public CampaignGroup CampaignGroup { get; private set; }
	
	public enum EType
	{
		Unspecified,
		PVP, 
		Campaign,
		DailyCampaign,
		Tournament,
		Kingdom,
		War,
		GuardianMode,
		RelicWar,
		PointsEvent,
		AstralisTemple
	}

	public EType Type { get; private set; }

	/// <summary>
	/// The daily campaign day this node was created for.
	/// </summary>
	public int dailyCampaignDayIndex;

	public Func<bool> EnabledPredicate { get; set; }
	
	public void SetCampaign(CampaignGroup campaign, OffScreenIndicator offScreenPrefab)
	{
		this.CampaignGroup = campaign;

		// If the group's UI prefab doesn't load, the overlay controller is null and SetOverlay
		// records the type without creating an overlay.
		UnityEngine.GameObject overlay = ResourceLoader.Instance.Load(campaign.mapUiPrefab) as UnityEngine.GameObject;
		WorldMapNodeOverlayUI overlayController = overlay ? overlay.GetComponent<WorldMapNodeOverlayUI>() : null;
		this.SetOverlay(WorldMapNodeView.EType.Campaign, overlayController, offScreenPrefab);

		this.Clicked = delegate(BaseMapNodeView obj)
		{
			RequirementContext context = Session.Instance.RequirementContext;
            BasePredicate predicate = BasePredicate.Create(campaign.requirements);
            // Requirements are re-evaluated at click time; a null predicate counts as unlocked.
            if (predicate == null || predicate.Evaluate(context))
            {
                Session.Instance.Scenes.GoToCampaignMap(this.CampaignGroup);
            }
            else
            {
                BasicDialog.Show(new BasicDialog.DialogData("title-headline-2")
                {
					Title = Lang.Tran("campaign-locked-title", "Campaign Locked"),
					Headline = Lang.Tran("campaign-locked-headline", "Sorry!"),
					Body =  predicate.GetShortMessage(context)
                });
            }
		};
	}

	public void SetDailyCampaign(MapNodeOverlayUI overlayPrefab, OffScreenIndicator offScreenPrefab, int dayIndex) {
		this.dailyCampaignDayIndex = dayIndex;
		this.SetOverlay(WorldMapNodeView.EType.DailyCampaign, overlayPrefab, offScreenPrefab);
	}
	
	public void SetOverlay(WorldMapNodeView.EType type, MapNodeOverlayUI overlayPrefab, OffScreenIndicator offScreenPrefab)
	{
		// The type is recorded even when no overlay prefab is given, so type lookups such as
		// OnViewArrival's still match.
		this.Type = type;
		if (overlayPrefab)
		{
			MapNodeOverlayUI content = this.CreateOverlayUi(overlayPrefab);
			// Create an off screen prefab
			if (content != null && offScreenPrefab != null && OffScreenIndicator.ShouldSpawnIndicator(this))
			{
				// The indicator is parented under the current map's overlay UI root and is bound
				// to the created overlay.
				UnityEngine.GameObject indicatorGo = NGUITools.AddChild(MapView.CurrentMap.OverlayUi.gameObject, offScreenPrefab.gameObject);
				OffScreenIndicator indicator = indicatorGo.GetComponent<OffScreenIndicator>();
                indicator.Setup(content as WorldMapNodeOverlayUI);
			}
		}
	}
}
