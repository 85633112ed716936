/*
 * Tracks an alliance war contest on the client. Each alliance entry in WarProgresses carries its
 * points, its ordered node list and one progress record per member. A member's wins count is read
 * as a position on that node list: a player with k wins stands at node index k, and a player whose
 * wins equal the node count has finished. Queries answer from this list, while participant updates
 * and node attacks edit entries in place, and participant updates raise ProgressUpdated. Attack
 * rights and war map access default to false and are virtual, and the main dialog is handed to the
 * matching league stage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public abstract class WarContestStage : ContestStageBase {
   /// <summary>
   /// This stays null until a state with war progress arrives. Several queries treat null as empty
   /// and return null, zero or an empty list.
   /// </summary>
   protected List<WarProgressItemTO> WarProgresses;

   protected WarContestStage() {
   }

   /// <summary>
   /// Raised after UpdatePlayerProgress applies a participant update to a listed alliance.
   /// </summary>
   public event Action ProgressUpdated;

   public AllianceWarConfig WarConfig {
      get {
         // This is null when there is no template or when its config is not an AllianceWarConfig.
         return ContestTemplate != null ? ContestTemplate.contestConfig as AllianceWarConfig : null;
      }
   }

   public override void TransitionLiveFrom(ContestStageBase previousStage, ContestTO state = null) {
      if (state != null && state.warProgress != null) {
         // The state's entries are copied into a new list. A state without war progress leaves the
         // previous list in place.
         this.WarProgresses = new List<WarProgressItemTO>(state.warProgress.warProgressItems);
      }

      base.TransitionLiveFrom(previousStage, state);
   }

   public override void UpdateState(ContestTO state) {
      if (state != null && state.warProgress != null) {
         this.WarProgresses = new List<WarProgressItemTO>(state.warProgress.warProgressItems);
      }

      base.UpdateState(state);
   }

   public WarProgressItemTO GetProgressOfAlliance(string allianceId) {
      // Returns null when no list is loaded or when no entry has this alliance id.
      return this.WarProgresses != null ? this.WarProgresses.Find(m => m.alliance.id == allianceId) : null;
   }

   public int GetAlliancePoints(string allianceId) {
      WarProgressItemTO allianceProgress = this.GetProgressOfAlliance(allianceId);
      return allianceProgress != null ? allianceProgress.points : 0;
   }

   public Alliance GetRivalAlliance() {
      if (this.profile.Alliance == null || this.WarProgresses == null) {
         return null;
      }

      string allianceId = this.profile.Alliance.Id;
      // Picks the first entry whose alliance is not the user's, which with two participants is the
      // opponent.
      WarProgressItemTO warProgressItemTo = this.WarProgresses.Find(p => p.alliance.id != allianceId);
      return warProgressItemTo != null ? Session.Instance.Alliances.PopulateFromTO(warProgressItemTo.alliance, true) : null;
   }

   public Alliance GetWinningAlliance() {
      if (this.WarProgresses != null && this.WarProgresses.Count > 0) {
         List<WarProgressItemTO> warProgressItemToList = new List<WarProgressItemTO>(this.WarProgresses);
         // A copy is sorted so that WarProgresses keeps its order. Higher points come first, and
         // on equal points the smaller lastScoreChangeTS comes first. Example: both alliances have
         // 50 points with timestamps 100 and 200, so the alliance at 100 wins.
         warProgressItemToList.Sort((x, y) => x.points == y.points ? (int)(x.lastScoreChangeTS - y.lastScoreChangeTS) : y.points - x.points);
         WarProgressItemTO warProgressItemTo = warProgressItemToList[0];
         // A leader below the template's minScoreRequired means there is no winner, so null is
         // returned even though the list is not empty.
         if (warProgressItemTo.points < (int)this.ContestTemplate.minScoreRequired)
            warProgressItemTo = null;
         return warProgressItemTo != null ? Session.Instance.Alliances.PopulateFromTO(warProgressItemTo.alliance, true) : null;
      }

      return null;
   }

   public WarNodeTO FindNode(string nodeId) {
      if (this.WarProgresses == null) {
         return null;
      }

      for (int index = 0; index < this.WarProgresses.Count; ++index) {
         // Returns the first node with this id across all alliances, searched in list order.
         WarNodeTO warNodeTo = this.WarProgresses[index].nodes.FirstOrDefault<WarNodeTO>(n => n.nodeId == nodeId);
         if (warNodeTo != null) {
            return warNodeTo;
         }
      }

      return null;
   }

   public int GetNumberOfNodes() {
      int nodeCount = 0;
      if (this.profile.Alliance != null) {
         WarProgressItemTO progressOfAlliance = this.GetProgressOfAlliance(this.profile.Alliance.Id);
         if (progressOfAlliance != null) {
            // Counts only the nodes of the user's own alliance. The count is zero outside an
            // alliance or when that alliance is not listed.
            nodeCount = progressOfAlliance.nodes.Length;
         }
      }

      return nodeCount;
   }

   public int GetPlayerCountAtNode(WarNodeTO node) {
      if (this.WarProgresses == null) {
         return 0;
      }

      int playerCount = 0;
      for (int progressIndex = 0; progressIndex < this.WarProgresses.Count; ++progressIndex) {
         WarProgressItemTO warProgress = this.WarProgresses[progressIndex];
         // The node's index in this alliance's node list equals the wins count of the players
         // standing on it. Example: with nodes [a, b, c] and node b, the index is 1, so players
         // with exactly one win are counted.
         int nodeIndex = Array.FindIndex<WarNodeTO>(warProgress.nodes, n => n.nodeId == node.nodeId);
         if (nodeIndex >= 0) {
            for (int playerIndex = 0; playerIndex < warProgress.playerProgress.Length; ++playerIndex) {
               WarPlayerProgressTO playerProgressTo = warProgress.playerProgress[playerIndex];
               if (playerProgressTo.wins == nodeIndex) {
                  ++playerCount;
               }
            }

            // Only the first alliance whose node list holds the node is counted, and later
            // alliances are not searched.
            break;
         }
      }

      return playerCount;
   }

   public List<string> GetPlayerNamesAtNode(WarNodeTO node) {
      List<string> playerNames = new List<string>();
      if (this.WarProgresses == null) {
         return playerNames;
      }

      for (int progressIndex = 0; progressIndex < this.WarProgresses.Count; ++progressIndex) {
         WarProgressItemTO warProgress = this.WarProgresses[progressIndex];
         // Uses the same position rule as GetPlayerCountAtNode but collects names instead of
         // counting.
         int nodeIndex = Array.FindIndex<WarNodeTO>(warProgress.nodes, n => n.nodeId == node.nodeId);
         if (nodeIndex >= 0) {
            for (int playerIndex = 0; playerIndex < warProgress.playerProgress.Length; ++playerIndex) {
               WarPlayerProgressTO playerProgressTo = warProgress.playerProgress[playerIndex];
               if (playerProgressTo.wins == nodeIndex) {
                  playerNames.Add(playerProgressTo.name);
               }
            }

            break;
         }
      }

      return playerNames;
   }

   public WarNodeProgressTO GetPlayerWarNodeProgressAtNode(string nodeId, string clide, bool canCreate = false) {
      if (string.IsNullOrEmpty(nodeId) || string.IsNullOrEmpty(clide)) {
         return null;
      }

      // Only the first alliance that holds the node is searched. When no entry is found and
      // canCreate is false, the loop stops there.
      for (int progressIndex = 0; progressIndex < this.WarProgresses.Count; ++progressIndex) {
         WarProgressItemTO warProgress = this.WarProgresses[progressIndex];
         int nodeIndex = Array.FindIndex<WarNodeTO>(warProgress.nodes, n => n.nodeId == nodeId);
         if (nodeIndex >= 0) {
            WarPlayerProgressTO playerProgress = null;
            // The loop does not stop at a match. If a clide appears more than once, playerProgress
            // ends as the last match, while an existing node entry is returned from the first
            // match that has one.
            foreach (WarPlayerProgressTO candidate in warProgress.playerProgress) {
               if (candidate.clide == clide) {
                  playerProgress = candidate;
                  if (candidate.progress != null) {
                     foreach (WarNodeProgressTO warNodeProgressTo in candidate.progress) {
                        if (warNodeProgressTo.nodeId == nodeId) {
                           return warNodeProgressTo;
                        }
                     }
                  }
               }
            }

            // Without canCreate, a missing entry gives null. With canCreate, a missing player is
            // appended through a new playerProgress array, and a new node entry holding only the
            // nodeId is appended through a new progress array. The new entry is returned for the
            // caller to fill.
            if (canCreate) {
               if (playerProgress == null) {
                  playerProgress = new WarPlayerProgressTO();
                  playerProgress.clide = clide;
                  List<WarPlayerProgressTO> source = new List<WarPlayerProgressTO>(warProgress.playerProgress);
                  source.Add(playerProgress);
                  warProgress.playerProgress = source.ToArray();
               }

               List<WarNodeProgressTO> warNodeProgressToList = new List<WarNodeProgressTO>();
               if (playerProgress.progress != null) {
                  warNodeProgressToList.AddRange(playerProgress.progress);
               }

               WarNodeProgressTO warNodeProgressTo = new WarNodeProgressTO();
               warNodeProgressTo.nodeId = nodeId;
               warNodeProgressToList.Add(warNodeProgressTo);
               playerProgress.progress = warNodeProgressToList.ToArray();
               return warNodeProgressTo;
            }

            break;
         }
      }

      return null;
   }

   public Dictionary<string, WarContestStage.TitanUsedData> GetAllTitansUsedData(string clide, Alliance alliance) {
      Dictionary<string, WarContestStage.TitanUsedData> dictionary = new Dictionary<string, WarContestStage.TitanUsedData>();
      // Titans are recorded only for contests where RelicUtils reports that each titan may be used
      // once; otherwise the dictionary stays empty.
      bool usesTitanOnlyOnce = RelicUtils.ContestUsesTitanOnlyOnce(this);
      if (usesTitanOnlyOnce && this.WarProgresses != null && (!string.IsNullOrEmpty(clide) && alliance != null)) {
         foreach (WarProgressItemTO warProgress in this.WarProgresses) {
            if (warProgress.alliance != null && warProgress.alliance.id == alliance.Id) {
               foreach (WarPlayerProgressTO playerProgressTo in warProgress.playerProgress) {
                  // The player record is matched against the profile's own Clide, while the clide
                  // argument only has to be non-empty.
                  if (playerProgressTo.clide == this.profile.Clide) {
                     for (int index = 0; index < playerProgressTo.progress.Length; ++index) {
                        WarNodeProgressTO warNodeProgressTo = playerProgressTo.progress[index];
                        if (warNodeProgressTo.usedTitanIds != null) {
                           for (int idx = 0; idx < warNodeProgressTo.usedTitanIds.Length; ++idx) {
                              bool won = false;
                              // Only the last titan used at a node counts as won, and only when
                              // that node's state is Won. Earlier titans at the same node are
                              // marked as not won.
                              if (idx == warNodeProgressTo.usedTitanIds.Length - 1 &&
                                  warNodeProgressTo.state == WarNodeState.Won) {
                                 won = true;
                              }

                              // Dictionary.Add throws ArgumentException if the same titan id
                              // appears twice across the player's nodes.
                              dictionary.Add(warNodeProgressTo.usedTitanIds[idx],
                                 new WarContestStage.TitanUsedData {
                                    TitanId = warNodeProgressTo.usedTitanIds[idx],
                                    Won = won
                                 });
                           }
                        }
                     }

                     break;
                  }
               }

               break;
            }
         }
      }

      return dictionary;
   }

   public List<string> GetAllTitansUsed(string clide, Alliance alliance) {
      List<string> titanIds = new List<string>();
      bool usesTitanOnlyOnce = RelicUtils.ContestUsesTitanOnlyOnce(this);
      // Uses the same gates and matching as GetAllTitansUsedData, but ids are appended in node
      // order without won flags, so a repeated id appears twice.
      if (usesTitanOnlyOnce && this.WarProgresses != null && (!string.IsNullOrEmpty(clide) && alliance != null)) {
         foreach (WarProgressItemTO warProgress in this.WarProgresses) {
            if (warProgress.alliance != null && warProgress.alliance.id == alliance.Id) {
               foreach (WarPlayerProgressTO playerProgressTo in warProgress.playerProgress) {
                  if (playerProgressTo.clide == this.profile.Clide) {
                     foreach (WarNodeProgressTO warNodeProgressTo in playerProgressTo.progress) {
                        if (warNodeProgressTo.usedTitanIds != null) {
                           titanIds.AddRange(warNodeProgressTo.usedTitanIds);
                        }
                     }

                     break;
                  }
               }

               break;
            }
         }
      }

      return titanIds;
   }

   public List<WarPlayerProgressTO> GetPlayerProgressAtNode(WarNodeTO node) {
      List<WarPlayerProgressTO> progressToList = new List<WarPlayerProgressTO>();
      if (this.WarProgresses == null || node == null) {
         return progressToList;
      }

      for (int progressIndex = 0; progressIndex < this.WarProgresses.Count; ++progressIndex) {
         WarProgressItemTO warProgress = this.WarProgresses[progressIndex];
         int nodeIndex = Array.FindIndex<WarNodeTO>(warProgress.nodes, n => n.nodeId == node.nodeId);
         if (nodeIndex >= 0) {
            for (int playerIndex = 0; playerIndex < warProgress.playerProgress.Length; ++playerIndex) {
               WarPlayerProgressTO playerProgressTo = warProgress.playerProgress[playerIndex];
               // Collects the players whose wins count places them on this node, using the first
               // alliance that holds it.
               if (playerProgressTo.wins == nodeIndex) {
                  progressToList.Add(playerProgressTo);
               }
            }

            break;
         }
      }

      return progressToList;
   }

   public WarPlayerProgressTO[] GetPlayersWhoFinished(WarProgressItemTO progress) {
      int n = progress.nodes.Length;
      // Finished means wins equal to the node count, which is one past the last node index.
      return Array.FindAll<WarPlayerProgressTO>(progress.playerProgress, a => a.wins == n);
   }

   public int GetPlayerCountWhoFinished(WarProgressItemTO progress) {
      int finishedCount = 0;
      int length = progress.nodes.Length;
      for (int index = 0; index < progress.playerProgress.Length; ++index) {
         WarPlayerProgressTO playerProgressTo = progress.playerProgress[index];
         if (playerProgressTo.wins == length) {
            ++finishedCount;
         }
      }

      return finishedCount;
   }

   public List<string> GetPlayerNamesWhoFinished(WarProgressItemTO progress) {
      List<string> playerNames = new List<string>();
      int length = progress.nodes.Length;
      for (int index = 0; index < progress.playerProgress.Length; ++index) {
         WarPlayerProgressTO playerProgressTo = progress.playerProgress[index];
         if (playerProgressTo.wins == length) {
            playerNames.Add(playerProgressTo.name);
         }
      }

      return playerNames;
   }

   public WarPlayerProgressTO FindPlayerProgress(PlayerProfile profile) {
      // Players outside an alliance get null without the list being searched.
      return profile.InAlliance ? this.FindPlayerProgress(profile.Clide, profile.Alliance.Id) : null;
   }

   public WarPlayerProgressTO FindPlayerProgress(string clide, string allianceId) {
      WarProgressItemTO progressOfAlliance = this.GetProgressOfAlliance(allianceId);
      // The alliance id selects the entry first, then the clide selects the player within it.
      return progressOfAlliance == null ? null : progressOfAlliance.playerProgress.FirstOrDefault<WarPlayerProgressTO>(p => p.clide == clide);
   }

   public virtual bool CanPlayerAttackNode(PlayerProfile profile, string nodeId) {
      return false;
   }

   public virtual bool CanGoToWarMap() {
      return false;
   }

   public override void ShowLeaderboard() {
      WarPlayersLeaderboard.Show(this);
   }

   public virtual void OnPlayerStartAttackNode(UserProfile profile, string nodeId) {
      if (profile.Alliance == null) {
         return;
      }

      WarPlayerProgressTO playerProgress = this.FindPlayerProgress(profile.Clide, profile.Alliance.Id);
      if (playerProgress == null) {
         return;
      }

      // Spends one morale on the local record, floored at zero so that repeated attacks never make
      // it negative.
      playerProgress.morale = Math.Max(playerProgress.morale - 1, 0);
   }

   public int GetPlayerMorale(PlayerProfile profile) {
      WarPlayerProgressTO playerProgress = this.FindPlayerProgress(profile);
      return playerProgress != null ? playerProgress.morale : 0;
   }

   public void UpdatePlayerProgress(WarPlayerProgressUpdateTO progress) {
      // Here participantId carries the alliance id. An update for an alliance that is not listed
      // is only logged.
      WarProgressItemTO progressOfAlliance = this.GetProgressOfAlliance(progress.participantId);
      if (progressOfAlliance != null) {
         progressOfAlliance.points = progress.pointsTotal;
         WarPlayerProgressTO playerProgress = progress.playerProgress;
         WarPlayerProgressTO playerProgressTo = progressOfAlliance.playerProgress.FirstOrDefault<WarPlayerProgressTO>(p => p.clide == playerProgress.clide);
         if (playerProgressTo != null) {
            // The old record is removed and the new one appended, so the player's record is
            // replaced whole and moves to the end of the array.
            ArrayUtils.RemoveFromArray<WarPlayerProgressTO>(ref progressOfAlliance.playerProgress, playerProgressTo);
         }

         ArrayUtils.AddToArray<WarPlayerProgressTO>(ref progressOfAlliance.playerProgress, playerProgress);
         Logger.InfoCh("contests",
            "WAR : UpdatePlayerProgress can not find player " + playerProgress.name + " => " +
                     playerProgress.points);
         if (this.ProgressUpdated != null)
            this.ProgressUpdated();
      }
      else
         Logger.WarnCh("contests",
            "WAR : UpdatePlayerProgress can not find alliance " + progress.participantId);
   }

   public List<BattleReplayId> FindReplaysForNode(string nodeId) {
      List<BattleReplayId> battleReplayIdList = new List<BattleReplayId>();
      // Uses the alliance entry whose node list holds the node and collects each member's
      // lastBattleId there as a war replay. Members with no battle at that node are skipped.
      WarProgressItemTO warProgressItemTo = this.WarProgresses.Find(p => Array.Exists<WarNodeTO>(p.nodes, n => n.nodeId == nodeId));
      if (warProgressItemTo != null) {
         WarPlayerProgressTO[] playerProgress = warProgressItemTo.playerProgress;
         foreach (WarPlayerProgressTO playerProgressTo in playerProgress) {
            WarNodeProgressTO warNodeProgressTo = Array.Find<WarNodeProgressTO>(playerProgressTo.progress, n => n.nodeId == nodeId);
            if (warNodeProgressTo != null && !string.IsNullOrEmpty(warNodeProgressTo.lastBattleId)) {
               battleReplayIdList.Add(new BattleReplayId() {
                  AttackClide = playerProgressTo.clide,
                  ReplayId = warNodeProgressTo.lastBattleId,
                  battleType = BattleType.BTWar
               });
            }
         }
      }

      return battleReplayIdList;
   }

   public bool IsForfeited() {
      // True when any alliance has forfeited, not only the user's.
      return this.WarProgresses != null && this.WarProgresses.Exists(p => p.forfeited);
   }

   public string GetForfeitedText() {
      WarProgressItemTO warProgressItemTo = this.WarProgresses != null && this.profile.Alliance != null ? this.GetProgressOfAlliance(this.profile.Alliance.Id) : null;
      // When the user's own entry is missing or forfeited, the text says the user's side
      // forfeited, using the relic war key for RelicWar contests. Otherwise it says the opponent
      // forfeited. Both texts show the global minimum member count.
      if (warProgressItemTo == null || warProgressItemTo.forfeited) {
         string key = this.ContestType != ContestType.RelicWar ? "kingdom-raid-weforfeit" : "relic-war-weforfeit";
         return Lang.Tran(key, "minMembers", Config.Globals.allianceWarMinMembers.ToString(), (string)null);
      }
      else {
         return Lang.Tran("kingdom-raid-theyforfeit", "minMembers", Config.Globals.allianceWarMinMembers.ToString(), (string)null);
      }
   }

   public virtual bool CanSendChat() {
      // Chat is open only in the pre, in-progress and post war stages, and only once the contest
      // has an id.
      return ((this is WarStagePre || this is WarStageInProgress || this is WarStagePost) && !string.IsNullOrEmpty(this.Id));
   }

   public override UnityEngine.GameObject ShowMainDialog(string relicId = null) {
      if (!this.profile.InAlliance) {
         return null;
      }
      // Hands the dialog to the league stage that matches this war type, as chosen by
      // GetLeagueType.
      KingdomLeagueStage leagueStage = this.contests.Get(GetLeagueType()) as KingdomLeagueStage;

      return leagueStage.ShowMainDialog();
   }

   public override void OnUserAllianceChange(Alliance alliance) {
      base.OnUserAllianceChange(alliance);
      Logger.InfoCh("contests", "Alliance changed reseting war");
      // Leaving or switching alliance drops this contest type from the profile's contests.
      this.profile.Contests.ClearContest(this.ContestType);
   }

   public override void PopulateAnalyticFields(Dictionary<string, string> dict) {
      base.PopulateAnalyticFields(dict);
      if (dict == null || this.profile.Alliance == null) {
         return;
      }

      WarPlayerProgressTO playerProgress = this.FindPlayerProgress(this.profile);
      if (playerProgress != null) {
         dict["pv_contest_sequence"] = playerProgress.wins.ToString();
      }

      int numberOfNodes = this.GetNumberOfNodes();
      if (numberOfNodes > 0) {
         dict["pv_contest_total_nodes"] = numberOfNodes.ToString();
      }

      WarProgressItemTO progressOfAlliance = this.GetProgressOfAlliance(this.profile.Alliance.Id);
      if (progressOfAlliance != null) {
         dict["pv_contest_score"] = progressOfAlliance.points.ToString();
         dict["pv_contest_total_player"] = progressOfAlliance.playerProgress.Length.ToString();
         Alliance rivalAlliance = this.GetRivalAlliance();
         if (rivalAlliance != null) {
            WarProgressItemTO rivalProgress = this.GetProgressOfAlliance(rivalAlliance.Id);
            // No rank is written when points are equal. Otherwise the rank is 1 when the user's
            // alliance leads and 2 when the rival leads. Example: own 30 and rival 20 gives 1.
            if (rivalProgress != null && rivalProgress.points != progressOfAlliance.points)
               dict["pv_contest_rank"] =
                  ((double)rivalProgress.points <= (double)progressOfAlliance.points)
                     ? "1"
                     : "2";
         }
      }
   }

   public override bool IsStateStillAppliable(ContestTO pastState) {
      // A saved state applies only while the user is in an alliance that appears among the state's
      // war entries.
      return this.profile.InAlliance && pastState != null && pastState.warProgress != null && pastState.warProgress.warProgressItems.Any<WarProgressItemTO>(p => p.alliance != null && p.alliance.id == profile.Alliance.Id);
   }

   public ContestType GetLeagueType() {
      // RelicWar pairs with RelicLeague, and every other war type pairs with KingdomLeague.
      return this.ContestType == ContestType.RelicWar ? ContestType.RelicLeague : ContestType.KingdomLeague;
   }
   
   /// <summary>
   /// Records one titan the player used and whether it was the titan that won its node.
   /// </summary>
   public class TitanUsedData {
      public string TitanId;
      public bool Won;

      public TitanUsedData() {
      }
   }
}
