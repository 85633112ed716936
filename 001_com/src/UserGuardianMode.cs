/*
 * Tracks whether the player is enrolled in guardian mode, caps honour for players who are not
 * enrolled, opens the invite, active or season intro dialog, and fetches opponents from the
 * server. OnBattleFinished reacts to PvP results: for enrolled players, a guardian battle clears
 * the cached opponents so the next FindPlayersToAttack refetches them. For other players it queues
 * the main dialog when the battle's honour carried their total across the threshold. The opponent
 * list and its expiry are shared by FindPlayersToAttack, FindPlayersTask and
 * IsExpiredToStartBattle.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Wolf;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using comms;

/// <summary>
/// Manages player state for guardian mode.
/// </summary>
public class UserGuardianMode : PlayerComponent
{
  /// <summary>
  /// Holds the fetch in progress so that overlapping FindPlayersToAttack calls share one request;
  /// FindPlayersTask clears it when done.
  /// </summary>
  private Coroutine findPlayersCoroutine;

  #region User Info
  /// <summary>
  /// Raised only by SetActive on a real change; PopulateFromTO sets IsEnrolled without raising it.
  /// </summary>
  public event Action ActiveChanged;

  public bool IsEnrolled { get; private set; }

  public static bool Enabled
  {
    get { return FeatureFlags.CheckFlag("guardianModeEnabled"); }
  }

  public static bool SeasonsEnabled
  {
    get { return FeatureFlags.CheckFlag("guardianSeasons"); }
  }

  public bool ShouldShowOnWorldMap()
  {
    return Enabled && Requirements.Eval(Config.Globals.guardianMode.mapOverlayDisplayReq);
  }

  public GameObject ShowMainDialog()
  {
    // When a season intro is due it is shown instead of the active dialog, and null is returned
    // because the intro's object is not passed back.
    if (IsEnrolled)
    {
      // Check Guardian Seasons dialog first.
      if (ShowSeasonIntroDialogIfRequired())
        return null;

      UnityEngine.Object ActiveDialog = ResourceLoader.Instance.Load(Config.Shared.globals.guardianMode.activeDialog);
      if (ActiveDialog)
        return RootUI.AddDialogPrefab(ActiveDialog);
    }
    else
    {
      UnityEngine.Object InviteDialog = ResourceLoader.Instance.Load(Config.Shared.globals.guardianMode.inviteDialog);
      if (InviteDialog)
        return RootUI.AddDialogPrefab(InviteDialog);
    }
    return null;
  }

  private bool ShowSeasonIntroDialogIfRequired()
  {
    if (Config.Shared.globals.guardianMode.seasonIntroDialog == null)
      return false;

    // Find the visible season with an active status, and check the user has not seen its Intro.
    PointsEvent active_season = FindVisibleSeason();

    if (active_season == null)
      return false;

    string season_seen_switch_id = "temp-seenarenaseason-" + active_season.id;

    if (active_season.IsActive(ServerTime.NowMs) && !Profile.Info.HasSwitch(season_seen_switch_id))
    {
      // Delete all other seasons switches.
      Profile.Info.RemoveSwitches(id => id.StartsWith("temp-seenarenaseason-"), false);

      // The switch is set before the prefab loads, so if the load fails the intro still counts as
      // seen and the method returns false.
      Profile.Info.SetSwitch(season_seen_switch_id, true, true);

      UnityEngine.Object sea_intro = ResourceLoader.Instance.Load(Config.Shared.globals.guardianMode.seasonIntroDialog);

      if (sea_intro)
      {
        RootUI.AddDialogPrefab(sea_intro);
        return true;
      }
    }
    return false;
  }

  public void SetActive(bool value)
  {
    // Unchanged values are ignored, so listeners only hear real transitions.
    if (IsEnrolled != value)
    {
      IsEnrolled = value;
      if (ActiveChanged != null)
        ActiveChanged();
    }
  }
  #endregion User Info

  #region Handle Battle Events

  public void OnBattleFinished(TileWorld world)
  {
    if (!Enabled)
      return;

    PVPWorldSetup setup = world.Setup as PVPWorldSetup;
    if (setup == null)
      return;

    // Enrolled players skip the threshold check entirely.
    if (IsEnrolled)
    {
      if (setup.GetBattleType() == BattleType.BTGuardian)
      {
        // Force a FindPlayersToAttack when player is next in guardian mode.
        PlayersToAttack = null;
      }
      return;
    }

    if (!setup.AdvancePvpBattleStage)
      return; // No PvP rewards for this battle.

    BattleDirector battleDirector = world.FindComponent<BattleDirector>();
    if (battleDirector == null || setup.Rewards == null)
      return;

    if (!Enabled)
    {
      Logger.LogCh("contests", "GuardianMode feature disabled.");
      return; // Guardian Mode feature was disabled from maintain message.
    }

    // Winners get the winning resources for the battle's timestamp; losers get the fixed losing
    // set.
    StoredResources PvpRewards = battleDirector.UserWon
            ? setup.Rewards.GetAllWinningResources(battleDirector.GetBattleTimeStamp())
            : setup.Rewards.LosingResources;

    if (PvpRewards == null)
      return;

    int honorGained = PvpRewards.Get(ResourceType.Honour);
    long honorTotal = Profile.Resources.Get(ResourceType.Honour);

    // Check if battle moved the user's honor through the enrollment threshold.
    if (honorTotal >= HonourThreshold && honorTotal - honorGained < HonourThreshold)
    {
      QueueJoinDialog();
    }
  }

  private void QueueJoinDialog()
  {
    // Deferred to the non-battle queue so the dialog opens outside of battle.
    Session.Instance.Queues.QueueNonBattle(() => { ShowMainDialog(); });
  }

  public bool ShouldCapHonor()
  {
    return !IsEnrolled && Enabled;
  }

  public int TryChangeHonor(int value)
  {
    // With a threshold of 1000, an unenrolled player's 1200 becomes 1000; enrolled players keep
    // any value.
    if (ShouldCapHonor() && value > HonourThreshold)
      value = (int)HonourThreshold;
    return value;
  }

  public uint HonourThreshold
  {
    get
    {
      GuardianModeConfig config = Config.Shared.globals.guardianMode;
      // Without config the threshold is uint.MaxValue, which no int honour value can exceed, so
      // TryChangeHonor never caps.
      return config != null ? config.guardianModeHonourThreshold : uint.MaxValue;
    }
  }

  public int GetHonourThreshold()
  {
    return (int)HonourThreshold;
  }

  public int GetHonorRequiredToStart()
  {
    // Goes negative once the player's honour is past the threshold.
    return (int)HonourThreshold - Profile.Resources.Get(ResourceType.Honour);
  }

  #endregion Handle Battle Events

  #region Players To attack

  public DateTime StartBattleExpireTime { get; private set; }
  public PlayerToAttackTO[] PlayersToAttack { get; private set; }

  public bool IsExpiredToStartBattle()
  {
    // A null list counts as expired, so the first call always fetches.
    return PlayersToAttack == null || BasicServerTime.Instance.GetCurrentTime() >= StartBattleExpireTime;
  }

  public Coroutine FindPlayersToAttack()
  {
    if (!IsExpiredToStartBattle())
      return null;

    if (findPlayersCoroutine != null)
      return findPlayersCoroutine;  // Current request still in progress. so just return

    findPlayersCoroutine = Session.Instance.StartCoroutine(FindPlayersTask());
    return findPlayersCoroutine;
  }

  private System.Collections.IEnumerator FindPlayersTask()
  {
    FindGuardianPlayersToAttackCommand cmd = new FindGuardianPlayersToAttackCommand();
    WolfServiceResult cmdRes = new WolfServiceResult();

    // The command runs as its own coroutine, and this loop polls Finished once per frame.
    Session.Instance.StartCoroutine(cmd.Execute(cmdRes));

    while (!cmdRes.Finished)
      yield return null;

    // If the response is missing, the previous list and expiry are kept, but the handle is still
    // cleared so a later call can retry.
    if (cmdRes.Response != null && cmdRes.Response.findGuardianModePlayersToAttack != null)
    {
      RespFindGuardianModePlayersToAttack resp = cmdRes.Response.findGuardianModePlayersToAttack;

      PlayersToAttack = resp.playerToAttack;
      StartBattleExpireTime = DateUtils.UnixTimeStampToDateTime(resp.expiry);
    }

    findPlayersCoroutine = null;
  }

  #endregion Players To attack

  #region PlayerTO
  public override void PopulateFromTO(PlayerTO to)
  {
    base.PopulateFromTO(to);

    IsEnrolled = to.profile.guardian;
  }
  #endregion PlayerTO

  #region LiveConfig
  public PointsEvent FindVisibleSeason()
  {
    if (!SeasonsEnabled)
      return null;

    long timeStamp = BasicServerTime.Instance.GetCurrentTimeLongMs();
    // Returns the first visible season with a passing status, in config order, or null.
    return Array.Find(Config.LiveConfig.arenaSeasons, x => x.IsVisible(timeStamp) && x.CheckStatus());
  }

  public LeaderboardEventReward[] GetSnapshotRewards()
  {
    GuardianModeLiveConfig liveConfig = Config.LiveConfig.guardianModeLiveConfig;
    // Returns an empty array rather than null when live config is absent.
    return liveConfig != null ? liveConfig.snapshotRewards : new LeaderboardEventReward[0];
  }
  #endregion LiveConfig
}
