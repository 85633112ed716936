/*
 * Builds the battle world for a campaign level by pulling layout, triggers, titans, names and
 * timing from a CampaignLevel and an optional player campaign node. The constructor settles which
 * side the user plays, which titan troop and which given titan are used, and applies spell tower
 * suppression to titan levels. When a player node is present, the battle pays on the director's
 * Started stage and saves progress on Finished. Later queries for canvas, titan browser settings,
 * titan levels and rarity all read the same Campaign object.
 */
using System;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using model.player;

public class CampaignWorldSetup : BattleWorldSetup
{
    /// <summary>
    /// The player node is optional; without it no payment or save hooks are attached in
    /// AttachWorldComponents, and GetRewardCostToBattle falls back to the global campaign cost.
    /// </summary>
    public CampaignWorldSetup(CampaignLevel campaign, PlayerCampaignNode playerNode = null)
        : base(BattleType.BTCampaign, campaign.layout)
    {
        WorldSession = typeof(CampaignWorldSession);

        Campaign = campaign;
        PlayerNode = playerNode;

        Layout = campaign.layout;
		
        // Triggers keep whatever the base setup holds unless the campaign supplies its own list.
        if(campaign.triggers != null)
        {
            Triggers = campaign.triggers;
        }

        // This has to run before SetProfile below, so the user's profile lands on the defender
        // when the level casts the user as defender.
        if(campaign.userIsDefender)
        {
            UserPlayer = Defender;
        }

        var profile = Session.Instance.Profile;
        UserPlayer.SetProfile(profile);

        PlayerTitans playerTitans = profile.Titans;

        // A campaign that fixes a titan troop replaces the user's roost troop outright, so the
        // banned-titan fallback below is skipped.
        if(campaign.titanTroop != null && campaign.titanTroop.battleTroop != null)
        {
            var titanForTroop = campaign.titanTroop;

            TitanTroopOverride = new Squad(BattleSquadTO.DeployType.TitanTroop, titanForTroop.battleTroopBanner);

            TitanTroopOverride.TitanForTroop = titanForTroop;
            // The level comes from the campaign, not the player's own titan.
            TitanTroopOverride.TitanTroopLevel = (int)campaign.titanTroopLevel;
            Rarity troopRarity = profile.Titans.GetTitanRarity(titanForTroop);
            TitanTroopOverride.SetRoostTroop(titanForTroop.battleTroop, troopRarity);
            var entity = UserPlayer.Profile.EntitiesOwner.TitanBattleRoost;
            // Without a battle roost the cooldown falls back to 30; otherwise it is the roost
            // building's charge time.
            TitanTroopOverride.TitanTroopAbilityCooldown = entity != null ? entity.TemplateAsBuilding.titanBattleTroopChargeTime : 30f;
        }
        //user owns a titan, but it cannot be used in this campaign level. Either due to elimination or env conditions
        //let the player use another titan
        else if(campaign.bannedTitans != null && campaign.bannedTitans.Length > 0)
        {
            var entity = UserPlayer.Profile.EntitiesOwner.TitanBattleRoost;
            if(entity != null)
            {
                // A substitute is picked only when the roost's current troop resolves to a titan
                // on the banned list. If the troop is missing or its titan is allowed,
                // TitanTroopOverride stays unset.
                var troop = entity.TroopJunction.Troop;
                TitanTemplate titanFromServer = troop != null ? PlayerTimeLimitedGriffins.GetCompanion(troop.id, Session.Instance.Profile.Titans.FindTitansAvailable()) : null;
                if(titanFromServer != null && Array.IndexOf(campaign.bannedTitans_id, titanFromServer.id) >= 0 && troop != null)
                {
                    // Candidates must have a battle troop and must not be banned. The
                    // highest-level one among them is used, together with its own level.
                    var titans = playerTitans.FindTitansAvailable(
                        x => x.battleTroop != null && Array.IndexOf(campaign.bannedTitans_id, x.id) < 0, false);

                    TitanTemplate chosenTitan;
                    int titanLevel;

                    if( playerTitans.GetHighestLevelTitanFromList(titans, out chosenTitan, out titanLevel))
                    {
                        TitanTroopOverride = new Squad(BattleSquadTO.DeployType.TitanTroop, chosenTitan.battleTroopBanner);

                        TitanTroopOverride.TitanForTroop = chosenTitan;
                        TitanTroopOverride.TitanTroopLevel = titanLevel;
                        // The entity is known to be non-null here because of the check above.
                        TitanTroopOverride.TitanTroopAbilityCooldown = entity.TemplateAsBuilding.titanBattleTroopChargeTime;
                        Rarity troopRarity = Session.Instance.Profile.Titans.GetTitanRarity(chosenTitan);
                        TitanTroopOverride.SetRoostTroop(chosenTitan.battleTroop, troopRarity);
                    }
                }
            }
        }

        if(campaign.guestTitans != null && campaign.guestTitans.Length > 0)
        {
            // Only the first guest titan becomes the given titan. Rarity falls back to the titan's
            // base rarity when the campaign sets none.
            TitanGiven = campaign.guestTitans[0];
            TitanRarity = campaign.guestTitansRarity ?? TitanGiven.baseRarity;

            // The level is reduced by spell tower suppression from the layout and the defender
            // titan levels. For example, a guest level of 10 may come out lower when the layout
            // suppresses that titan.
            TitanLevel = SpellTowerSupression
                .CalculateSuppressedTitanLevel(TitanGiven, (int)campaign.guestTitansLevel, Layout, GetEffectiveDefenderTitanLevels(), GetBattleType());
        }
        //user owns a titan, but it cannot be used in this campaign level. Either due to elimination or env conditions
        //let the player use another titan
        else if(campaign.bannedTitans != null && campaign.bannedTitans.Length > 0 && TitanGiven != null && Array.IndexOf(campaign.bannedTitans_id, TitanGiven.id) >= 0)
        {
            TitanGiven = null;

            var titans = playerTitans.FindTitansAvailable(
                x => Array.IndexOf(campaign.bannedTitans_id, x.id) < 0, false);

            // If no unbanned titan is available, TitanGiven stays null and the rarity and level
            // steps are skipped.
            playerTitans.GetHighestLevelTitanFromList(titans, out TitanGiven, out TitanLevel);

            if(TitanGiven != null)
            {
                TitanRarity = playerTitans.GetTitanRarity(TitanGiven);
                TitanLevel = SpellTowerSupression.CalculateSuppressedTitanLevel(TitanGiven, TitanLevel, Layout, GetEffectiveDefenderTitanLevels(), GetBattleType());
            }
        }

        // This runs only when the global flag is set, and only after the titan choice above has
        // been made.
        if(Config.Shared.globals.updateTitanGearForDailyCampaigns)
        {
            UpdateTitanGearFromTitanGiven(profile);
        }

        if(!string.IsNullOrEmpty(campaign.name))
        {
            // The raw campaign name is passed as the translation fallback. If the campaign has no
            // name, the node template's name is used instead.
            Defender.Name = Lang.Tran(campaign.name, campaign.name);
        }
        else if(playerNode != null && !string.IsNullOrEmpty(playerNode.NodeTemplate.name))
        {
            Defender.Name = Lang.Tran(playerNode.NodeTemplate.name);
        }

        isTimed = campaign.isTimed;
    }

