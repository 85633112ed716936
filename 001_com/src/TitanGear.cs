/*
 * Keeps a player's titan gear items, loads them from and writes them back to the player transfer
 * object, and answers queries about which gear sits in which slot, which titans can take a piece,
 * and what boosts or modifiers equipped gear gives. Equip, unequip and sell requests are first
 * checked locally with the validator and then passed to the comms object. Local state only changes
 * for them when the matching CommandDo method runs, which spends or adds resources and raises
 * Changed. Adding rewards, spending gear on crafting and applying a titan's effects change the
 * gear directly, and many queries first call TidyUsedGear to prune the list. Static helpers
 * combine gear effect modifiers against nested ability trees and build translated descriptions and
 * tooltips.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System.Text;

public class TitanGear : PlayerComponent
{
    /// <summary>
    /// Flag key read by IsFeatureFlagEnabled through FeatureFlags.CheckFlag.
    /// </summary>
    public const string TITAN_GEAR_FEATURE_FLAG = "titanGearEnabled";

    /// <summary>
    /// Set only by Debug_SetGameConfigForValidator; while non-null, GetGameConfig reads titans from
    /// this handle instead of Config.Shared.
    /// </summary>
    private GameConfigHandle gcHandleOverride;

    #region Events

    /// <summary>
    /// Raised with no arguments by PopulateFromTO, AddNewGear, SpendGearOnCrafting and the three
    /// CommandDo methods; TidyUsedGear and ApplyEffectsOfTitan alter gear without raising it.
    /// </summary>
    public event Action Changed;

    #endregion

    #region PlayerComponent interaction

    /// <summary>
    /// Replaces the whole list: it is cleared first, so a null TO or a missing titanGear block
    /// leaves the player with no gear, and Changed still fires in that case.
    /// </summary>
    public override void PopulateFromTO(PlayerTO to)
    {
        gears.Clear();

        if (to != null && to.profileExtra.titanGear != null)
        {
            foreach (TitanGearTO gearTO in to.profileExtra.titanGear.gears)
            {
                gears.Add(gearTO);
            }
        }

        FireChangedEvent();
    }

    /// <summary>
    /// Writes only when there is at least one gear entry, so with an empty list any titanGear block
    /// already on the TO is left as it was rather than cleared; the array stored is a new one built
    /// by ToArray.
    /// </summary>
    public override void PopulateToTO(PlayerTO to)
    {
        if (to.profileExtra != null && gears != null && gears.Count > 0)
        {
            if (to.profileExtra.titanGear == null)
            {
                to.profileExtra.titanGear = new TitanGearInformationTO();
            }

            to.profileExtra.titanGear.gears = gears.ToArray();
        }
    }

    /// <summary>
    /// The null check skips the call when nothing has subscribed.
    /// </summary>
    private void FireChangedEvent()
    {
        if (Changed != null)
        {
            Changed();
        }
    }

    #endregion

    #region Gear getting and releasing

    /// <summary>
    /// Add a new piece of gear (most likely from a pack opening)
    /// </summary>
    public bool AddNewGear(TitanGearReward reward)
    {
        // Rejects a null reward and a reward without gear, logging and returning false.
        if (reward == null)
        {
            Logger.ErrorCh("reward", "Trying to add a TitanGearReward that is null.");
            return false;
        }

        if (reward != null && reward.gear == null)
        {
            Logger.ErrorCh("reward", "Trying to add a TitanGearReward that the gear inside is null.");
            return false;
        }

        // Each unit of quantity becomes its own TO from validator.CreateGearTO, so quantity 3 adds
        // three separate entries for one template; a quantity of 0 or less adds nothing, yet
        // Changed still fires and the method returns true.
        for (int i = 0; i < reward.quantity; i++)
        {
            TitanGearTO gearTO = validator.CreateGearTO(reward.gear);
            gears.Add(gearTO);
        }

        FireChangedEvent();
        return true;
    }

    #endregion

    #region Gear usage

    /// <summary>
    /// Equips a specific piece of gear to a titan.
    /// </summary>
    public bool EquipGearToTitan(TitanGearTO gear, string titanId, int slotIndex)
    {
        // Usually equipping happens after before a level start, so this is a good time to tidy up some used gear
        TidyUsedGear();

        // TidyUsedGear runs before these checks, so even a call that is rejected prunes the list;
        // the checks go gear, then its template, then the titan's rarity, then the validator.
        if (gear == null)
        {
            Logger.ErrorCh("resource", "Cannot get gear when equipping gear to a titan.");
            return false;
        }

        if (gear.GearTemplate() == null)
        {
            Logger.ErrorCh("resource", "Cannot get gear inside GearTO when equipping gear to a titan.");
            return false;
        }

        Rarity rarity = GetTitanRarity(titanId);
        if (rarity == null)
        {
            Logger.ErrorCh("resource", "Cannot get titan rarity when equipping gear to a titan.");
            return false;
        }

        // The gear currently in the target slot (null when empty) is handed to the validator so it
        // can judge the slot's occupant together with template, titan, rarity and profile.
        TitanGearValidator.EquipGearValid canEquipGear = validator.CanEquipGear(gear.GearTemplate(), titanId, rarity, slotIndex, GetGearInSlot(titanId, slotIndex), Profile);

        if (canEquipGear != TitanGearValidator.EquipGearValid.VALID)
        {
            Logger.ErrorCh("resource", "Cannot equip this piece of gear - reason: " + canEquipGear);
            return false;
        }

        // A true result only means the request went to the comms object; the gear's equipped
        // record is set later by CommandDoEquip.
        gearComms.SendEquip(Profile, gear, titanId, slotIndex);
        return true;
    }

    /// <summary>
    /// Unequips a specific gear from a titan.
    /// </summary>
    public bool RemoveGearFromTitan(string titanId, string gearId, int slotIndex)
    {
        // Usually equipping happens after before a level start, so this is a good time to tidy up some used gear
        TidyUsedGear();

        // Both ids are required; a null titanId or gearId logs with all three arguments and
        // returns false.
        if (titanId == null)
        {
            Logger.ErrorCh("resource", "No titanId given to remove titan gear", titanId, gearId, slotIndex);
            return false;
        }

        if (gearId == null)
        {
            Logger.ErrorCh("resource", "No gearId given to remove titan gear", titanId, gearId, slotIndex);
            return false;
        }

        TitanGearTO toRemoveTO = null;

        // The titan and slot must match before the gear id is compared; an equipped entry in that
        // slot with a different id only logs and the scan continues, so nothing is chosen unless a
        // later entry matches all three.
        foreach (TitanGearTO gearTO in gears)
        {
            if (gearTO.GearTemplate() != null && validator.IsGearEquipped(gearTO))
            {
                if (gearTO.equipped.equippedTitanId == titanId && gearTO.equipped.equippedInSlotIndex == slotIndex)
                {
                    if (gearTO.GearTemplate().id == gearId)
                    {
                        toRemoveTO = gearTO;
                        break;
                    }
                    else
                    {
                        Logger.ErrorCh("config", "We have found the gear to remove but it's the wrong gear id. Aborting.", titanId, gearId, slotIndex);
                    }
                }
            }
        }

        if (toRemoveTO != null)
        {
            // The found gear is still refused if the validator reports the unequip cost cannot be
            // met.
            if (validator.CanUnEquipGear(toRemoveTO.GearTemplate(), Profile) == TitanGearValidator.UnEquipGearValid.VALID)
            {
                gearComms.SendUnEquip(Profile, toRemoveTO, titanId, slotIndex);
                return true;
            }
            else
            {
                Logger.ErrorCh("config", "Can't unequip gear! Possibly can't afford title the unequip cost. Aborting.", titanId, gearId, slotIndex);
            }
        }

        // Reached both when no gear matched and when the unequip check failed, so the failed-check
        // path logs twice before returning false.
        Logger.ErrorCh("config", "No titan gear found to remove. Aborting.", titanId, gearId, slotIndex);
        return false;
    }

    /// <summary>
    /// Removes gear that is "used and gone"
    /// Mostly from leveled used bonuses after competitions, bad leaves in the db etc
    /// </summary>
    public void TidyUsedGear()
    {
        // Prunes in place: an entry is dropped when it is null, has no template, has an equipped
        // record whose titan id is null or empty, or has no uses left according to the validator.
        // Unequipped gear (equipped == null) passes the third test.
        gears.RemoveAll(
            gear =>
            {
                if (gear == null)
                {
                    return true;
                }

                if (gear.GearTemplate() == null)
                {
                    return true;
                }

                if (gear.equipped != null &&
                    (String.IsNullOrEmpty(gear.equipped.equippedTitanId)))
                {
                    return true;
                }

                if (!validator.MoreUsesLeft(gear))
                {
                    return true;
                }

                return false;
            });
    }

    #endregion

    #region Internal helpers

    public IList<TitanGearTO> GetAllGear()
    {
        // A read-only wrapper over the live list, so later additions and removals show through
        // while callers cannot change the list through it.
        return gears.AsReadOnly();
    }

    public IList<TitanGearTO> GetAllGearSortedByNameThenRarity()
    {
        // Sorts a copy so the stored order of gears is left as it was.
        List<TitanGearTO> gearList = new List<TitanGearTO>(gears.Count);
        gearList.AddRange(gears);
        gearList.Sort(this.GearNameThenRaritySorter);

        return gearList.AsReadOnly();
    }

    /// <summary>
    /// Orders by translated name ascending, then by rarity order descending; two items with the
    /// same translated name and rarity orders 1 and 3 come out with the order-3 item first.
    /// </summary>
    private int GearNameThenRaritySorter(TitanGearTO a, TitanGearTO b)
    {
        TitanGearTemplate gearA = a.GearTemplate();
        TitanGearTemplate gearB = b.GearTemplate();

        // An entry lacking a template or rarity compares equal to anything.
        if (gearA == null || gearB == null || gearA.rarity == null || gearB.rarity == null)
        {
            // consider them the same...
            return 0;
        }

        string nameA = Lang.TranWithoutDebug(gearA.name);
        string nameB = Lang.TranWithoutDebug(gearB.name);

        // string.CompareTo uses the current culture, so the name order depends on locale as well
        // as on the translations.
        int cmp = nameA.CompareTo(nameB);

        if (cmp == 0)
        {
            return gearB.rarity.order.CompareTo(gearA.rarity.order);
        }
        else
        {
            return cmp;
        }
    }

    /// <summary>
    /// Matches the stored titanGearId against the template id instead of resolving GearTemplate(),
    /// and counts gear whether equipped or not.
    /// </summary>
    public bool HasGear(TitanGearTemplate gearToTest)
    {
        if (gearToTest == null)
        {
            return false;
        }

        string gearId = gearToTest.id;
        foreach (TitanGearTO gearTO in gears)
        {
            if (gearTO != null && (gearTO.titanGearId == gearId))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns true at the first entry the validator reports as equipped, false for an empty list.
    /// </summary>
    public bool HasGearAnyEquippedGear()
    {
        foreach (TitanGearTO gearTO in gears)
        {
            if (validator.IsGearEquipped(gearTO))
            {
                return true;
            }
        }

        return false;
    }

    public List<TitanGearTO> GetGearThatCanBeEquippedToTitan(string titanId, bool allowCannotAfford = false)
    {
        // Tidies first, so dead gear never appears in the result.
        TidyUsedGear();

        List<TitanGearTO> gearThatCanBeUsed = new List<TitanGearTO>();

        Rarity rarity = GetTitanRarity(titanId);

        // An unknown titan rarity gives an empty list rather than null.
        if (rarity == null)
        {
            Logger.ErrorCh("resource", "Cannot get titan rarity when getting gear that can be equipped on a titan.");
            return gearThatCanBeUsed;
        }

        foreach (TitanGearTO gearTO in gears)
        {
            // Gear already on any titan is skipped, so only free pieces are offered.
            if (validator.IsGearEquipped(gearTO))
            {
                continue;
            }

            // This overload takes no slot, unlike the one used by EquipGearToTitan, so slot
            // occupancy plays no part here.
            TitanGearValidator.EquipGearValid canEquipGear = validator.CanEquipGear(gearTO.GearTemplate(), titanId, rarity, Profile);

            // With allowCannotAfford, gear refused only for its equip cost is included too; the
            // result is sorted by translated name, then rarity.
            if (canEquipGear == TitanGearValidator.EquipGearValid.VALID ||
                (allowCannotAfford && canEquipGear == TitanGearValidator.EquipGearValid.INVALID_CANNOT_AFFORD_TO_EQUIP))
            {
                gearThatCanBeUsed.Add(gearTO);
            }
        }

        gearThatCanBeUsed.Sort(this.GearNameThenRaritySorter);

        return gearThatCanBeUsed;
    }

    public List<TitanGearTO> GetGearEquippedToTitan(string titanId)
    {
        // Does not tidy; null entries and entries without a template are filtered before equipped
        // is read, and the result keeps list order.
        List<TitanGearTO> gearThatCanBeUsed = new List<TitanGearTO>();

        foreach (TitanGearTO gearTO in gears)
        {
            if (gearTO != null && gearTO.GearTemplate() != null && validator.IsGearEquipped(gearTO) && gearTO.equipped.equippedTitanId == titanId)
            {
                gearThatCanBeUsed.Add(gearTO);
            }
        }

        return gearThatCanBeUsed;
    }

    public List<TitanTemplate> GetTitansGearCanBeEquippedTo(TitanGearTemplate gear)
    {
        // Starts from every titan that may use gear and keeps those whose check is VALID, cannot
        // afford, or rarity refusal, so titans rejected only for rarity are listed; free slots are
        // not checked here.
        return FilterCanBeEquippedTitan(GetTitansThatCanUseGear(), gear, new List<TitanGearValidator.EquipGearValid>()
        {
            TitanGearValidator.EquipGearValid.VALID, 
            TitanGearValidator.EquipGearValid.INVALID_CANNOT_AFFORD_TO_EQUIP, 
            TitanGearValidator.EquipGearValid.INVALID_RARITY
        });
    }

    public IEnumerable<TitanTemplate> GetTitansThatCanUseGear()
    {
        // Lazy: the config (override or shared) and the validator are consulted again each time
        // the sequence is enumerated.
        foreach (TitanTemplate titan in GetGameConfig().titans)
        {
            if (validator.TitanCanUseGear(titan, Profile))
            {
                yield return titan;
            }
        }
    }

    public List<TitanTemplate> GetTitansGearCanBeEquippedToHaveSlotsLeft(TitanGearTemplate gear)
    {
        // A null gear template gives an empty list.
        List<TitanTemplate> titansWithSlots = new List<TitanTemplate>();

        if (gear == null)
        {
            return titansWithSlots;
        }

        // Unlike GetTitansThatCanUseGear, this starts from the profile's available titans and
        // keeps only those with a free slot before filtering.
        foreach (TitanTemplate titan in Profile.Titans.FindTitansAvailable())
        {
            int slotIndex = GetFirstFreeSlotIndex(titan.id);
            if (slotIndex != -1)
            {
                titansWithSlots.Add(titan);
            }
        }

        // Here a rarity refusal excludes the titan; only VALID and cannot-afford results pass.
        return FilterCanBeEquippedTitan(titansWithSlots, gear, new List<TitanGearValidator.EquipGearValid>()
        {
            TitanGearValidator.EquipGearValid.VALID, 
            TitanGearValidator.EquipGearValid.INVALID_CANNOT_AFFORD_TO_EQUIP
        });
    }

    private List<TitanTemplate> FilterCanBeEquippedTitan(IEnumerable<TitanTemplate> titans, TitanGearTemplate gear, List<TitanGearValidator.EquipGearValid> validList)
    {
        List<TitanTemplate> validTitans = new List<TitanTemplate>();

        // A null gear yields an empty list.
        if (gear == null)
        {
            return validTitans;
        }

        foreach (TitanTemplate titan in titans)
        {
            // Titans whose rarity cannot be found are dropped without a log.
            Rarity titanRarity = GetTitanRarity(titan.id);
            if (titanRarity != null)
            {
                TitanGearValidator.EquipGearValid validResult = validator.CanEquipGear(gear, titan.id, titanRarity, Profile);

                // validList is matched by value, so the caller's list decides which refusal
                // reasons still count as usable.
                if (validList.Contains(validResult))
                {
                    validTitans.Add(titan);
                }
            }
        }

        return validTitans;
    }

    public Dictionary<string, string> GetInvalidReasonStringsCannotBeEquipped(TitanGearTemplate gear)
    {
        // Maps titan id to a translated lock reason; only titans that may use gear are examined,
        // and titans that pass or fail for other reasons get no entry.
        Dictionary<string, string> result = new Dictionary<string, string>();

        if (gear == null)
        {
            return result;
        }

        foreach (TitanTemplate titan in GetTitansThatCanUseGear())
        {
            int slotIndex = GetFirstFreeSlotIndex(titan.id);
            // A full titan is reported as having no free slots even if its rarity would also fail,
            // because the rarity check is only made when a slot is free.
            if (slotIndex == -1)
            {
                result[titan.id] = Lang.Tran("titan-gear-browser-locked-titan", "No free slots");
            }
            else
            {
                Rarity titanRarity = GetTitanRarity(titan.id);
                if (titanRarity != null)
                {
                    TitanGearValidator.EquipGearValid validResult = validator.CanEquipGear(gear, titan.id, titanRarity, Profile);

                    if (validResult == TitanGearValidator.EquipGearValid.INVALID_RARITY)
                    {
                        result[titan.id] = Lang.Tran("titan-gear-browser-locked-invalid-rarity", "Too low rarity");
                    }
                }
            }
        }

        return result;
    }

    public List<BaseBoost> GetEffectsOfTitan(string titanId)
    {
        // Read-only: collects boostWhenEquipped from each piece on the titan that the validator
        // still reports as valid; no uses are consumed.
        List<BaseBoost> boosts = new List<BaseBoost>();
        List<TitanGearTO> usedGear = GetGearEquippedToTitan(titanId);

        foreach (TitanGearTO gearTO in usedGear)
        {
            if (validator.EquippedGearIsStillValid(gearTO) == TitanGearValidator.EquippedGearValid.VALID &&
                gearTO.GearTemplate().boostWhenEquipped != null)
            {
                boosts.Add(gearTO.GearTemplate().boostWhenEquipped);
            }
        }

        return boosts;
    }

    public List<BaseBoost> ApplyEffectsOfTitan(string titanId)
    {
        // Boosts are gathered before uses are consumed, so a piece on its last use still
        // contributes: with usesLeft 1 its boost is returned, usesLeft becomes 0, and the tidy at
        // the end removes it if the validator then reports no uses left.
        List<BaseBoost> boosts = GetEffectsOfTitan(titanId);
        List<TitanGearTO> usedGear = GetGearEquippedToTitan(titanId);

        foreach (TitanGearTO gearTO in usedGear)
        {
            if (validator.IsGearEquipped(gearTO))
            {
                if (validator.MoreUsesLeft(gearTO))
                {
                    // GearTemplate() is non-null here because GetGearEquippedToTitan already
                    // dropped entries without one; unlimited gear keeps its count.
                    if (!gearTO.GearTemplate().allowedUnlimitedUses)
                    {
                        gearTO.usesLeft--;
                    }
                }
                else
                {
                    Logger.ErrorCh("resource", "Applying the effects of gear but there's no more uses on the gear.");      
                }
            }
            else
            {
                Logger.ErrorCh("resource", "Applying the effects of gear but the gear isn't equipped.");
            }
        }

        // Changed is not raised, although uses were spent and entries may have been removed.
        TidyUsedGear();

        return boosts;
    }

    public TitanGearTO GetGearInSlot(string titanId, int gearSlotIndex)
    {
        // An unknown titan logs and returns null, the same value as an empty slot.
        TitanTemplate titanTemplate = GetGameConfig().GetTitanById(titanId);
        if (titanTemplate == null)
        {
            Logger.ErrorCh("config", "Couldn't find titan with id: " + titanId);
            return null;
        }

        List<TitanGearTO> usedGear = GetGearEquippedToTitan(titanId);
        foreach (TitanGearTO gearTO in usedGear)
        {
            // If two entries claim the same slot, the first in list order is returned.
            if (gearTO.equipped.equippedInSlotIndex == gearSlotIndex)
            {
                return gearTO;
            }
        }

        return null;
    }

    /// <summary>
    /// Checks slots 0 to numberOfGearSlots-1 in order; with three slots where 0 and 2 are filled it
    /// returns 1, and it returns -1 for an unknown titan or when every slot is filled. Each step
    /// rescans the whole list through GetGearInSlot.
    /// </summary>
    public int GetFirstFreeSlotIndex(string titanId)
    {
        TitanTemplate titanTemplate = GetGameConfig().GetTitanById(titanId);
        if (titanTemplate == null)
        {
            Logger.ErrorCh("config", "Tried to get the first free slot index but couldn't find titan: " + titanId);
            return -1;
        }

        for (int i = 0; i < titanTemplate.numberOfGearSlots; i++)
        {
            if (GetGearInSlot(titanId, i) == null)
            {
                return i;
            }
        }

        return -1;
    }

    public int GetSlotGearIsIn(TitanGearTO gear)
    {
        // Not-equipped gear reports -1, matching the no-slot value of GetFirstFreeSlotIndex.
        if (IsGearEquipped(gear))
        {
            return gear.equipped.equippedInSlotIndex;
        }
        return -1;
    }

    public bool IsGearEquipped(TitanGearTO gear)
    {
        return validator.IsGearEquipped(gear);
    }

    public string GetTitanGearIsEquipped(TitanGearTO gear)
    {
        // Null for null gear or gear the validator reports as unequipped.
        if (gear == null)
        {
            return null;
        }

        if (IsGearEquipped(gear))
        {
            return gear.equipped.equippedTitanId;
        }

        return null;
    }

    public bool CanAffordEquip(TitanGearTemplate gear, string titanId)
    {
        // Null template or titan id gives false.
        if (gear == null || titanId == null)
        {
            return false;
        }

        Rarity rarity = GetTitanRarity(titanId);
        if (rarity != null)
        {
            // True only for a fully VALID result, so a rarity refusal or any other refusal also
            // counts as not affordable.
            return validator.CanEquipGear(gear, titanId, rarity, Profile) == TitanGearValidator.EquipGearValid.VALID;
        }

        return false;
    }

    public bool CanAffordUnEquip(TitanGearTemplate template)
    {
        // The template goes straight to the validator, so null handling is left to it.
        return validator.CanUnEquipGear(template, Profile) == TitanGearValidator.UnEquipGearValid.VALID;
    }

    public bool SellGear(TitanGearTO gear)
    {
        // Checks run in this order: null, equipped, then membership, so equipped gear is refused
        // before the list is searched.
        if (gear == null)
        {
            Logger.ErrorCh("config", "Trying to sell null gear.");
            return false;
        }

        if (validator.IsGearEquipped(gear))
        {
            Logger.ErrorCh("config", "Trying to sell gear but it is equipped already.", gear);
            return false;
        }

        // Contains uses Equals, so membership is by whatever equality TitanGearTO defines.
        if (!gears.Contains(gear))
        {
            Logger.ErrorCh("config", "Trying to sell gear that isn't in the list.", gear);
            return false;
        }

        // The list is unchanged until CommandDoSell runs for this gear.
        gearComms.SendSell(Profile, gear);
        return true;
    }

    public int GetGearCountForCrafting(TitanGearTemplate gear)
    {
        if (gear == null)
        {
            Logger.ErrorCh("resource", "Tried to get the gear count for crafting but passed a null gear template. Returning 0.");
            return 0;
        }

        // Tidies before counting, so dead pieces never count toward crafting.
        TidyUsedGear();

        int count = 0;
        foreach (TitanGearTO gearTO in gears)
        {
            // Counts entries with the same template id that the validator allows for crafting.
            if (gearTO != null && gearTO.GearTemplate() != null
                && gearTO.GearTemplate().id == gear.id && validator.CanBeUsedForCrafting(gearTO))
            {
                count++;
            }
        }

        return count;
    }

    public bool SpendGearOnCrafting(TitanGearTemplate gearToSpend, int amount)
    {
        if (gearToSpend == null)
        {
            Logger.ErrorCh("resource", "Tried to spend a null gear template in crafting. Aborting.");
            return false;
        }

        // A negative amount fails; zero succeeds at once without touching the list or raising
        // Changed.
        if (amount < 0)
        {
            Logger.ErrorCh("resource", "Tried to spend a negative amount of gear in crafting. Not doing anything.", amount);
            return false;
        }

        if (amount == 0)
        {
            return true;
        }

        TidyUsedGear();

        // GetGearCountForCrafting tidies again; the count is checked once here and again against
        // the candidate list below.
        int count = GetGearCountForCrafting(gearToSpend);
        if (count < amount)
        {
            Logger.ErrorCh("resource", "Tried to spend more gear than the profile has. Aborting.", count, amount);
            return false;
        }

        // Kept to verify afterwards that exactly amount entries were removed.
        int before = gears.Count;

        // probably not the most efficient use of things, 
        // but it will make spending an amount of gear use 
        // gear that's already had levels used for bonus

        List<TitanGearTO> validGearToRemove = new List<TitanGearTO>();
        foreach (TitanGearTO gearTO in gears)
        {
            if (gearTO == null || gearTO.GearTemplate() == null)
            {
                continue;
            }

            if (gearTO.GearTemplate().id == gearToSpend.id && validator.CanBeUsedForCrafting(gearTO))
            {
                validGearToRemove.Add(gearTO);
            }
        }

        // sort valid list from lowest to highest in terms of usesleft

        validGearToRemove.Sort((gearA, gearB) =>
        {
            return gearA.usesLeft.CompareTo(gearB.usesLeft);
        });

        if (validGearToRemove.Count < amount)
        {
            Logger.ErrorCh("resource", "Tried to spend " + amount + " gear in crafting but ran out of valid items.");
            return false;
        }

        for (int i = 0; i < amount; i++)
        {
            if (validGearToRemove[i] != null)
            {
                // List.Remove drops the first entry equal to the candidate.
                gears.Remove(validGearToRemove[i]);
            }
            else
            {
                Logger.ErrorCh("resource", "Tried to remove a null gear during crafting - continuing on.");
            }
        }

        // Changed fires before the count check, so listeners see the change even when the method
        // then returns false.
        FireChangedEvent();

        // For example, 10 entries before and an amount of 3 must leave exactly 7.
        if ((before - amount) != gears.Count)
        {
            Logger.ErrorCh("resource", "Tried to spend " + amount + " gear in crafting but only spent " + (before - gears.Count));
            return false;
        }

        return true;
    }

    #endregion

    #region Feature Flag Helpers

    public static bool IsFeatureFlagEnabled()
    {
        // Static, so it can be checked without a player component.
        return FeatureFlags.CheckFlag(TITAN_GEAR_FEATURE_FLAG);
    }

    public static bool MeetsButtonShowRequirement()
    {
        // Evaluates the requirement from the global config that decides whether the gear button
        // shows.
        return Requirements.Eval(Config.Globals.showTitanGearButtonRequirement);
    }

    public static bool ComplicatedSpellFixEnabled()
    {
        // Read from Config.Shared even when a test override is set; it gates the extra effect
        // searches in CalculateTickingEffectDamagePercentModifier.
        return Config.Shared.globals.gearComplicatedSpellFixCodeEnabled;
    }

    #endregion

    #region Validation Helpers

    private Rarity GetTitanRarity(string titanId)
    {
        // Null when the profile has no rarity for the titan; every caller treats null as a
        // failure.
        return Profile.Titans.GetTitanRarity(titanId);
    }

    #endregion

    #region Command Interaction

    public void CommandDoEquip(TitanGearTO gear, string titanId, int slotIndex)
    {
        // Applies an equip that has been accepted: invalid arguments return silently, and apart
        // from these checks no validation is done before costToEquip is spent and the record
        // replaced.
        if (gear == null || String.IsNullOrEmpty(titanId) || slotIndex < 0)
        {
            return;
        }

        TitanGearTemplate template = gear.GearTemplate();

        if (template != null && template.costToEquip != null)
        {
            Profile.Resources.Spend(template.costToEquip);
        }

        // A fresh record replaces any earlier one, so equipping gear already on another titan
        // moves it.
        gear.equipped = new TitanGearEquippedTO()
        {
            equippedTitanId = titanId,
            equippedInSlotIndex = slotIndex
        };

        FireChangedEvent();
    }

    public void CommandDoUnEquip(TitanGearTO gear, string titanId, int slotIndex)
    {
        // titanId and slotIndex are only checked for validity, not compared with the gear's
        // current record.
        if (gear == null || String.IsNullOrEmpty(titanId) || slotIndex < 0)
        {
            return;
        }

        TitanGearTemplate template = gear.GearTemplate();

        if (template != null && template.costToUnEquip != null)
        {
            Profile.Resources.Spend(template.costToUnEquip);
        }

        // With equipped null the gear counts as free, and TidyUsedGear keeps it.
        gear.equipped = null;

        FireChangedEvent();
    }

    public void CommandDoSell(TitanGearTO gear)
    {
        if (gear == null)
        {
            return;
        }

        TitanGearTemplate template = gear.GearTemplate();

        // sellPrice is added before the entry is removed; a gear without a template is removed
        // without payment.
        if (template != null && template.sellPrice != null)
        {
            Profile.Resources.Add(template.sellPrice);
        }

        gears.Remove(gear);

        FireChangedEvent();
    }

    #endregion

    #region Static calculation helpers

    public static float? CalculateWalkSpeedPercentModifier(List<TitanGearTemplate> gearUsed, AbilityTemplate[] abilities)
    {
        // The three wrappers differ only in the modifier type they pass.
        return CalculateAbilityModifer(gearUsed, abilities, TitanGearEffectModifierType.AbilityWalkSpeed);
    }

    public static float? CalculateCastSpeedPercentModifier(List<TitanGearTemplate> gearUsed, AbilityTemplate[] abilities)
    {
        return CalculateAbilityModifer(gearUsed, abilities, TitanGearEffectModifierType.AbilityCastSpeed);
    }

    public static float? CalculateAbilityDamagePercentModifer(List<TitanGearTemplate> gearUsed, AbilityTemplate[] abilities)
    {
        return CalculateAbilityModifer(gearUsed, abilities, TitanGearEffectModifierType.AbilityDamage);
    }

    private static float? CalculateAbilityModifer(List<TitanGearTemplate> gearUsed, AbilityTemplate[] abilities, TitanGearEffectModifierType modifierType)
    {
        // Null inputs give null.
        if (gearUsed == null || abilities == null)
        {
            return null;
        }

        float? value = null;

        // Null also when no modifier matches. Otherwise values combine through AddPercentage:
        // modifiers 1.2 and 1.1 give 1.2, then 1.2 + 0.1 = 1.3, and a third of 0.9 brings it back
        // to 1.2.
        foreach (TitanGearEffectModifierTemplate mod in FindEffectModifiers(gearUsed, abilities, modifierType))
        {
            value = AddPercentage(value, mod.percentage);
        }

        return value;
    }

    public static Dictionary<string, float> CalculateDamageProductionPercentModifier(List<TitanGearTemplate> gearUsed, AbilityTemplate[] abilities)
    {
        // Null only for null inputs; when nothing matches the result is an empty dictionary.
        if (gearUsed == null || abilities == null)
        {
            return null;
        }

        Dictionary<string, float> modifiers = new Dictionary<string, float>();

        foreach (TitanGearEffectModifierTemplate mod in FindEffectModifiers(gearUsed, abilities, TitanGearEffectModifierType.EffectDamageProductionModifier))
        {
            if (mod.effectToModify != null)
            {
                // Each occurrence of a matching effect in the abilities adds the modifier again,
                // so an effect listed twice gets it combined twice under one key.
                foreach (EffectTemplate effect in FindAbilityEffects(abilities))
                {
                    if (mod.effectToModify.id == effect.id)
                    {
                        AddPercentToDictionary(ref modifiers, effect.id, mod.percentage);
                    }
                }
            }
        }

        return modifiers;
    }

    public static Dictionary<string, float> CalculateTickingEffectDamagePercentModifier(List<TitanGearTemplate> gearUsed, AbilityTemplate[] abilities)
    {
        // Null only for null inputs; otherwise the result is keyed by effect id.
        if (gearUsed == null || abilities == null)
        {
            return null;
        }

        Dictionary<string, float> modifiers = new Dictionary<string, float>();

        foreach (TitanGearEffectModifierTemplate mod in FindEffectModifiers(gearUsed, abilities, TitanGearEffectModifierType.EffectTickingEffectDamage))
        {
            if (mod.effectToModify != null)
            {
                foreach (EffectTemplate effect in FindAbilityEffects(abilities))
                {
                    if (mod.effectToModify.id == effect.id)
                    {
                        AddPercentToDictionary(ref modifiers, effect.id, mod.percentage);
                    }
                }

                // With the flag on, the same modifier is also matched against troop passive
                // effects and against area effects from troops or ability effects, and each hit
                // combines into the dictionary again.
                if (ComplicatedSpellFixEnabled())
                {
                    // passive effects are created by troops in props/troops etc
                    foreach (EffectTemplate passiveEffect in FindPassiveEffectsFromSpawnedTroops(abilities))
                    {
                        if (mod.effectToModify.id == passiveEffect.id)
                        {
                            AddPercentToDictionary(ref modifiers, passiveEffect.id, mod.percentage);
                        }
                    }

                    // area effects can come from spawned troops... so search for them too
                    foreach (EffectTemplate areaEffect in FindAreaEffectsFromSpawnedTroops(abilities))
                    {
                        if (mod.effectToModify.id == areaEffect.id)
                        {
                            AddPercentToDictionary(ref modifiers, areaEffect.id, mod.percentage);
                        }
                    }

                    // ... or from the effects here.
                    foreach (EffectTemplate areaEffect in FindAreaEffectsFromEffects(abilities))
                    {
                        if (mod.effectToModify.id == areaEffect.id)
                        {
                            AddPercentToDictionary(ref modifiers, areaEffect.id, mod.percentage);
                        }
                    }
                }
            }
        }

        return modifiers;
    }

    private static void AddPercentToDictionary(ref Dictionary<string, float> dict, string effectId, float percentage)
    {
        // dupe effects will be merged.
        float dupePercentage = percentage;
        // TryGetValue overwrites this value, so the 1f only applies when the key is missing.
        float existingPercentage = 1f;
        // The first percentage for an id is stored as-is; later ones combine through
        // AddPercentage, e.g. existing 1.2 with a new 0.8 gives 1.2 + (0.8 - 1) = 1.0.
        if (dict.TryGetValue(effectId, out existingPercentage))
        {
            // have to combine them now
            float? valueToUse = AddPercentage(existingPercentage, dupePercentage);
            if (valueToUse != null)
            {
                dupePercentage = (float)valueToUse;
            }
        }

        dict[effectId] = dupePercentage;
    }

    // Technically, there shouldn't be a ton of nested effects - this is really just a failsafe in case we miss something
    // or someone just rolmps on us in the future...
    public static IEnumerable<EffectTemplate> FindAbilityEffects(AbilityTemplate[] abilities)
    {
        // Yields every entry of each ability's top-level effects array in order; nested abilities
        // are not walked here.
        foreach (AbilityTemplate ability in abilities)
        {
            if (ability.effects != null)
            {
                foreach (EffectTemplate effect in ability.effects)
                {
                    yield return effect;
                }
            }
        }
    }

    // Passive effects are CREATED by troops. they dont really exist in memory in a physical sense.
    public static IEnumerable<EffectTemplate> FindPassiveEffectsFromSpawnedTroops(AbilityTemplate[] abilities)
    {
        // Skips null abilities, empty spawn lists and null passive effects; the effects come from
        // the troop templates an ability spawns.
        foreach (AbilityTemplate ability in abilities)
        {
            if (ability != null && ability.spawnTroops != null && ability.spawnTroops.Length > 0)
            {
                foreach (TroopTemplate troopTemplate in ability.spawnTroops)
                {
                    if (troopTemplate.passiveEffects != null && troopTemplate.passiveEffects.Length > 0)
                    {
                        foreach (EffectTemplate passiveEffect in troopTemplate.passiveEffects)
                        {
                            if (passiveEffect != null)
                            {
                                yield return passiveEffect;
                            }
                        }
                    }
                }
            }
        }
    }

    // We must also be able to cover this scenario - but once again, hopefully its a bit more unlikely
    public static IEnumerable<EffectTemplate> FindAreaEffectsFromSpawnedTroops(AbilityTemplate[] abilities)
    {
        // Looks one level into each troop passive's area effect.
        foreach (EffectTemplate passive in FindPassiveEffectsFromSpawnedTroops(abilities))
        {
            if (passive.areaEffect != null)
            {
                foreach (EffectTemplate areaEffect in passive.areaEffect.effect)
                {
                    if (areaEffect != null)
                    {
                        yield return areaEffect;
                    }
                }
            }
        }
    }

    // We dont even know if it is a truly valid case, but I'd put a little money on saying that a titan ability will contain a 
    // passive - which will have the area effect params to spawn a troop, to have an area effect 
    // (basically, it is the above scenario but without the troops).
    public static IEnumerable<EffectTemplate> FindAreaEffectsFromEffects(AbilityTemplate[] abilities)
    {
        // Looks one level into each top-level ability effect's area effect.
        foreach (EffectTemplate effect in FindAbilityEffects(abilities))
        {
            if (effect.areaEffect != null)
            {
                foreach (EffectTemplate areaEffect in effect.areaEffect.effect)
                {
                    if (areaEffect != null)
                    {
                        yield return areaEffect;
                    }
                }
            }
        }
    }

    public static IEnumerable<TitanGearEffectModifierTemplate> FindEffectModifiers(List<TitanGearTemplate> gearUsed, AbilityTemplate[] abilities, TitanGearEffectModifierType modifierType)
    {
        // Lazy: yields modifiers of the requested type whose target ability is found anywhere in
        // the ability tree by GetMatchedAbility; null gear or gear without modifiers is skipped.
        foreach (TitanGearTemplate gear in gearUsed)
        {
            if (gear == null || gear.effectModifiers == null)
            {
                continue;
            }

            foreach (TitanGearEffectModifierTemplate mod in gear.effectModifiers)
            {
                if (mod.modifierType != modifierType)
                {
                    continue;
                }

                AbilityTemplate matchedAbility = GetMatchedAbility(abilities, mod.abilityToModify);
                if (matchedAbility == null)
                {
                    continue;
                }

                yield return mod;
            }
        }
    }

    public static AbilityTemplate GetMatchedAbility(AbilityTemplate[] abilities, AbilityTemplate abilityToMod, AbilityTemplate parentAbility = null)
    {
        // A modifier with no target ability never matches.
        if (abilityToMod == null)
        {
            return null;
        }

        // Depth-first by id: the ability itself is tested, then the abilities nested under each
        // effect's on-destroy, ticking, damage-production and damage-receiving parts are searched
        // recursively, and the first match wins.
        foreach (AbilityTemplate ability in abilities)
        {
            // Only the immediate parent passed in is skipped when it reappears in a nested list;
            // further ancestors are not tracked.
            if (ability == parentAbility)
            {
                continue;
            }

            if (ability.id == abilityToMod.id)
            {
                return ability;
            }

            foreach (EffectTemplate effect in ability.effects)
            {
                if (effect.abilityOnDestroyEffect != null)
                {
                    AbilityTemplate searched = GetMatchedAbility(effect.abilityOnDestroyEffect.abilities, abilityToMod, ability);
                    if (searched != null)
                    {
                        return searched;
                    }
                }

                if (effect.tickingEffect != null)
                {
                    AbilityTemplate searched = GetMatchedAbility(effect.tickingEffect.abilities, abilityToMod, ability);
                    if (searched != null)
                    {
                        return searched;
                    }
                }

                if (effect.dmgProductionModifier != null)
                {
                    AbilityTemplate searched = GetMatchedAbility(effect.dmgProductionModifier.triggerAbilities, abilityToMod, ability);
                    if (searched != null)
                    {
                        return searched;
                    }
                }

                if (effect.dmgReceivingModifier != null)
                {
                    AbilityTemplate searched = GetMatchedAbility(effect.dmgReceivingModifier.triggerAbilities, abilityToMod, ability);
                    if (searched != null)
                    {
                        return searched;
                    }
                }
            }
        }

        return null;
    }

    public static float? AddPercentage(float? input, float percentage)
    {
        if (input == null)
        {
            // Values are multipliers around 1, so 1.25 means +25% and 0.8 means -20%; a null input
            // takes the percentage itself as the starting multiplier.
            return percentage;
        }

        // figure out what the percentage number really is. only really relevant to percentages >= 1
        float realPercentage = (percentage >= 1f) ? percentage - 1f : (1 - percentage) * -1;

        // add it on
        return input.Value + realPercentage;
    }

    public static float? MultiplyPercentage(float? input, float percentage)
    {
        if (input == null)
        {
            // A null input takes the percentage itself, as in AddPercentage.
            return percentage;
        }

        // filter out super low numbers
        if (input != null && input <= 0f)
        {
            // Zero or negative inputs are clamped to 0.
            return 0f;
        }

        // If the number we want to change is less than 1 (aka 100%), all we have to do is find the percentage of that number required to get to 1 (aka 100%).
        if (input < 1)
        {
            // figure out what the percentage number we want to change is
            float bestPercentage = input.Value;

            // figure out what the percent of the percentage we are applying is - how much adding this percentage to the best percentage would exactly do
            float realApplyPercentage = (percentage - 1);

            // figure out what that percentage being applied is in standard 100% format
            float convertedPercentage = bestPercentage * realApplyPercentage;

            // now minus that off our best percentage. This works because you can only reduce a percentage as a whole only once
            // (for example, if you are at 50% and reduce yourself by 10%, then try to reduce yourself by another 10% because 10% was already used to make you 40%, you will still be at 40%).
            // likewise some percentage changes can use the same percentage to a different percentage - (100% is always used up permanently)
            return bestPercentage - convertedPercentage;
        }
        else
        {
            // the number we want to change is greater than 1 (aka 100%), so what we need to do is:
            // - find out the actual percentage of the number we want to change - for example, a number of 1.6 is actually a 60% change
            float bestPercentage = input.Value - 1;

            // - calculate how much adding this percentage would bring the initial amount (for example 1.6 - 1 == 0.6)
            float realApplyPercentage = (percentage - 1);

            // - figure out how much that percentage is of converted percentage (0.6 * realApplyPercentage, i.e 0.6 * 0.5)
            float convertedPercentage = bestPercentage * realApplyPercentage;

            // - add that percentage to the best percentage. This works because we can add the same percent as many times as we can.
            float newPercentage = bestPercentage + convertedPercentage;

            // - send it back!
            return 1 + newPercentage;
        }
    }

    public static bool CanChangeGearOnAncient(string titanId)
    {
        // False without a session and profile; otherwise gear changes are blocked while the titan
        // has a temporary evolution active.
        if (Session.HasInstance && Session.HasProfile)
        {
            bool hasEvo = Session.Instance.Profile.Titans.HasTempEvoActive(titanId);
            return !hasEvo;
        }

        return false;
    }

    #endregion

    #region Description / tooltip generations

    public static string CreateDescription(TitanGearTemplate template)
    {
        // Null template or no descriptions gives an empty string.
        if (template == null || template.descriptions == null || template.descriptions.Length == 0)
        {
            return String.Empty;
        }

        StringBuilder builder = new StringBuilder();

        for (int i = 0, len = template.descriptions.Length; i < len; i++)
        {
            if (template.descriptions[i] != null)
            {
                builder.Append(Lang.Tran(template.descriptions[i]));
                // Between entries the separator is the translated comma, with an English fallback.
                if (i < len - 1)
                {
                    builder.Append(Lang.Tran("requirement-joiner-comma", ", "));
                }
            }
        }

        return builder.ToString();
    }

    public static string CreateDescriptionWithEquippableTitans(TitanGearTemplate template)
    {
        // Starts from the plain description, which is empty for a null template.
        string finalDescription = CreateDescription(template);

        if (template != null)
        {
            Dictionary<string, string> replacements = new Dictionary<string, string>();

            if (template.rarity != null)
            {
                // The rarity placeholder is filled only when the template has a rarity.
                replacements.Add("rarity", TitanUtils.GetRarityNameColoured(template.rarity));
            }

            if (template.allowedAllTitans)
            {
                finalDescription += Lang.Tran("titan-gear-equippable-titans-all-allowed", replacements);
            }
            else if (template.allowedTitans.Length > 0)
            {
                StringBuilder titanListBuilder = new StringBuilder();

                // For names A, B and C this builds "A, B and C.": a comma after every entry before
                // the second-to-last, " and " before the last, and a full stop at the end; two
                // names give "A and B." and one gives "A.".
                for (int i = 0, len = template.allowedTitans.Length; i < len; i++)
                {
                    TitanTemplate titanTemplate = template.allowedTitans[i];
                    if (titanTemplate != null && titanTemplate.name != null)
                    {
                        if (i == len - 1 && len > 1)
                        {
                            titanListBuilder.Append(Lang.Tran("joiner-and", " and "));
                        }

                        titanListBuilder.Append(Lang.Tran(titanTemplate.name));

                        if (i < len - 2)
                        {
                            titanListBuilder.Append(Lang.Tran("requirement-joiner-comma", ", "));
                        }
                    }
                }

                titanListBuilder.Append(Lang.Tran("joiner-end-of-sentence", "."));

                replacements.Add("list", titanListBuilder.ToString());

                finalDescription += Lang.Tran("titan-gear-equippable-titans-list", replacements);
            }
        }

        return finalDescription;
    }

    public static string CreateTooltipDescription(IList<TitanGearTO> gears, AbilityTemplate[] abilities, TitanTemplate titan)
    {
        // Null gear list or abilities gives an empty string.
        if (gears == null || abilities == null)
        {
            return String.Empty;
        }

        string final = String.Empty;

        // A fresh validator bound to Config.GameHandle, so any test override on an instance is not
        // used here.
        TitanGearValidator validator = new TitanGearValidator(Config.GameHandle);
        // ensure we dont pick up the same gear twice
        HashSet<string> accountedForGearIds = new HashSet<string>();

        foreach (TitanGearTO to in gears)
        {
            if (to == null)
            {
                continue;
            }

            // Keyed by titanGearId, so once one copy of a gear has contributed a line, later
            // copies are skipped.
            if (accountedForGearIds.Contains(to.titanGearId))
            {
                continue;
            }

            if (!validator.IsGearEquipped(to))
            {
                continue;
            }

            // Only gear equipped to this titan contributes.
            if (!validator.IsGearEquippedToTitan(to, titan))
            {
                continue;
            }

            TitanGearTemplate template = to.GearTemplate();
            if (template == null)
            {
                continue;
            }

            TitanGearEffectModifierTemplate[] effectModifiers = template.effectModifiers;
            if (effectModifiers == null)
            {
                continue;
            }

            foreach (TitanGearEffectModifierTemplate effectModifier in effectModifiers)
            {
                // Every modifier with a tooltip whose target ability is in the tree adds a line,
                // so one gear can add several. Its id is recorded only once a line is added, so a
                // copy with no match does not block a later copy.
                if (!String.IsNullOrEmpty(effectModifier.tooltipDescription))
                {
                    AbilityTemplate matchedAbility = GetMatchedAbility(abilities, effectModifier.abilityToModify);
                    if (matchedAbility != null)
                    {
                        final += Lang.Tran("titan-gear-spell-tooltip", new Dictionary<string, string>() { { "gearInformation", Lang.Tran(effectModifier.tooltipDescription) } });
                        accountedForGearIds.Add(to.titanGearId);
                    }
                }
            }
        }

        return final;
    }

    #endregion

    #region Private properties, constructor and debug stuff

    /// <summary>
    /// The live list this component owns; its entries are changed in place by the CommandDo methods
    /// and ApplyEffectsOfTitan.
    /// </summary>
    private List<TitanGearTO> gears = new List<TitanGearTO>();

    /// <summary>
    /// Bound to Config.GameHandle by default; Debug_SetGameConfigForValidator replaces it.
    /// </summary>
    private TitanGearValidator validator = new TitanGearValidator(Config.GameHandle);
    /// <summary>
    /// Replaced by Debug_SetCommsInTestMode.
    /// </summary>
    private ITitanGearComms gearComms = new GearComms();

    private GameConfig GetGameConfig()
    {
        // The override wins whenever it is set.
        if (gcHandleOverride != null)
        {
            return gcHandleOverride.Data;
        }
        else
        {
            return Config.Shared;
        }
    }

    public void Debug_SetCommsInTestMode(ITitanGearComms comms)
    {
        // Later Send calls go to the given object instead of the default command queue.
        this.gearComms = comms;
    }

    // only used for easier testing
    public void Debug_SetGameConfigForValidator(GameConfigHandle newConfigHandle)
    {
        // Sets the config override and a validator on the same handle, so titan lookups and
        // validation read the same config.
        this.gcHandleOverride = newConfigHandle;
        this.validator = new TitanGearValidator(this.gcHandleOverride);
    }

    /// <summary>
    /// Separates the local checks from the commands that carry out equip, unequip and sell.
    /// </summary>
    public interface ITitanGearComms
    {
        // These commands will actually take players valuable resources, 
        // and only be legitamate on the server side if they have the cost needed.
        void SendEquip(PlayerProfile profile, TitanGearTO gear, string titanId, int slotIndex);
        void SendUnEquip(PlayerProfile profile, TitanGearTO gear, string titanId, int slotIndex);
        void SendSell(PlayerProfile profile, TitanGearTO gear);
    }

    public class GearComms : ITitanGearComms
    {
        public GearComms()
            : base()
        {

        }

        public void SendEquip(PlayerProfile profile, TitanGearTO gear, string titanId, int slotIndex)
        {
            // Each method forwards its arguments unchanged to the matching command's
            // CreateAndEnqueue.
            comms.TitanGearEquipCommand.CreateAndEnqueue(profile, gear, titanId, slotIndex);
        }

        public void SendUnEquip(PlayerProfile profile, TitanGearTO gear, string titanId, int slotIndex)
        {
            comms.TitanGearUnEquipCommand.CreateAndEnqueue(profile, gear, titanId, slotIndex);
        }

        public void SendSell(PlayerProfile profile, TitanGearTO gear)
        {
            comms.TitanGearSellCommand.CreateAndEnqueue(profile, gear);
        }
    }

    #endregion
}
