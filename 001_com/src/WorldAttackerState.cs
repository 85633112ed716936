/*
 * Holds the attacker's mana, boosts, titan gear and squad list for one battle, and copies them to
 * and from a BattleReplayTO. SetWorld seeds boosts and gear from the setup, then computes starting
 * mana and invalidates the squads. ChangeTitan and AddBoost repeat that mana and squad
 * recalculation whenever their inputs change. SquadsGiven is built lazily into _squadsGiven and
 * rebuilt only after SetupSquadChanged or GiveSquadsAction sets it back to null. Mana rises
 * through AddMana, clamped to MaxMana, and falls through SpendSpell, while TryStealSpell fills
 * stolenSpells once from a titan target's spells.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using model.player;

// this has 2 main functions:
// 1) observe events that should increase mana ( like absorbtion via beacon)
// 2) cache and observe game stats that we need
//    until the delay simulation has complete
public class WorldAttackerState : TileWorldComponent, ManaAwareWorldComponent, ManaAwareEntity
{
  /// <summary>
  /// AddMana keeps Mana between 0 and MaxMana; SpendSpell subtracts without clamping but only after
  /// CanSpendSpell has confirmed there is enough, so it does not go negative there.
  /// </summary>
  public int Mana { get; private set; }
  public int MaxMana { get; private set; }
  public int ManaSpent { get; private set; } // by TowerCast
  /// <summary>
  /// This adds the amount requested in AddMana, not the clamped change, so it can exceed what Mana
  /// actually gained; CalcStartingMana's adjustments are counted here too.
  /// </summary>
  public int ManaEarned { get; private set; } // via feature

  /// <summary>
  /// TryStealSpell sets these from the ability; when both are zero, spells are stolen by count
  /// instead of by mana range.
  /// </summary>
  public int spellStealMinMana = 0;
  public int spellStealMaxMana = 0;

  /// <summary>
  /// Lazy cache behind SquadsGiven: null means rebuild on the next read. PopulateFromSetupTo
  /// assigns it straight from the replay.
  /// </summary>
  private List<Squad> _squadsGiven;

  public List<Spell> SpellsSpent = new List<Spell>();
  public List<BaseBoost> BoostsUsed = new List<BaseBoost>();
  public List<BaseBoost> TitanGearBoostsUsed = new List<BaseBoost>();
  public List<TitanGearTemplate> TitanGearUsed = new List<TitanGearTemplate>();
  /// <summary>
  /// TryStealSpell fills this only while it is empty, so a second steal in the same battle adds
  /// nothing.
  /// </summary>
  public readonly List<Spell> stolenSpells = new List<Spell>();

  public IManaDisplay ManaDisplay;

  public event Action TitanChanged;
  /// <summary>
  /// Receives the amount requested, not the clamped change; the TileEntity is null when the mana
  /// did not come from a giver.
  /// </summary>
  public event Action<int, TileEntity> ManaAdded;
  public event Action<int> ManaRemoved;
  public event Action<BaseBoost> BoostAdded;
  public event Action ManaGivenChanged;
  public event Action SquadsGivenChanged;
  public event Action<SpellTemplate> SpellCasted;

  /// <summary>
  /// Squads from GiveSquadsAction; SquadsGiven appends them last and renumbers their ids after
  /// every other squad.
  /// </summary>
  private List<Squad> extraSquads = new List<Squad>();
  /// <summary>
  /// A replacing GiveSquadsAction sets this to false, and from then on only extraSquads appear in
  /// SquadsGiven; profile, boost and setup squads are no longer built.
  /// </summary>
  private bool useSetupSquads = true;

  /// <summary>
  /// Boosts and gear must be in place before CalcStartingMana, because their extraMana is part of
  /// the starting total.
  /// </summary>
  public override void SetWorld(TileWorld world)
  {
    base.SetWorld(world);

    // Each boost goes through AddBoost, which keeps only one BattleSetupBoost, so a later setup
    // boost in BoostsGiven replaces an earlier one.
    foreach (var boost in Setup.BoostsGiven)
    {
      AddBoost(boost);
    }

    // set this BEFORE CalcStartingMana()
    SetTitanGearBoostList(Setup.TitanGearBoostsGiven);

    SetTitanGearUsed(Setup.TitanGearUsed);

    CalcStartingMana();

    // Clears the squad cache so SquadsGiven is rebuilt with the boosts just added.
    SetupSquadChanged();

    // Registers itself as a receiver, so GiveOffMana always has this component, which accepts any
    // amount.
    RegisterManaAware(this);
  }

  /// <summary>
  /// Restores setup state from a replay: titan, boosts and gear, plus squads taken as they were
  /// recorded instead of being built from the profile.
  /// </summary>
  public void PopulateFromSetupTo(BattleReplayTO replay)
  {
    if (!string.IsNullOrEmpty(replay.titanConfigId))
    {
      Setup.TitanGiven = Config.Shared.GetTitanById(replay.titanConfigId);
      Setup.TitanLevel = replay.titanLevel;
      Setup.TitanRarity = Config.Shared.GetRarityById(replay.titanRarityId);

      // A missing or unknown rarity id falls back to the titan's base rarity; PopulateToSetupTo
      // writes an empty id when no rarity was set.
      if (Setup.TitanRarity == null || string.IsNullOrEmpty(replay.titanRarityId))
      {
        // set to default
        if(Setup.TitanGiven != null)
        {
          Setup.TitanRarity = Setup.TitanGiven.baseRarity;
        }
      }

      if(Setup.TitanGiven != null)
      {
        ChangeTitan(Setup.TitanGiven, Setup.TitanLevel, Setup.TitanRarity);
      }
    }

    // Unknown boost ids are skipped; each known one goes through AddBoost, so setup boosts replace
    // one another as they do in SetWorld.
    foreach (var boostString in replay.boostsUsed)
    {
      var boost = Config.Shared.GetBoostById(boostString);

      if (boost != null)
      {
        AddBoost(boost);
      }
    }

    // Gear lists are replaced only when the replay carries them; a null list leaves the current
    // gear as it was.
    if (Setup.GetFeatureFlag("titanGearEnabled"))
    {
      if (replay.titanGearBoostsUsed != null)
      {
        var boostsList = new List<BaseBoost>();
        foreach (var boostString in replay.titanGearBoostsUsed)
        {
          var boost = Config.Shared.GetBoostById(boostString);
          if (boost != null)
          {
            boostsList.Add(boost);
          }
        }

        SetTitanGearBoostList(boostsList);
      }

      if (replay.titanGearUsed != null)
      {
        var gearList = new List<TitanGearTemplate>();
        foreach (var gearString in replay.titanGearUsed)
        {
          var boost = Config.Shared.GetTitanGearById(gearString);
          if (boost != null)
          {
            gearList.Add(boost);
          }
        }
        SetTitanGearUsed(gearList);
      }
    }

    // A later SetupSquadChanged or GiveSquadsAction discards these squads and rebuilds the list.
    _squadsGiven = replay.squads.Select(
        (BattleSquadTO squad) =>
        {
          return Squad.CreateFromTO(squad);
        }
      ).ToList();
  }

  /// <summary>
  /// Writes the current setup into the given replay and returns it. Reading SquadsGiven here builds
  /// the squad list first if the cache is empty.
  /// </summary>
  public BattleReplayTO PopulateToSetupTo(BattleReplayTO replay)
  {
    replay.configVersion = Config.WorldConfig.battleConfigVersion;
    replay.engineVersion = 30;

    var setup = World.Setup;

    if (setup.TitanGiven != null)
    {
      replay.titanConfigId = setup.TitanGiven.id;
      replay.titanLevel = setup.TitanLevel;
      // An empty id here makes PopulateFromSetupTo fall back to the titan's base rarity.
      replay.titanRarityId = setup.TitanRarity != null ? setup.TitanRarity.id : string.Empty;
    }

    replay.squads = World.AttackerState.SquadsGiven.Select(squad => squad.PopulateTo()).ToArray();

    replay.boostsUsed = World.AttackerState.BoostsUsed.ConvertAll(b => b.id).ToArray();

    if (setup.GetFeatureFlag("titanGearEnabled"))
    {
      if (World.AttackerState.TitanGearBoostsUsed != null)
      {
        // Only the BattleSetupBoost entries of the gear boost list are written; other boost types
        // in TitanGearBoostsUsed do not reach the replay.
        replay.titanGearBoostsUsed = World.AttackerState.GetAllTitanGearSetupBoostsUsed().ConvertAll(g => g.id).ToArray();
      }

      if (World.AttackerState.TitanGearUsed != null)
      {
        replay.titanGearUsed = World.AttackerState.TitanGearUsed.ConvertAll(g => g.id).ToArray();
      }
    }

    return replay;
  }

  public void SetTitanFromSetup()
  {
    CalcStartingMana();
  }

  /// <summary>
  /// Does nothing when titan, level and rarity all match the setup. Otherwise it stores them,
  /// reloads gear for the new titan, recalculates mana and invalidates squads, and only then raises
  /// TitanChanged. titan must not be null, because its id is read.
  /// </summary>
  public void ChangeTitan(TitanTemplate titan, int level, Rarity titanRarity)
  {
    if (titan != Setup.TitanGiven || level != Setup.TitanLevel || titanRarity != Setup.TitanRarity)
    {
      Setup.TitanGiven = titan;
      Setup.TitanRarity = titanRarity;
      Setup.TitanLevel = level;

      // Gear goes in before CalcStartingMana, which adds the gear boosts' extraMana.
      ApplyEquippedTitanGear(titan.id);

      CalcStartingMana();
      SetupSquadChanged();

      if (TitanChanged != null)
      {
        TitanChanged();
      }
    }
  }

  /// <summary>
  /// Gear comes from the user owner's profile; if that profile is not a UserProfile, the previous
  /// gear lists stay in place.
  /// </summary>
  private void ApplyEquippedTitanGear(string titanId)
  {
    if (Setup.GetFeatureFlag("titanGearEnabled"))
    {
      var userProfile = Owners.UserOwner.PlayerInfo.Profile as UserProfile;
      if (userProfile != null)
      {
        var boosts = userProfile.TitanGear.GetEffectsOfTitan(titanId);
        SetTitanGearBoostList(boosts);

        var gear = userProfile.TitanGear.GetGearEquippedToTitan(titanId);
        SetTitanGearUsed(gear.ConvertAll(g => g.GearTemplate()));
      }
    }
  }

  /// <summary>
  /// Computes a target starting mana and moves Mana to it by adding the difference. Example: base
  /// starting mana 5, a setup boost with extraMana 2 and a perk bonus of 1 give 8; with Mana at 3,
  /// AddMana(5) is called. The result is still clamped to MaxMana. With no titan set, nothing
  /// changes, MaxMana included.
  /// </summary>
  void CalcStartingMana()
  {
    var titan = Setup.TitanGiven;
    if (titan == null)
    {
      return;
    }

    MaxMana = TitanUtils.GetMaxMana(titan, Setup.TitanLevel);
    var mana = TitanUtils.GetStartingMana(titan, Setup.TitanLevel);

    var boostList = GetAllSetupBoostsUsed();
    foreach (var boost in boostList)
    {
      mana += boost.extraMana;
    }

    if (Setup.GetFeatureFlag("titanGearEnabled"))
    {
      var gearBoostList = GetAllTitanGearSetupBoostsUsed();
      foreach (var boost in gearBoostList)
      {
        mana += boost.extraMana;
      }
    }

    if (Setup.Attacker.Perks != null)
    {
      TitanElementType titanElement = titan.elementType;
      int bonus = Setup.Attacker.Perks.GetTitanModifierValue(PerkModifierType.DailyElementBonusMana, titanElement);
      mana += bonus;
    }

    if (ManaGivenChanged != null)
    {
      ManaGivenChanged();
    }

    // Adding only the difference means a repeat call with unchanged inputs adds 0, while mana
    // already spent is topped back up to the target.
    AddMana(mana - Mana);
  }

  /// <summary>
  /// True only after a replacing GiveSquadsAction has switched off the setup squads.
  /// </summary>
  public bool SquadsProvidedInConfig
  {
    get
    {
      return !useSetupSquads;
    }
  }

  /// <summary>
  /// Builds squads in this order: donation portal, titan troop, perks, boost squads, gear boost
  /// squads, setup squads, then extra squads. Ids run 1, 2, 3 and so on in that order.
  /// </summary>
  public List<Squad> SquadsGiven
  {
    get
    {
      if (_squadsGiven == null)
      {
        _squadsGiven = new List<Squad>();
        // Without GetSquadsFromUser the cached list stays empty until something resets it.
        if (!World.Setup.GetSquadsFromUser)
        {
          Logger.Error(LogChannel.SquadsFromUser, "Squad given is blank because GetSquadsFromUser is not set. Are you not populating the BattleReplayTO ?");
          return _squadsGiven;
        }

        int squadIndex = 0;

        // Load Player Squad gear boosts from profile
        UserProfile userProfile = Owners.UserOwner.PlayerInfo.Profile as UserProfile;

        if (useSetupSquads)
        {
          // Portal, titan troop and perk squads need a UserProfile; boost and setup squads are
          // built even without one.
          if (userProfile != null)
          {
            if(Setup.CanUseDonatedTroops)
            {
              // Order is important and always place the portal troop FIRST in the list, i.e troopNumber = 1
              List<TroopDonationTO> donations = userProfile.DonatedTroops.GetUnSpentReceivedTroops();
              // A portal squad needs unspent donations and a portal that has a banner.
              if (donations.Count > 0)
              {
                AlliancePortalTemplate portal = userProfile.DonatedTroops.GetUserPortalTemplate();
                if (portal != null && portal.banner != null)
                {
                  _squadsGiven.Add(new Squad(BattleSquadTO.DeployType.TroopPortal, portal.banner, ++squadIndex) { Donations = donations });
                }
              }
            }

            // A titan troop override takes precedence, and the battle roost is then not consulted.
            if (Setup.TitanTroopOverride != null)
            {
              // troop override i.e instantly spawns titan like in Fortress of the Kathari fort
              Squad squad = new Squad(BattleSquadTO.DeployType.TitanTroop, Setup.TitanTroopOverride.Banner, ++squadIndex);
              squad.TitanForTroop = Setup.TitanTroopOverride.TitanForTroop;
              squad.TitanTroopLevel = Setup.TitanTroopOverride.TitanTroopLevel;
              squad.TitanTroopAbilityCooldown = Setup.TitanTroopOverride.TitanTroopAbilityCooldown;
              squad.SetRoostTroop(Setup.TitanTroopOverride.RoostTroop, Setup.TitanTroopOverride.RoostTroopRarity);

              _squadsGiven.Add(squad);
            }
            else
            {
              TileEntity titanBattleRoost = userProfile.EntitiesOwner.TitanBattleRoost;
              // A roost that is still being built gives no titan troop.
              if (titanBattleRoost != null && !titanBattleRoost.Building.BeingBuilt)
              {
                if (titanBattleRoost.TroopJunction.Troop != null)
                {
                  var troopTemplate = titanBattleRoost.TroopJunction.Troop;

                  //Add Titan Troop owned by player
                  var titanForTroop = PlayerTimeLimitedGriffins.GetCompanion(troopTemplate.id, Session.Instance.Profile.Titans.FindTitansAvailable(null, false));
                  if (titanForTroop == null)
                  {
                    // or other player i.e player is attacking
                    titanForTroop = PlayerTimeLimitedGriffins.GetCompanion(troopTemplate.id, Config.Shared.titans);
                  }

                  // The squad is added only when the titan has both a battle troop and a banner.
                  if (titanForTroop.battleTroop != null && titanForTroop.battleTroopBanner != null)
                  {
                    Squad squad = new Squad(BattleSquadTO.DeployType.TitanTroop, titanForTroop.battleTroopBanner, ++squadIndex);
                    squad.TitanForTroop = titanForTroop;
                    squad.TitanTroopLevel = userProfile.Titans.GetTitanLevel(titanForTroop);
                    squad.TitanTroopAbilityCooldown = titanBattleRoost.TemplateAsBuilding.titanBattleTroopChargeTime;
                    // it shows the Titans abilities in the battle, i.e Skullcrack's Tongue Lashers
                    var troopRarity = Session.Instance.Profile.Titans.GetTitanRarity(titanForTroop);
                    squad.SetRoostTroop(troopTemplate,troopRarity);
                    _squadsGiven.Add(squad);
                  }
                }
              }
            }

            // Each active offensive squad perk adds one squad with its own banner.
            if (Setup.Attacker.Perks != null)
            {
              var activePerks = Setup.Attacker.Perks.GetActiveOffensiveSquadPerks();
              foreach (var perk in activePerks)
              {
                TroopModifierPerk offensivePerk = perk;
                _squadsGiven.Add(new Squad(BattleSquadTO.DeployType.Perk, offensivePerk.banner, ++squadIndex) { Perk = perk });
              }
            }
          }

          // Setup Squads came from Boosts usually
          _squadsGiven.AddRange(GetSquadsFromBoostList(BoostsUsed, ref squadIndex));

          if (Setup.GetFeatureFlag("titanGearEnabled"))
          {
            _squadsGiven.AddRange(GetSquadsFromBoostList(TitanGearBoostsUsed, ref squadIndex));
          }

          // The setup's own Squad objects get their ids overwritten on every rebuild, so they
          // always follow the generated squads.
          Setup.SquadsGiven.ForEach(s => s.Id = ++squadIndex);
          _squadsGiven.AddRange(Setup.SquadsGiven);
        }

        extraSquads.ForEach(s => s.Id = ++squadIndex); // give these ID's to the same value or way higher than any other squad
        _squadsGiven.AddRange(extraSquads);
      }

      return _squadsGiven;
    }
  }

  /// <summary>
  /// Only BattleSetupBoosts with both an extra squad and a banner add a squad. The index is passed
  /// by ref so ids continue across calls.
  /// </summary>
  private List<Squad> GetSquadsFromBoostList(List<BaseBoost> list, ref int squadIndex)
  {
    List<Squad> returnList = new List<Squad>();

    foreach (var baseBoost in list)
    {
      BattleSetupBoost boost = baseBoost as BattleSetupBoost;
      if (boost != null && boost.extraSquad != null && boost.extraSquadBanner != null)
      {
        returnList.Add(new Squad(BattleSquadTO.DeployType.Boost, boost.extraSquadBanner, ++squadIndex) { BoostSquad = boost });
      }
    }

    return returnList;
  }

  /// <summary>
  /// The squad cache is cleared only before the battle starts or during a tutorial script; later
  /// calls keep the current squads and log an error.
  /// </summary>
  public void SetupSquadChanged()
  {
    if (!World.Setup.GetSquadsFromUser)  // Only set squads if we are reading from user profile
    {
      return;
    }

    // see if we can change the squads, we need to remove the boost squads
    if (World.BattleDirector == null || World.BattleDirector.Stage == BattleDirectorStage.NotStarted || World.Setup.HasTutorialScript())
    {
      // callback is noticed in WorldPrepManager when user is in prep stage
      _squadsGiven = null;
      if (SquadsGivenChanged != null)
      {
        SquadsGivenChanged();
      }
    }
    else
    {
      Logger.ErrorCh(LogChannel.TileWorld, "Trying to change squad after battle is started");
    }
  }

  /// <summary>
  /// With add false, this replaces every squad with this one; with add true, it appends. The 0 id
  /// is replaced when SquadsGiven renumbers extraSquads. Unlike SetupSquadChanged, it clears the
  /// cache whatever the battle stage.
  /// </summary>
  public void GiveSquadsAction(GiveSquadsAction action)
  {
    if (action.troop == null || action.banner == null)
      return;

    Logger.InfoCh(LogChannel.Actions, "GiveSquadsAction troop:" + action.troop.id + " banner:" + action.banner.id);

    if (!action.add)
    {
      useSetupSquads = false; // no more due to action
      extraSquads.Clear();
    }

    extraSquads.Add(
      new Squad(BattleSquadTO.DeployType.TroopPortal, action.banner, 0) { PortalTroop = action.troop }
    );

    _squadsGiven = null;
    if (SquadsGivenChanged != null)
    {
      SquadsGivenChanged();
    }
  }

  /// <summary>
  /// Narrows to BattleSetupBoost, the only type that carries extraMana, squad size and extra squad
  /// data here.
  /// </summary>
  private List<BattleSetupBoost> GetAllSetupBoostsUsed()
  {
    return BoostsUsed.FindAll(b => b is BattleSetupBoost).ConvertAll(b => b as BattleSetupBoost);
  }

  private List<BattleSetupBoost> GetAllTitanGearSetupBoostsUsed()
  {
    return TitanGearBoostsUsed.FindAll(b => b is BattleSetupBoost).ConvertAll(b => b as BattleSetupBoost);
  }

  /// <summary>
  /// Keeps at most one BattleSetupBoost in BoostsUsed: a new one removes the previous one. Squads
  /// are invalidated if the old or the new boost changes squad size or adds a squad, and a new
  /// setup boost always recalculates mana. Other boost types are appended, duplicates included.
  /// </summary>
  public void AddBoost(BaseBoost boost)
  {
    var shouldSquadSetupChange = false;

    if (boost is BattleSetupBoost)
    {
      // only 1 setup boost at a time
      var oldBoost = BoostsUsed.Find(b => b is BattleSetupBoost);
      if (oldBoost != null)
      {
        var battleBoost = oldBoost as BattleSetupBoost;
        if (battleBoost.allSquadsSizeBoost > 0)
        {
          shouldSquadSetupChange = true;
        }
        if (battleBoost.extraSquad != null && battleBoost.extraSquadBanner != null)
        {
          shouldSquadSetupChange = true;
        }
        BoostsUsed.Remove(oldBoost);
      }
    }

    BoostsUsed.Add(boost);

    if (boost is BattleSetupBoost)
    {
      var battleBoost = boost as BattleSetupBoost;

      if (battleBoost.allSquadsSizeBoost > 0)
      {
        SetupSquadChanged();
        // Clearing the flag stops the removed boost from triggering a second invalidation below.
        shouldSquadSetupChange = false; // already done
      }

      if (battleBoost.extraSquad != null && battleBoost.extraSquadBanner != null)
      {
        SetupSquadChanged();
        shouldSquadSetupChange = false; // already done
      }

      // Add in new boost and re-set mana given
      CalcStartingMana();
    }

    if (shouldSquadSetupChange)
    {
      SetupSquadChanged();
    }

    if (BoostAdded != null)
    {
      BoostAdded(boost);
    }
  }

  /// <summary>
  /// With the feature flag off, the list is left untouched; with it on, the list is replaced, and a
  /// null argument empties it.
  /// </summary>
  public void SetTitanGearBoostList(List<BaseBoost> boosts)
  {
    if(Setup.GetFeatureFlag("titanGearEnabled"))
    {
      TitanGearBoostsUsed.Clear();
      if (boosts != null)
      {
        TitanGearBoostsUsed.AddRange(boosts);
      }
    }
  }

  /// <summary>
  /// Same rules as SetTitanGearBoostList: no change with the flag off, replaced otherwise, emptied
  /// on null.
  /// </summary>
  public void SetTitanGearUsed(List<TitanGearTemplate> gears)
  {
    if (Setup.GetFeatureFlag("titanGearEnabled"))
    {
      TitanGearUsed.Clear();
      if (gears != null)
      {
        TitanGearUsed.AddRange(gears);
      }
    }
  }

  /// <summary>
  /// Sums positive allSquadsSizeBoost over regular boosts and, if enabled, gear boosts. Example:
  /// boosts of 2 and 3 give 5; boosts of other types add 0.
  /// </summary>
  public int GetSquadSizeBoostAmount()
  {
    int boostSum = 0;

    foreach (var boost in BoostsUsed)
    {
      boostSum += GetSquadSizeBoost(boost);
    }

    if (Setup.GetFeatureFlag("titanGearEnabled"))
    {
      foreach (var boost in TitanGearBoostsUsed)
      {
        boostSum += GetSquadSizeBoost(boost);
      }
    }

    return boostSum;
  }

  private int GetSquadSizeBoost(BaseBoost boost)
  {
    var battleBoost = boost as BattleSetupBoost;
    if (battleBoost != null)
    {
      if (battleBoost.allSquadsSizeBoost > 0)
      {
        return battleBoost.allSquadsSizeBoost;
      }
    }

    return 0;
  }

  /// <summary>
  /// Mana receivers; RegisterManaAware ignores an entity that is already listed.
  /// </summary>
  private List<ManaAwareEntity> manaAwareEntities = new List<ManaAwareEntity>();

  public void RegisterManaAware(ManaAwareEntity component)
  {
    if (!manaAwareEntities.Contains(component))
    {
      manaAwareEntities.Add(component);
    }
  }

  public void UnregisterManaAware(ManaAwareEntity component)
  {
    manaAwareEntities.Remove(component);
  }

  /// <summary>
  /// Mana from givers friendly to the user is ignored. Every registered entity that accepts is
  /// passed the full amount along with the list of all accepting entities, so any splitting is left
  /// to each receiver.
  /// </summary>
  public void GiveOffMana(TileEntity giver, int mana)
  {
    if (giver.Owner.IsFriendly(Owners.UserOwner))
    {
      return;
    }

    // gather list of who can absorb the mana
    List<ManaAwareEntity> canAbsorb = manaAwareEntities.FindAll((ManaAwareEntity e) => e.CanAbsorbMana(giver, mana));

    foreach (var component in canAbsorb)
    {
      component.AbsorbMana(giver, mana, canAbsorb);
    }
  }

  public bool CanAbsorbMana(TileEntity giver, int mana)
  {
    return true;
  }

  /// <summary>
  /// Takes the whole amount and ignores the share list; a zero amount raises no event.
  /// </summary>
  public void AbsorbMana(TileEntity giver, int totalManaAmount, List<ManaAwareEntity> shares)
  {
    var total = totalManaAmount;
    if (total != 0)
    {
      AddMana(total, giver);
    }
  }

  // for use by spell transfer + testing
  public void AddMana(int manaEarned, TileEntity giver = null)
  {
    // Example: Mana 9, MaxMana 10, add 3 gives Mana 10, while ManaEarned and the ManaAdded event
    // both record 3.
    ManaEarned += manaEarned;
    Mana = Mathf.Clamp(Mana + manaEarned, 0, MaxMana);

    if (ManaAdded != null)
    {
      ManaAdded(manaEarned, giver);
    }

    // The session records mana only when it came from a giver.
    if (giver != null)
    {
      World.WorldSession.RecordManaAbsorbed(giver, manaEarned);
    }
  }

  // after the opponent squad releases we can stop simulating
  public bool SquadsLeftToSpend()
  {
    // Reading SquadsGiven builds the list if needed; this is true while any squad is not yet
    // Spent.
    return SquadsGiven.Any(s => s.State != Squad.SquadSpendState.Spent);
  }

  /// <summary>
  /// On success, records the spell, deducts its mana cost and raises ManaRemoved and then
  /// SpellCasted; on failure, nothing changes except a log entry.
  /// </summary>
  public bool SpendSpell(Spell spell)
  {
    bool success = CanSpendSpell(spell);

    if (success)
    {
      SpellsSpent.Add(spell);
      Mana -= spell.Template.mana;
      ManaSpent += spell.Template.mana;

      if (ManaRemoved != null)
      {
        ManaRemoved(spell.Template.mana);
      }

      if (SpellCasted != null)
      {
        SpellCasted(spell.Template);
      }

      return true;
    }
    else
    {
      World.WorldSession.RecordLog("FAILED spell: {0}, {1} mana.", spell.Template.id, Mana);

      return false;
    }
  }

  public bool CanSpendSpell(Spell spell)
  {
    return Mana >= spell.Template.mana;
  }

  /// <summary>
  /// Returns early when there is no steal config, or when the count and both mana bounds are zero.
  /// Count mode takes the first N spells; range mode takes every spell whose mana lies within the
  /// inclusive bounds. Each spell's level is the source spell level plus the offset, at least 1.
  /// Example: level 3 with offset -5 gives 1.
  /// </summary>
  public void TryStealSpell(AbilityTemplate ability, CastData castData)
  {
    var totalStolenSpell = (ability != null && ability.stealTowerSpell != null) ? ability.stealTowerSpell.numOfSpellsToSteal : 0u;
    if (ability == null || ability.stealTowerSpell == null ||
        ((totalStolenSpell <= 0) && (ability.stealTowerSpell.minManaCost == 0) && (ability.stealTowerSpell.maxManaCost == 0)))
    {
      return;
    }

    if (castData.Target.TitanJunction != null)
    {
      if (castData.Target.TitanJunction.Titan != null)
      {
        if (stolenSpells.Count == 0)
        {
          TitanTemplate titan = castData.Target.TitanJunction.Titan;
          // Level and rarity come from World.Setup, not from the target.
          int level = World.Setup.TitanLevel;
          Rarity titanRarity = World.Setup.TitanRarity;
          World.WorldSession.RecordLog("SS {0}:{1} x{2}", titan.id, level, ability.stealTowerSpell.numOfSpellsToSteal);

          var spellLevel = 1;
          if (castData.SourceSpell != null)
          {
            spellLevel = Mathf.Max(1, castData.SourceSpell.Level + ability.stealTowerSpell.spellLevelOffest);
          }

          Rarity titanRar = titanRarity != null ? titanRarity : titan.baseRarity;

          var spells = TitanUtils.GetSpells(titan, level, titanRar);
          spellStealMinMana = ability.stealTowerSpell.minManaCost;
          spellStealMaxMana = ability.stealTowerSpell.maxManaCost;
          if ((ability.stealTowerSpell.minManaCost == 0) && (ability.stealTowerSpell.maxManaCost == 0)) {
            // Example: stealing 2 from 5 spells takes the first 2; when there are fewer spells
            // than the count, all of them are taken.
            for (int i = 0; (i < totalStolenSpell) && (i < spells.Count); i++) {
              Spell stolenSpell = spells[i];
              stolenSpell.Level = spellLevel;
              stolenSpells.Add(stolenSpell);
            }
          } else {
            for (int i = 0; (i < spells.Count); i++) {
              Spell stolenSpell = spells[i];

              if (
                (stolenSpell.Template.mana >= spellStealMinMana) &&
                (stolenSpell.Template.mana <= spellStealMaxMana)
              ) {
                stolenSpell.Level = spellLevel;
                stolenSpells.Add(stolenSpell);
              }
            }
          }

          // yes this has nothing to do with titan but affects the Titan_SpellsSpent statistics
          if (TitanChanged != null)
          {
            TitanChanged();
          }
        }
      }
    }
  }
}
