/*
 * Holds the signed-in player's profile as a set of component objects and reacts to changes in
 * their resources. The constructor creates each component and registers it. It also hooks three
 * resource callbacks: one that compensates clipped Astralite, one that records spending and
 * earning into stats and event scores, and one that supplies per-type caps. The profile is loaded
 * from a local protobuf file and saved back to it. When no saved world exists, a new install is
 * seeded with starting resources and a default village world. The profileExtraTo fields record
 * when the rate-game and push-notification prompts were confirmed or dismissed, and each change is
 * sent on.
 */
#pragma warning disable 618
using UnityEngine;

using System.Linq;

using System.Collections.Generic;

using TorviNex.Logger;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using com.torvinex.wolf.commands;

public class UserProfile : PlayerProfile
{
    /// <summary>
    /// Load, Save, Delete and IsNewInstall all use this name, so changing it would make every
    /// existing install look new and lose its saved profile.
    /// </summary>
    public const string PROFILE_SAVE = "MyProfile.bytes"; //DO NOT CHANGE

    public readonly UserRecords Records;
    public readonly UserContests Contests;
    public readonly UserQuests Quests;
    public readonly PlayerStats Stats;
    public readonly UserCampaign Campaign;
    public readonly LiveBundlePopper LiveBundles;
    public readonly UserTimelines Timelines;
    public readonly UserInventory Inventory;
    public readonly UserRoosterData RoosterData;
    public readonly UserDonatedTroops DonatedTroops;
    public readonly UserGuardianMode GuardianMode;
    public readonly PlayerFriends Friends;

    /// <summary>
    /// Each field is assigned inside its AddComponent call, so the public readonly field and the
    /// registered component are the same object.
    /// </summary>
    public UserProfile()
    {
        AddComponent(Records = new UserRecords());
        AddComponent(Contests = new UserContests());
        AddComponent(Quests = new UserQuests());
        AddComponent(Stats = new PlayerStats());
        AddComponent(Campaign = new UserCampaign());
        AddComponent(LiveBundles = new LiveBundlePopper());
        AddComponent(Timelines = new UserTimelines());
        AddComponent(Inventory = new UserInventory());
        AddComponent(RoosterData = new UserRoosterData());
        AddComponent(DonatedTroops = new UserDonatedTroops());
        AddComponent(GuardianMode = new UserGuardianMode());
        AddComponent(Friends = new PlayerFriends());

        // These hooks route clipping, change notifications and cap lookups on Resources back into
        // this profile's handlers.
        Resources.OnResourceClippedByCap += OnResourceCapped;
        Resources.Changed += OnResourcesChanged;
        Resources.CapDelegate = CapResources;
    }

    /// <summary>
    /// Returns null when no session exists, so callers must check before using it.
    /// </summary>
    public static UserProfile Current
    {
        get
        {
            return Session.Exists ? Session.Instance.Profile : null;
        }
    }


    /// <summary>
    /// Only Astralite with a nonzero clipped amount is compensated. The clipped total is written
    /// into the configured reward's resource amount, and that reward is added to the inventory and
    /// shown. If the configured reward is not a TimeLimitedCurrencyReward, nothing happens.
    /// </summary>
    private void OnResourceCapped(ResourceType resourceType, int total)
    {
        if (resourceType != ResourceType.Astralite || total == 0)
        {
            return;
        }
        BaseReward compensation = Config.Shared.globals.astraliteBaseReward;

        com.torvinex.wolf.config.TimeLimitedCurrencyReward reward = compensation as com.torvinex.wolf.config.TimeLimitedCurrencyReward;
        if (reward != null)
        {
            reward.resource.amount = total;
            Inventory.Add(compensation, ServerTime.NowMs);
            InventoryDialogNew.Show(compensation);
        }
    }

