/*
 * Represents one deployable squad in battle setup, whose contents depend on DeployType: portal
 * troops, a boost's extra squad, a titan's roost troop, kingdom-donated troops, or a perk's troop
 * type. CreateFromTO and PopulateFrom read a BattleSquadTO by resolving config ids, and PopulateTo
 * writes the matching fields back, so the two switches must stay in step for each deploy type.
 * SampleTroop, Portrait, GetNumTroops, GetTroops and GetTroopListString branch on DeployType and
 * read only the fields that type fills. Changing State raises StateChagned.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class Squad
{
    public enum SquadSpendState
    {
        NotSpent,
        Queued,
        Spent
    }
    
    public int Id;

    public readonly BattleSquadTO.DeployType DeployType;
    public readonly BannerTemplate Banner;
    /// <summary>
    /// Invoked only when State is set to a different value.
    /// </summary>
    public System.Action StateChagned;

    SquadSpendState _state;

    public SquadSpendState State
    {
        get { return _state; }
        set
        {
            // Setting the same state again raises no callback.
            if (_state != value)
            {
                _state = value;
                if (StateChagned != null)
                {
                    StateChagned();
                }
            }
        }
    }

    public BattleSetupBoost BoostSquad;

    public TroopTemplate PortalTroop;
    public List<TroopDonationTO> Donations;
    
    /// <summary>
    /// Set together with its rarity through SetRoostTroop or PopulateFrom.
    /// </summary>
    public TroopTemplate RoostTroop { get; private set; }
    public Rarity RoostTroopRarity { get; private set; }
    public TitanTemplate TitanForTroop;
    public int TitanTroopLevel;
    public float TitanTroopAbilityCooldown;

    public TroopModifierPerk Perk;

    /// <summary>
    /// Id defaults to 0; CreateFromTO overwrites it from the transfer object.
    /// </summary>
    public Squad(BattleSquadTO.DeployType deployType, BannerTemplate banner, int id = 0)
    {
        DeployType = deployType;
        Banner = banner;
        Id = id;
    }

    public void SetRoostTroop(TroopTemplate troop, Rarity rarity)
    {
        RoostTroop = troop;
        RoostTroopRarity = rarity;
    }

    public static Squad CreateFromTO(BattleSquadTO to)
    {
        // The banner is resolved from config here; the Id and type-specific fields come from
        // PopulateFrom.
        Squad result = new Squad(to.deployType, Config.Shared.GetBannerById(to.bannerConfigId));
        result.PopulateFrom(to);
        return result;
    }

    public BattleSquadTO PopulateTo()
    {
        BattleSquadTO to = new BattleSquadTO { squardId = Id };
        to.deployType = DeployType;
        if (Banner != null)
        {
            to.bannerConfigId = Banner.id;
        }
        switch(DeployType)
        {
        case BattleSquadTO.DeployType.TroopPortal:
            if (PortalTroop != null)
            {
                to.troopConfigId = PortalTroop.id;
            }
            break;
        case BattleSquadTO.DeployType.Boost:
            if (BoostSquad != null)
            {
                to.boostId = BoostSquad.id;
            }
            break;
        // Titan fields are written only when TitanForTroop is set.
        case BattleSquadTO.DeployType.TitanTroop:
            if (TitanForTroop != null)
            {
                to.titanTroop = TitanForTroop.id;
                to.titanTroopLevel = TitanTroopLevel;
                to.titanBattleTroopChargeTime = TitanTroopAbilityCooldown;
                // titanTroop ends up holding the roost troop id, which PopulateFrom resolves back
                // into RoostTroop and uses to find TitanForTroop.
                to.titanTroop = RoostTroop.id;
                // An empty string stands for no roost rarity.
                to.titanTroopRarity = ((RoostTroopRarity != null) ? RoostTroopRarity.id : String.Empty);
            }
            break;
        case BattleSquadTO.DeployType.KingdomPortal:
            if (Donations != null)
            {
                // Appends the donations to whatever donatedTroops already holds.
                ArrayUtils.AddToArray(ref to.donatedTroops, Donations);
            }
            break;
        case BattleSquadTO.DeployType.Perk:
            to.perkId = Perk.id;
            break;
        default:
            // The object is still returned, carrying only id, deploy type and banner.
            Logger.Error(CodeChunk.DivideByZero, "Unhandled Squad PopulateTo(): " + DeployType);
            break;
        }

        return to;
    }

    /// <summary>
    /// Fills only the fields used by this squad's DeployType; the deploy type itself is fixed by
    /// the constructor.
    /// </summary>
    void PopulateFrom(BattleSquadTO to)
    {
        Id = to.squardId;

        switch (DeployType)
        {
            case BattleSquadTO.DeployType.TroopPortal:
                PortalTroop = Config.Shared.GetTroopById(to.troopConfigId);
                break;
            case BattleSquadTO.DeployType.Boost:
                // The as-cast gives null when the boost is not a BattleSetupBoost.
                BoostSquad = Config.Shared.GetBoostById(to.boostId) as BattleSetupBoost;
                break;
            case BattleSquadTO.DeployType.TitanTroop:
                TitanTroopLevel = to.titanTroopLevel;
                TitanTroopAbilityCooldown = to.titanBattleTroopChargeTime;
                RoostTroop = Config.Shared.GetTroopById(to.titanTroop);
                RoostTroopRarity = Config.Shared.GetRarityById(to.titanTroopRarity);
                // The titan is found from the roost troop id among the configured titans.
                TitanForTroop = model.player.PlayerTimeLimitedGriffins.GetCompanion(to.titanTroop, Config.Shared.titans);
                break;
            case BattleSquadTO.DeployType.KingdomPortal:
                // Reuses the list and replaces its contents, so populating twice does not pile up
                // donations.
                if (Donations != null)
                {
                    Donations.Clear();
                }
                else
                {
                    Donations = new List<TroopDonationTO>();
                }
                Donations.AddRange(to.donatedTroops);
                break;
            case BattleSquadTO.DeployType.Perk:
                Perk = Config.Shared.GetPerkById(to.perkId) as TroopModifierPerk;
                break;
            default:
                Logger.Error(CodeChunk.DivideByZero, "Unhandled Squad PopulateTo().");
                break;
        }
    }
    
    /// <summary>
    /// Representative troop for display; for KingdomPortal the first donation is used when its id
    /// resolves, otherwise the later checks run and PortalTroop is the final fallback.
    /// </summary>
    public TroopTemplate SampleTroop
    {
        get
        {
            if (DeployType == BattleSquadTO.DeployType.KingdomPortal 
                && Donations != null && Donations.Count > 0)
            {
                TroopTemplate sampleTroop = Config.Shared.GetTroopById(Donations[0].troopId);
                if (sampleTroop != null)
                {
                    return sampleTroop;
                }
            }

            if (DeployType == BattleSquadTO.DeployType.TitanTroop && RoostTroop != null)
            {
                return RoostTroop;
            }

            if (DeployType == BattleSquadTO.DeployType.Boost && BoostSquad != null)
            {
                return BoostSquad.extraSquad;
            }

            if (DeployType == BattleSquadTO.DeployType.Perk && Perk != null)
            {
                return Perk.troopType;
            }
            return PortalTroop;
        }
    }

    public EffectTemplate Effect
    {
        get
        {
            if (DeployType == BattleSquadTO.DeployType.Perk && Perk != null)
            {
                return Perk.effect;
            }
            return null;
        }
    }

    public ScalingSprite Portrait
    {
        get
        {
            // Kingdom portal squads show a shared portrait when one is configured, otherwise the
            // sample troop's portrait.
            if (DeployType == BattleSquadTO.DeployType.KingdomPortal && Config.UIConfig.donatedTroopsPortrait != null)
            {
                return Config.UIConfig.donatedTroopsPortrait;
            }
            var sampleTroop = SampleTroop;
            return sampleTroop != null ? sampleTroop.portrait : null;
        }
    }

    /// <summary>
    /// A titan troop is always one unit and a kingdom portal counts its donations; other types ask
    /// BannerUtils using the banner, sample troop and bonus slots.
    /// </summary>
    public int GetNumTroops(int bonusSlots=0)
    {
        if (DeployType == BattleSquadTO.DeployType.TitanTroop)
        {
            return 1;
        }

        if (DeployType == BattleSquadTO.DeployType.KingdomPortal)
        {
            return Donations != null ? Donations.Count : 0;
        }

        return BannerUtils.GetTroopCountForBanner(Banner, SampleTroop, bonusSlots);
    }

    /// <summary>
    /// Ids that do not resolve are skipped, so the result can be shorter than Donations.
    /// </summary>
    public List<TroopTemplate> GetDonationedTroops()
    {
        List<TroopTemplate> result = new List<TroopTemplate>();

        foreach (TroopDonationTO donation in Donations)
        {
            TroopTemplate donationTroop = Config.Shared.GetTroopById(donation.troopId);
            if (donationTroop != null)
            {
                result.Add(donationTroop);
            }
        }

        return result;

    }
    
    
    /// <summary>
    /// Expands the squad into one entry per unit; boosts use their own extra-squad banner, and
    /// perks ignore extraSlots by passing 0.
    /// </summary>
    public List<TroopTemplate> GetTroops(int extraSlots)
    {
        List<TroopTemplate> result = new List<TroopTemplate>();

        switch(DeployType)
        {
            case BattleSquadTO.DeployType.KingdomPortal:
            {
                result.AddRange(GetDonationedTroops());
                break;
            }
            case BattleSquadTO.DeployType.TitanTroop:
            {
                result.Add(RoostTroop);
                break;
            }
            case BattleSquadTO.DeployType.Boost:
            {
                int troopCount = BannerUtils.GetTroopCountForBanner(BoostSquad.extraSquadBanner, BoostSquad.extraSquad, extraSlots);
                for (int sqi = 0; sqi < troopCount; sqi++)
                {
                    result.Add(BoostSquad.extraSquad);
                }
                break;
            }
            case BattleSquadTO.DeployType.TroopPortal:
            {
                int troopCount = BannerUtils.GetTroopCountForBanner(Banner, PortalTroop, extraSlots);
                for (int sqi = 0; sqi < troopCount; sqi++)
                {
                    result.Add(PortalTroop);
                }
                break;
            }
            case BattleSquadTO.DeployType.Perk:
            {
                int troopCount = BannerUtils.GetTroopCountForBanner(Banner, Perk.troopType, 0);
                for(int sqi = 0; sqi < troopCount; sqi++)
                {
                    result.Add(Perk.troopType);
                }
                break;
            }
            default:
                // Logs the serialized transfer object and returns an empty list.
                Logger.ErrorCh("tileworld", CodeChunk.DivideByZero, "Unhandled squad: " + JsonFx.Json.JsonWriter.Serialize(PopulateTo()));
                break;
        }

        return result;
    }

    /// <summary>
    /// Localized label for where the troops come from, with the project name added for perks that
    /// have an upgrade path.
    /// </summary>
    public string GetTroopSourceName()
    {
        string sourceName = string.Empty;
        switch (DeployType)
        {
            case BattleSquadTO.DeployType.TroopPortal:
                sourceName = Lang.Tran("bld-squadyard");
                break;
            case BattleSquadTO.DeployType.Boost:
                sourceName = Lang.Tran("battle-boost-x", "Boost", Lang.Tran(BoostSquad.name));
                break;
            case BattleSquadTO.DeployType.TitanTroop:
                sourceName = Lang.Tran(RoostTroop.name);
                break;
            case BattleSquadTO.DeployType.KingdomPortal:
                sourceName = Lang.Tran("bld-allianceyard");
                break;
            case BattleSquadTO.DeployType.Perk:
                if (Perk.upgradePath != null)
                {
                    string path = Lang.Tran(Perk.upgradePath.name);
                    sourceName = Lang.Tran("squad-source-alliance-project-x", "Project", path);
                }
                else
                {                    
                    sourceName = Lang.Tran("squad-source-alliance-project");
                }
                break;
            default:
                sourceName = Lang.Tran("squad-source-default");
                break;
        }
        return sourceName;
    }

    /// <summary>
    /// Counts troops per id, orders the ids by ascending count and writes one line each; e.g. ids
    /// a×3 and b×1 give the b line ("1x …") before the a line ("3x …").
    /// </summary>
    public string GetTroopListString(int extraSlots)
    {
        var troops = GetTroops(extraSlots);        
        
        Dictionary<string, int> troopList = new Dictionary<string, int>(); 
        foreach(TroopTemplate troop in troops)
        {
            if(troopList.ContainsKey(troop.id))                
            {
                troopList[troop.id] += 1;
            }
            else
            {
				troopList[troop.id] = 1;
            }
        }

        var keys = troopList.Keys.ToList();
        keys.Sort((x, y) => troopList[x] - troopList[y]);
        string[] troopCounts = new string[keys.Count];
        for (int troopIndex = 0; troopIndex < keys.Count; troopIndex++)
        {
            string troopID = keys[troopIndex];
			int amount = troopList[troopID];
            TroopTemplate troopTemplate = Config.Shared.GetTroopById(troopID); 
            // Titan troops show troopName and the squad's TitanTroopLevel; other troops show their
            // template name and level.
            string troopName = (DeployType == BattleSquadTO.DeployType.TitanTroop) ?
								Lang.Tran(troopTemplate.troopName) 
							  : Lang.Tran(troopTemplate.name);
			int troopLevel = (DeployType == BattleSquadTO.DeployType.TitanTroop) ?
								TitanTroopLevel
							  : troopTemplate.level;
			troopCounts[troopIndex] = amount + "x " + troopName + " (" + Lang.Tran("level-n", "Level", troopLevel.ToString()) + ")";
        }
        return System.String.Join("\n", troopCounts);
    }
}