    public CampaignLevel Campaign { get; private set; }

    public PlayerCampaignNode PlayerNode { get; private set; }

    public override Resource GetCostToBattle()
    {
        // This is null when the config defines no campaign battle cost, and callers then get null.
        var battleConfig = Config.Shared.battleConfig.campaignBattleCost;
        if(battleConfig != null)
        {
            return battleConfig;
        }

        return null;
    }

    public override BaseReward GetRewardCostToBattle()
    {
        if(PlayerNode != null)
        {
            return PlayerNode.GetCostToPlay();
        }
        
        // Without a node, the cost is a currency reward built from the world config's campaign
        // battle cost.
        return new CurrencyReward(Config.Shared.Root){resource = Config.WorldConfig.campaignBattleCost};
    }

    public override void AttachWorldComponents(TileWorld world)
    {
        base.AttachWorldComponents(world);

        if(PlayerNode != null)
        {
            // Payment is deferred until the director reaches Started, and the save command is
            // queued on Finished. Both happen only for node-backed campaigns.
            world.FindComponent<BattleDirector>().StageChanged += stage =>
                                                                  {
                                                                      if(stage == BattleDirectorStage.Started)
                                                                      {
                                                                          PayForBattle();
                                                                      }
                                                                      else if(stage == BattleDirectorStage.Finished)
                                                                      {
                                                                          comms.SaveCampaignCommand.CreateAndEnqueue(PlayerNode, world);
                                                                      }
                                                                  };
        }

        var time = Wolf.BasicServerTime.Instance.GetCurrentTime();

        // Today's daily campaign index is derived from server time, not device time, and is then
        // used to look up the mission and its progress.
        int daysCompleteCount = DailyCampaignUtils.GetDailyCampaignIndexForDateTime(time);

        DailyCampaign todaysMission = DailyCampaignUtils.GetDailyCampaignForDayIndex(daysCompleteCount);

        int progressSoFarForToday = DailyCampaignUtils.GetProgressForDayIndex(daysCompleteCount);

        //give the player bonus chance to succeed (not guaranteed because some of the buffs are perks from traits and implants. can't change the rng)
        if(todaysMission != null  && progressSoFarForToday >= DailyCampaignUtils.GetCompleteCount())
        {
            UserPlayer.Perks.Add(todaysMission.completedPerks);
        }

        if(Campaign.userIsDefender)
        {
            var battleDirector = world.FindComponent<BattleDirector>();
            // Defender-side levels skip the usual deployment wait and start at once.
            battleDirector.StartImmediately = true;
        }
    }