    void OnResourcesChanged(ResourceType type, int total, int delta)
    {
        // EntitiesOwner is only touched once a world exists.
        if(World != null)
        {
            EntitiesOwner.OnResourceGained(type,delta);
        }
        //logic that extends how resources are applied within the profile
        switch (type)
        {
            case ResourceType.Gold:
                // A spend arrives as a zero or negative delta and is recorded as a positive
                // amount, so a delta of -50 adds 50 to "gold-spend".
                if(delta <=0)
                {
                    Stats.AddStat("gold-spend", -delta);
                    Session.Instance.EventScores.AddScore("gold-spend", ServerTime.NowMs, -delta);
                }
                break;
            case ResourceType.Honour:
                // GuardianMode may bound the new honour total. When it does, the stored amount is
                // overwritten, but the stats still record the unbounded delta.
                int boundedHonour = GuardianMode.TryChangeHonor(total);
                if (boundedHonour != total)
                {
                    //reset honor to the bounded amount
                    Resources.Set(ResourceType.Honour, boundedHonour);
                }
                Stats.AddStat("honor", delta);
                Session.Instance.EventScores.AddScore("honor", ServerTime.NowMs, delta);
                break;
            case ResourceType.Stones:
                // total - delta is the amount held before the change. For example, with a cap of
                // 100, holding 100 and spending 10 gives total 90 and delta -10, so 90 - (-10) =
                // 100 ≥ 100 and the harvest time is stamped. Spending from below the cap leaves
                // the time unchanged.
                if ( delta < 0 && (total - delta) >= Config.Shared.globals.stonesCap)
                {
                    profileExtraTo.stonesHarvestTime = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
                }
                break;
            case ResourceType.Onyx:
                // Only gains count as loyalty earned. They also go to the player's alliance
                // membership stats when a membership is found.
                if (delta > 0)
                {
                    Stats.AddStat("loyalty-earned", delta);
                    Session.Instance.EventScores.AddScore("loyalty-earned", ServerTime.NowMs, delta);

                    if (InAlliance)
                    {
                        var member = Alliance.FindPlayerMembership();
                        if (member != null)
                        {
                            member.IncrementStat("loyalty-earned", delta);
                        }
                    }
                }
                break;
            case ResourceType.Platinum:
                // Platinum spending is recorded under "rings-spend" as a positive amount.
                if(delta <= 0)
                {
                    Stats.AddStat("rings-spend", -delta);
                    Session.Instance.EventScores.AddScore("rings-spend", ServerTime.NowMs, -delta);
                }
                break;
                
        }
    }

    /// <summary>
    /// Returns the cap for a resource type, or -1 when no cap applies. That covers gold with no
    /// entity owner, Astralite with the flag off, and any other type. The Mithril cap equals the
    /// currently owned Mithril, so ApplyReward raises OwnedMithril before adding Mithril to
    /// Resources.
    /// </summary>
    int CapResources(ResourceType resourceType)
    {
        switch (resourceType)
        {
            case ResourceType.Gold:
                EntityOwner e = EntitiesOwner;
                if (e != null)
                {
                    return e.GoldStorageCap;
                }
                break;
            case ResourceType.Mithril:
                return Session.Instance.Profile.Info.OwnedMithril;
            case ResourceType.Astralite:
                if (FeatureFlags.CheckFlag("astraliteCap", false))
                {
                    return (int)Config.Shared.globals.astraliteCap;
                }
                break;
        }
        return -1;
    }

    protected override void OnAllianceMembershipChanged(AllianceMember prevMembership)
    {
        var member = AllianceMembership;

        // Clearing happens only on leaving or switching alliance. A first join, where
        // prevMembership is null, keeps donation requests and chats.
        if (prevMembership != null && prevMembership.Alliance != null && (member == null || prevMembership.Alliance != member.Alliance))
        {
            Logger.InfoCh("alliance", "User have changed alliance, new alliance: " + (member != null ? member.Alliance.Name : string.Empty));
            DonatedTroops.ClearRequests();
            Session.Instance.Chat.ClearAllianceChats();
        }
        
        base.OnAllianceMembershipChanged(prevMembership);

        // The relic building is synced only for a canvas world, and it receives null when the
        // player no longer has a membership.
        if(TileWorld.Primary != null && TileWorld.Primary.Setup is CanvasWorldSetup)
        {
			TileWorld.Primary.Entities.SyncRelicBuilding(member == null ? null : member.Alliance);
        }
    }

    public static bool IsNewInstall()
    {
        // A new install is defined purely as the saved profile file being absent.
        bool hasFile = ProtobufPersistence.HasFile(PROFILE_SAVE);
        return !hasFile;
    }

