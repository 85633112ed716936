/*
 * Relic contest leaderboard tab that picks a relic id, shows the relic's image, name and tooltip,
 * and fills the sibling panel through PopulateForRelicWar. The war state comes from RelicCache,
 * either at once or later through a callback. Each arrival goes through RelicWarStateUpdated,
 * which rebuilds the panel with the war's rewards, sets the battle button and shows the current
 * holder. Until a state arrives, the panel shows default rewards built from the relic type.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

[RequireComponent(typeof(KingdomLeagueLeaderboardPanel))]
public class RelicLeagueLeaderboardTab : KingdomLeagueBaseTab {

	[SerializeField] private ButtonSymbol battleButton;
	[SerializeField] private UILabel relicNameLabel;
	[SerializeField] private UIScalingSprite relicScalingSprite;
	[SerializeField] private EmblemSymbol currentHolderEmblem;
	[SerializeField] private UILabel currentHolderText;
	[SerializeField] private CustomTextTooltipAnchor tooltip;

	/// <summary>
	/// Latest war state for relicId; null until the cache supplies one.
	/// </summary>
	private RelicWarStateTO relicWarState;

    protected override void Populate() {
		var panel = GetComponent<KingdomLeagueLeaderboardPanel>();
		if (panel) {
			// With no relic id set, the alliance's current bidding relic is tried first, then the
			// relic it holds.
			if (string.IsNullOrEmpty(relicId) && UserProfile.Current != null && UserProfile.Current.InAlliance)
			{
				relicId = UserProfile.Current.Alliance.Info.CurrentBiddingRelicId;
			}

			if (string.IsNullOrEmpty(relicId) && UserProfile.Current != null && UserProfile.Current.InAlliance)
			{
				relicId = UserProfile.Current.Alliance.Info.RelicId;
			}

			// Without a relic id nothing can be shown, so it logs an error and stops.
			if (string.IsNullOrEmpty(relicId)) { 
				Logger.ErrorCh("contests", "No relicId in RelicLeagueLeaderboardTab::populate");
				return;
			}

			// Hidden until a war state can decide whether the alliance may fight.
			if (battleButton) {
				battleButton.gameObject.SetActive(false);
			}

			var relicData = Config.Shared.GetRelicById(relicId);

			if (relicScalingSprite != null && relicData != null && relicData.mainImage != null) {
				ResourceLoader.Instance.LoadInto(relicScalingSprite, relicData.mainImage);
			}

			if (tooltip != null && relicData != null) {
				tooltip.Set(Lang.Tran(relicData.name), Lang.Tran(relicData.description));
			}

			PopulateUtil.Populate(relicNameLabel, Lang.Tran(relicData.name));

			// The returned value is any state available now; the callback may run later, and the
			// !this test skips it once this Unity object has been destroyed.
			relicWarState = RelicCache.Instance.GetRelicWarState(relicId, (rws) => {
				if (!this) return;

				relicWarState = rws;
				RelicWarStateUpdated();
			}, true);

			var kingdomLeague = this.GetLeagueStage();

			// Filled first with whatever state is present; a null state makes the panel build its
			// default rewards.
			panel.PopulateForRelicWar(kingdomLeague, relicId, relicWarState);

			// A state returned immediately is applied here as well.
			if (relicWarState != null) {
				RelicWarStateUpdated();
			}
		}
	}

	/// <summary>
	/// With a null state the panel is left unchanged, the battle button is hidden and the no-holder
	/// text is shown.
	/// </summary>
	private void RelicWarStateUpdated() {
		if (relicWarState != null) {
			var panel = GetComponent<KingdomLeagueLeaderboardPanel>();
			if (panel != null) {
            	var kingdomLeague = this.GetLeagueStage();
				panel.PopulateForRelicWar(kingdomLeague, relicId, relicWarState);
			}
		}

		if (battleButton) {
			battleButton.ResetOnClick(BattleButtonClicked);

			var warContestStage = GetWarStage();

			// The alliance counts as involved only if it is bidding on or holds the relic this war
			// state is for.
			var inAlliance = relicWarState != null && UserProfile.Current != null && UserProfile.Current.InAlliance &&
				(UserProfile.Current.Alliance.Info.CurrentBiddingRelicId == relicWarState.relicId ||
				UserProfile.Current.Alliance.Info.RelicId == relicWarState.relicId);

			battleButton.gameObject.SetActive(inAlliance && warContestStage != null && warContestStage.CanGoToWarMap());
		}

		if (relicWarState != null && relicWarState.currentHolder != null) {
			GameObjectUtils.SetActiveIfExists(currentHolderEmblem, true);

			if (currentHolderEmblem != null) {
				currentHolderEmblem.Setup(relicWarState.currentHolder);
			}

			PopulateUtil.Populate(currentHolderText, relicWarState.currentHolder.name);
		} else {
			GameObjectUtils.SetActiveIfExists(currentHolderEmblem, false);
			PopulateUtil.Populate(currentHolderText, Lang.Tran("relic-no-current-holder"));
		}
	}

	/// <summary>
	/// Jumps on the open war map and closes the dialog when it matches the war stage, otherwise
	/// loads the war map scene if the stage allows it.
	/// </summary>
	private void BattleButtonClicked(ButtonSymbol btn) {

		if (WarMap.Current != null && GetWarStage() != null && WarMap.Current.GetWarStage().Id == GetWarStage().Id) {
			WarMap.Current.GoToPlayerAttackableNode();

			var dialog = GetComponentInParent<KingdomLeagueBaseDialog>();
			if (dialog != null) {
				dialog.Close();
			}
		} else {
			var stage = GetWarStage();
			if (stage != null && stage.CanGoToWarMap()) {
				Session.Instance.Scenes.GoToWarMap(stage.ContestType, 0);
			}
		}
	}
}