    public override void OnTileWorldInitialised(TileWorld world)
    {
        var serverTime = Wolf.BasicServerTime.Instance.GetCurrentTime();
        // Every building that has a charges component gets the same fixed charge count stamped
        // with one server time read before the loop.
        world.Entities.ForEachBuilding(delegate (EntityBuilding entity)
                                 {
                                     var entityBuildingCharges = entity.Entity.FindComponent<EntityBuildingCharges>();
                                     if(entityBuildingCharges != null)
                                     {
                                         entityBuildingCharges.SetCharges(2, serverTime);
                                     }
                                     return true;
                                 });
    }

    public override CanvasConfig GetCanvasConfig()
    {
        return Campaign.canvas;
    }

    public override TitanBrowserSettings GetTitanBrowserSettings()
    {
        var titansSettings = base.GetTitanBrowserSettings();

        titansSettings.suppressedTitans = SpellTowerSupression.GetAllSuppressedTitans(Layout, GetBattleType());

        // Guest titans are inserted at the front of the list when they are not already present.
        // The list is first filled from the user's available titans if the base settings left it
        // null.
        if(Campaign.guestTitans != null && Campaign.guestTitans.Length > 0)
        {
            if(titansSettings.Titans == null)
            {
                titansSettings.Titans = Session.Instance.Profile.Titans.FindTitansAvailable();
            }

            foreach(var titan in Campaign.guestTitans)
            {
                if(!titansSettings.Titans.Contains(titan))
                {
                    titansSettings.Titans.Insert(0, titan);
                }
            }
        }

        if(Campaign.bannedTitans != null && Campaign.bannedTitans.Length > 0)
        {
            var prevFilter = titansSettings.Filter;
            // The previous filter is captured and chained, so a titan must be unbanned and also
            // pass any earlier filter. With no earlier filter, only the ban check applies.
            titansSettings.Filter = titan => (!Campaign.bannedTitans.Contains(titan)) && (null == prevFilter || prevFilter(titan));
        }

        titansSettings.GuestTitanLevel = (int)Campaign.guestTitansLevel;
        titansSettings.GuestTitanRarity = Campaign.guestTitansRarity;

        return titansSettings;
    }

    public override int GetUserTitanLevel(string titanId)
    {
        var realTitanLevel = base.GetUserTitanLevel(titanId);

        // A level of zero or below means the user does not own the titan, so the campaign's guest
        // level is used before suppression.
        if(realTitanLevel <= 0)
        {
            realTitanLevel = (int)Campaign.guestTitansLevel;
        }

        TitanTemplate titanTemplate = Config.GameHandle.Data.GetTitanById(titanId);

        int effectiveLevel = SpellTowerSupression.CalculateSuppressedTitanLevel(titanTemplate, realTitanLevel, Layout, GetEffectiveDefenderTitanLevels(), GetBattleType());
        return effectiveLevel;
    }

    public override Rarity GetUserTitanRarity(string titanId)
    {
        var realTitanLevel = base.GetUserTitanLevel(titanId);
        // The same ownership test as GetUserTitanLevel decides the rarity. Unowned titans get the
        // campaign guest rarity, else the titan's base rarity, and owned titans get the profile's
        // rarity.
        if(realTitanLevel <= 0 && Campaign.guestTitansRarity != null)
        {
            return Campaign.guestTitansRarity;
        }

        if(realTitanLevel <= 0)
        {
            return Config.Shared.GetTitanById(titanId).baseRarity;
        }

        return Session.Instance.Profile.Titans.GetTitanRarity(titanId);
    }

    public override BattleType GetBattleType()
    {
        return BattleType.BTCampaign;
    }

    public override int GetDefenderTitanLevel(string titanId)
    {
        // This is clamped to at least 1, so a configured level of 0 yields 1.
        return UnityEngine.Mathf.Max(1, (int)Campaign.defenceTitansLevel);
    }

    public override bool ShouldViewRegisterModels()
    {
        // This defaults to registering views when no campaign is set.
        return Campaign != null ? Campaign.preRegisterViews : true;
    }

    public override void PayForBattle()
    {
        comms.PayForCampaignBattleCommand.EnqueueForCampaign(this);
    }
}