    /// <summary>
    /// Do all the shared startup that should happen from a new install or an existing install
    /// </summary>
    public virtual void PopulateFromSync(RespSync sync)
    {
        // The village is loaded from the sync, and the result is written to disk at the end
        // through Save.
        PopulateFromTO(sync.player, loadVillage: true, snapshot: false);

        // A zero or negative expiry leaves the existing shield time unchanged.
        if (sync.shieldExpiry > 0)
        {
            Records.ShieldExpiryTime = DateUtils.UnixTimeStampToDateTime(sync.shieldExpiry);
        }
        Contests.PopulateFromTOs(sync.contest);

        // The sync's attack log is appended to, not replacing, the attacks already held.
        Records.RecentAttacks.AddRange(sync.attackLog);

        Save();
    }


    public void OnPrePollNotification()
    {
        Contests.OnPrePollNotification();
    }

    /// <summary>
    /// Populates from the offline file first. If that yields no world, either seeds a fresh install
    /// or only logs a warning, depending on canCreateNew. A file that loads without a world also
    /// gets the seeding.
    /// </summary>
    public void Load(bool canCreateNew)
    {
        //populate from the offline file
        PlayerTO playerTO = ProtobufPersistence.Load<PlayerTO>(PROFILE_SAVE);

        if (playerTO != null)
        {
            Logger.InfoCh("persist", "Populating from offline");
            PopulateFromTO(playerTO, loadVillage: true, snapshot: false);
        }
    
        if (World == null)
        {
            if (canCreateNew)
            {
                Logger.InfoCh("persist", "creating new install");

                Resources.Set(ResourceType.Gold, Config.Shared.globals.seededGold);
                Resources.Set(ResourceType.Platinum, Config.Shared.globals.seededPlatinum);
                Resources.Set(ResourceType.Premium, Config.Shared.globals.seededPremium);
                Resources.Set(ResourceType.Stones, Config.Shared.globals.seededStones);
                Resources.Set(ResourceType.Honour, Config.Shared.globals.seededHonour);

                profileExtraTo.freeBattleStoneTopups = Config.Shared.globals.initialFreeBattleStoneTopups;

                profileExtraTo.tutorialGroup = (int)Config.Shared.globals.abTestTrackerTutorialGroup;

                //no saved world, create the default world
                string defaultLayoutId = Config.GetDefaultVillageId();
                // Falls back to an empty layout built from the config root when the default level
                // or its layout is missing.
                CampaignLevel defaultLevel = Config.Shared.GetCampaignLevelById(defaultLayoutId);
                VillageLayout defaultLayout = null;
                if (defaultLevel != null && defaultLevel.layout != null)
                {
                    defaultLayout = defaultLevel.layout;
                }
                VillageLayout layout = defaultLayout ?? new VillageLayout(Config.GameHandle.Root);

                // The local player is the only participant in the new world, with index 0.
                WorldPlayerInfo playerInfo = new WorldPlayerInfo(0, this);

                CanvasWorldSetup canvasSetup = new CanvasWorldSetup(layout, new List<WorldPlayerInfo>() { playerInfo });


                // The SetWorld override also subscribes to building completion. The loop then
                // unlocks the troop of every targetable building already placed in the default
                // layout.
                this.SetWorld(new TileWorld(canvasSetup));
                World.Entities.ForEachTargetableBuilding(delegate(EntityBuilding building)
                {
                    if (building.TemplateAsBuilding.providesTroop != null)
                    {
                        this.Troops.UnlockTroopLevel(building.TemplateAsBuilding.providesTroop);
                    }
                    return true;
                });
            }
            else
            {
                Logger.WarnCh("persist", "Profile load: world is null.");
            }
        }
    }

    /// <summary>
    /// After the base sets the world, each call subscribes HandleOwnedBuildingFinished to that
    /// world's entities owner, so later completed troop-unlock buildings unlock their troop.
    /// </summary>
    public override void SetWorld(TileWorld world)
    {
        base.SetWorld(world);
        this.EntitiesOwner.OwnedBuildingFinished += HandleOwnedBuildingFinished;
    }

    void HandleOwnedBuildingFinished(EntityBuilding building)
    {
        BuildingTemplate template = building.TemplateAsBuilding;
        // Only TroopUnlock buildings with a providesTroop value unlock a troop level.
        if (template.type == BuildingType.TroopUnlock)
        {
            if (template.providesTroop != null)
            {
                Troops.UnlockTroopLevel(template.providesTroop);
            }
        }
    }

