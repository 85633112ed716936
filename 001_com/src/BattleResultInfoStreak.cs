/*
 * Shows the battle streak after a result. PVP battles that advance the stage and survival contest
 * battles each pack their values into a StreakData. Populate renders that into the streak labels,
 * the next-chest hint, the new-record badge and the resource total. Any other battle clears the
 * streak label and hides the symbol and the record badge.
 */
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;
using UnityEngine;

public class BattleResultInfoStreak : BattleResultInfo {
	[SerializeField]
	private UILabel StreakNumber;

	[SerializeField]
	private UILabel StreakLabel;

	[SerializeField]
	private UILabel StreakInfo;

	[SerializeField]
	private GameObject TotalHonorContainer;

	[SerializeField]
	private ResourceAmountSymbol TotalHonorSymbol;

	[SerializeField]
	private UILabel NewRecordLabel;

	/// <summary>
	/// Holds one battle's streak values so both battle types can share Populate.
	/// </summary>
	private struct StreakData {
		public bool won;
		public int postBattleStreak;
		public int preBattleStreak;
		public int bestStreak;
		public PVPBattleConfig nextChestConfig;
		public bool showResource;
		public ResourceType resourceType;
		public int resourceAmount;
	}

	public override void Setup(BattleDirector director) {
		Logger.InfoCh("UI", GetType().Name + ".Setup");
		// The chest hint starts hidden, and only a win with a known next chest shows it again.
		StreakInfo.SetActiveIfExists(false);

		bool userWon = director.UserWon;
		PVPWorldSetup setup = director.World.Setup as PVPWorldSetup;

		if(setup != null && setup.AdvancePvpBattleStage) {
			UserProfile profile = Session.Instance.Profile;
			// PVP shows honour only on a loss and uses the larger of the two stored streak honour
			// totals. The post-battle streak comes from the profile, while the earlier values come
			// from the setup.
			Populate (new StreakData() {
				won = userWon,
				postBattleStreak = profile.Records.BattleStreak,
				preBattleStreak = setup.BattleStreak,
				bestStreak = setup.BestBattleStreak,
				nextChestConfig = ConfigUtils.FindNextPvpBattleConfigWithChest(profile.CastleLevel, setup.BattleStreak),
				showResource = !userWon,
				resourceType = ResourceType.Honour,
				resourceAmount = Mathf.Max( profile.profileExtraTo.streakTotalHonor, UserProfile.Current.Records.LastStreakHonorTotal )
			});
		} else if( setup != null && setup.battleType == BattleType.BTSurvivalContest ) {
			SurvivalEvents progress = Session.Instance.Profile.SurvivalEvents;
			PointsEvent pe = Config.LiveConfig.GetPointsEventById(setup.survivalEventId);

			if(progress != null && pe != null) {
				// Survival contests show the event reward only on a win and never offer a next
				// chest.
				Populate(new StreakData() {
					won = userWon,
					postBattleStreak = progress.GetCurrentStreak(pe.id),
					preBattleStreak = setup.BattleStreak,
					bestStreak = setup.BestBattleStreak,
					nextChestConfig = null,
					showResource = userWon,
					resourceType = pe.resourceType,
					resourceAmount = progress.GetRewardAmount(pe.id, setup.BattleStreak)
				});
			} else {
				Hide();
			}
		} else {
			Hide ();
		}
	}

	private void Hide() {
		PopulateUtil.Populate(StreakLabel, string.Empty);
		TotalHonorSymbol.SetActiveIfExists(false);
		NewRecordLabel.SetActiveIfExists(false);
	}

	private void Populate(StreakData data) {
		if (data.won) {
			PopulateUtil.Populate(StreakNumber, StringUtils.AddCommasToNumber(data.postBattleStreak));

			// The win text counts the pre-battle streak plus one. For example, a streak of 4
			// before the battle reads as a 5 streak.
			PopulateUtil.Populate(StreakLabel, () => {
				return Lang.Tran("battle-streak-now",
					"streak", StringUtils.AddCommasToNumber(data.preBattleStreak + 1),
					"[F9D385][streak] Streak!" );
			});

			if(data.nextChestConfig != null && data.nextChestConfig.chest != null) {
				// The target shown is one past the larger of the post-battle streak and the
				// chest's battle stage. Stage 7 with a streak of 5 shows 8, and stage 3 with a
				// streak of 5 shows 6.
				PopulateUtil.Populate(
					this.StreakInfo,
					Lang.Tran(
						"chest-at-streak",
						new Dictionary<string,string> {
							{ "chest", Lang.Tran(data.nextChestConfig.chest.name) },
							{ "streak", StringUtils.AddCommasToNumber((data.nextChestConfig.battleStage <= data.postBattleStreak ? data.postBattleStreak : (int)data.nextChestConfig.battleStage) + 1) }
						},
						"[chest] at streak [streak]"
					)
				);
				StreakInfo.SetActiveIfExists(true);
			}
		} else {
			if(data.preBattleStreak > 0) {
				PopulateUtil.Populate(StreakLabel, () => {
					return Lang.Tran("battle-streak-broken",
						"streak", StringUtils.AddCommasToNumber(data.preBattleStreak),
						"[FF0000][streak] Streak Broken");
				});
			} else {
				PopulateUtil.Populate(StreakLabel, () => {
					return Lang.Tran("battle-streak-firstFailedNow",
						"streak", StringUtils.AddCommasToNumber(data.preBattleStreak + 1),
						"[F9D385]No Streak!");
				});
			}
		}

		if(NewRecordLabel != null) {
			// Needs an earlier best above zero that the new streak beats, for example a best of 6
			// and a streak of 7.
			NewRecordLabel.gameObject.SetActive(data.bestStreak > 0 && data.bestStreak < data.postBattleStreak);
		}
		// The symbol's type and amount are still set when this container is hidden.
		TotalHonorContainer.SetActiveIfExists(data.showResource && data.resourceAmount > 0);

		if(TotalHonorSymbol != null) {
			TotalHonorSymbol.SetType(data.resourceType);
			TotalHonorSymbol.SetAmount(data.resourceAmount);
		}
	}
}