    public void Save()
    {
        // Without a world nothing is written. Any active edit mode is cancelled first, so the
        // snapshot is taken outside edit mode.
        if (World != null)
        {
            WorldEditor editor = World.Editor;
            if (editor != null)
            {
                if (editor.EditMode)
                {
                    editor.CancelEditMode();
                }
            }
            ProtobufPersistence.Save(PopulateToTO(), PROFILE_SAVE);
        }
    }
    
    /// <summary>
    /// After this, IsNewInstall returns true until the next Save.
    /// </summary>
    public static void Delete()
    {
        ProtobufPersistence.Delete(PROFILE_SAVE);
    }

    public bool CanChangeAllianceFlag()
    {
        // Requires a membership, a role and that role's canChangeFlag, in that order, to avoid
        // null access.
        return AllianceMembership != null && AllianceMembership.Role != null && AllianceMembership.Role.canChangeFlag;
    }

    public TimelineStatusTO GetInAppPurchaseTimeline( string timerId )
    {
        // Returns the first status with a matching timeline id, or null.
        return profileExtraTo.timelineStatuses.FirstOrDefault(t => t.timelineId == timerId);
    }

    /// <summary>
    /// For each timeline status, looks up its timeline config and the step whose id matches the
    /// status's current step. The first bundle step whose bundle SKU matches is returned. Statuses
    /// without a config, or whose step is missing or not a bundle step, are skipped. Returns null
    /// when nothing matches.
    /// </summary>
    public InAppPurchaseBundle GetTimelineBundleActive(string skuId)
    {
        foreach (var timelineStatus in profileExtraTo.timelineStatuses)
        {
            InAppPurchaseTimeline timeline = Config.Shared.GetInAppPurchaseBundleTimelineById(timelineStatus.timelineId);
            if (timeline != null)
            {
                InAppPurchaseTimelineStep timelineStep = null;
                if(timeline.steps != null)
                {
                    for( int i = 0; i < timeline.steps.Length; i++)
                    {
                        if( timeline.steps[i].id == timelineStatus.timelineStepId )
                        {
                            timelineStep = timeline.steps[i];
                            break; 
                        }
                    }
                }
                InAppPurchaseTimelineStepBundle bundleStep = timelineStep as InAppPurchaseTimelineStepBundle;
                if (bundleStep != null && bundleStep.bundle != null && bundleStep.bundle.sku_id == skuId)
                {
                    return bundleStep.bundle;
                }
            }

        }
        return null;
    }

    public void OnBattleFinished( TileWorld world )
    {
        // Contests handle the finished battle before GuardianMode.
        Contests.OnBattleFinished(world);
        GuardianMode.OnBattleFinished(world);
    }

    //########################################
    #region - Rate game flow

    public void ConfirmRateGame()
    {
        // HasAlreadyRatedGame compares against this same literal, so the two must be kept
        // identical.
        profileExtraTo.rateGameClientVersion = "1.89.0.84";
        profileExtraTo.rateGameConfirmedTime = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
        SendRateGame();
    }

    public void DismissRateGame()
    {
        // Leaves the stored version unchanged, so a dismissal alone does not count as rated.
        profileExtraTo.rateGameDismissedTime = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
        SendRateGame();
    }

    public void ClearRateGame()
    {
        // Resets all three rate-game fields and sends the cleared state.
        profileExtraTo.rateGameClientVersion = string.Empty;
        profileExtraTo.rateGameConfirmedTime = 0;
        profileExtraTo.rateGameDismissedTime = 0;
        SendRateGame();
    }

    public bool HasAlreadyRatedGame()
    {
        return "1.89.0.84" == profileExtraTo.rateGameClientVersion;
    }
    #endregion

    //########################################
    #region - Push notification priming

    public void ConfirmPushNotification()
    {
        profileExtraTo.pushNotificationConfirmedTime = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
        SendPushNotificationTimes();
    }

    public void DismissPushNotification()
    {
        profileExtraTo.pushNotificationDismissedTime = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
        SendPushNotificationTimes();
    }

    public bool HasConfirmedPushNotificationOnThisDevice()
    {
        // Only a confirmation counts. A dismissal time alone returns false.
        return profileExtraTo.pushNotificationConfirmedTime > 0;
    }

    public void ClearPushNotification()
    {
        // Zeroing both times makes HasConfirmedPushNotificationOnThisDevice false again.
        profileExtraTo.pushNotificationConfirmedTime = 0;
        profileExtraTo.pushNotificationDismissedTime = 0;
        SendPushNotificationTimes();
    }

    #endregion
    //########################################
}
