/*
 * Validates titan gear operations against game config read through the GameConfigHandle. It
 * answers whether a gear template may be equipped to a titan in a slot, whether it can be
 * unequipped, and whether an already equipped gear record is still usable. Each check walks an
 * ordered chain and returns the first failing reason as a single enum value. Smaller helpers cover
 * slot bounds, remaining uses, equipped state and creating a fresh gear record.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System;

public class TitanGearValidator : PlayerComponent {
    
    /// <summary>
    /// Result of CanEquipGear. VALID is the only passing value; each other value names the first
    /// check that failed.
    /// </summary>
    public enum EquipGearValid
    {
        VALID,
        INVALID_GEAR_NULL,
        INVALID_TITAN_NULL,
        INVALID_GEAR_IN_SLOT,
        INVALID_RARITY_NULL,
        INVALID_SLOT_INDEX,
        INVALID_WRONG_TITAN,
        INVALID_RARITY,
        INVALID_CANNOT_AFFORD_TO_EQUIP
    }

    public enum EquippedGearValid
    {
        VALID,
        INVALID_GEAR_NULL,
        INVALID_GEAR_TEMPLATE_NULL,
        INVALID_NOT_EQUIPPED,
        INVALID_NULL_TITAN,
        INVALID_NO_MORE_USES,
        INVALID_GEAR_SLOT
    }

    public enum UnEquipGearValid
    {
        VALID,
        INVALID_GEAR_NULL,
        INVALID_CANNOT_AFFORD_TO_UNEQUIP
    }


    /// <summary>
    /// Every config lookup goes through gcHandle.Data. A null handle is logged in the constructor
    /// but still stored.
    /// </summary>
    private GameConfigHandle gcHandle;
    public TitanGearValidator(GameConfigHandle gcHandle) {
        if (gcHandle == null) {
            Logger.ErrorCh("resource", "null gameconfig handle passed into TitanGearValidator");
        }
        this.gcHandle = gcHandle;
    }

    public EquipGearValid CanEquipGear(TitanGearTemplate gear, string titanId, Rarity titanRarity,
            PlayerProfile profile) {
        // Tests slot 0 with no gear in it, so the slot check passes only if the titan has at least
        // one gear slot.
        return CanEquipGear(gear, titanId, titanRarity, 0, null, profile);
    }

    /// <summary>
    /// Checks stop at the first failure, in this order: gear, titan id, titan lookup, occupied
    /// slot, gear rarity, slot range, allowed titans, rarity order, then cost. A null profile skips
    /// the cost check.
    /// </summary>
    public EquipGearValid CanEquipGear(TitanGearTemplate gear, string titanId, Rarity titanRarity,
            int slotIndex, TitanGearTO gearInSlot, 
            PlayerProfile profile) {

        if (gear == null) {
            return EquipGearValid.INVALID_GEAR_NULL;
        }

        if (String.IsNullOrEmpty(titanId)) {
            return EquipGearValid.INVALID_TITAN_NULL;
        }

        TitanTemplate titan = gcHandle.Data.GetTitanById(titanId);
        if (titan == null) {
            return EquipGearValid.INVALID_TITAN_NULL;
        }

        // Any non-null gearInSlot fails, whatever gear it holds; the slot must be empty.
        if (gearInSlot != null) {
            return EquipGearValid.INVALID_GEAR_IN_SLOT;
        }

        if (gear.rarity == null) {
            return EquipGearValid.INVALID_RARITY_NULL;
        }
        
        if (!CanGoIntoSlot(slotIndex, titan)) {
            return EquipGearValid.INVALID_SLOT_INDEX;
        }

        // Unless allowedAllTitans is set, the titan id must appear in allowedTitans_id by exact
        // string equality.
        if (!gear.allowedAllTitans) {
            
            bool match = false;
            foreach (string id in gear.allowedTitans_id) {
                if (id == titanId) {
                    match = true;
                    break;
                }
            }
            
            if (!match) {
                return EquipGearValid.INVALID_WRONG_TITAN;
            }
        }
        

        // The titan's rarity order must be at least the gear's. For example, a titan of order 2
        // may equip gear of order 1 or 2 but not 3.
        if (titanRarity.order < gear.rarity.order) {
            return EquipGearValid.INVALID_RARITY;
        }

        if (profile != null) {
            RequirementContext ctx = 
                    new RequirementContext(profile, null, null, null);

            // Affordability is checked by evaluating the cost as a resource predicate against the
            // profile; nothing is spent here.
            ResourcePredicate costToEquipPredicate = ResourcePredicate.Create(gear.costToEquip);
            Requirements.EvalResult result = Requirements.Eval(costToEquipPredicate, ctx);
            if (!result.Passed) {
                return EquipGearValid.INVALID_CANNOT_AFFORD_TO_EQUIP;
            }       
        }

        return EquipGearValid.VALID;
    }

    public UnEquipGearValid CanUnEquipGear(TitanGearTemplate gear, PlayerProfile profile) {
        if (gear == null) {
            return UnEquipGearValid.INVALID_GEAR_NULL;
        }

        if (profile != null) {
            RequirementContext ctx =
                    new RequirementContext(profile, null, null, null);

            ResourcePredicate costToUnEquipPredicate = ResourcePredicate.Create(gear.costToUnEquip);
            Requirements.EvalResult result = Requirements.Eval(costToUnEquipPredicate, ctx);
            if (!result.Passed) {
                return UnEquipGearValid.INVALID_CANNOT_AFFORD_TO_UNEQUIP;
            }
        }

        return UnEquipGearValid.VALID;
    }

    /// <summary>
    /// Rechecks a saved gear record in order: template still in config, equipped, titan still
    /// exists, uses left, and slot index still within the titan's slot count. A config change that
    /// lowers numberOfGearSlots therefore invalidates gear in the removed slots.
    /// </summary>
    public EquippedGearValid EquippedGearIsStillValid(TitanGearTO gear) {
        if (gear == null) {
            return EquippedGearValid.INVALID_GEAR_NULL;
        }

        TitanGearTemplate gearTemplate = gcHandle.Data.GetTitanGearById(gear.titanGearId);
        if (gearTemplate == null) {
            return EquippedGearValid.INVALID_GEAR_TEMPLATE_NULL;
        }

        if (!IsGearEquipped(gear)) {
            return EquippedGearValid.INVALID_NOT_EQUIPPED;
        }

        string titanId = gear.equipped.equippedTitanId;
        TitanTemplate titan = gcHandle.Data.GetTitanById(titanId);
        if (titan == null) {
            return EquippedGearValid.INVALID_NULL_TITAN;
        }

        if (!MoreUsesLeft(gear)) {
            return EquippedGearValid.INVALID_NO_MORE_USES;
        }

        if (!CanGoIntoSlot(gear.equipped.equippedInSlotIndex, titan)) {
            return EquippedGearValid.INVALID_GEAR_SLOT;
        }

        return EquippedGearValid.VALID;
    }

    /// <summary>
    /// Valid slots run from 0 to numberOfGearSlots minus one. For example, with 3 slots, indices 0,
    /// 1 and 2 pass and 3 fails.
    /// </summary>
    public bool CanGoIntoSlot(int slotIndex, TitanTemplate titan) {
        return slotIndex >= 0 && slotIndex < titan.numberOfGearSlots;
    }

    public bool MoreUsesLeft(TitanGearTO gear) {
        if (gear == null || gear.titanGearId == null) {
            return false;
        }
        
        TitanGearTemplate gearTemplate = gcHandle.Data.GetTitanGearById(gear.titanGearId);
        if (gearTemplate == null) {
            Logger.ErrorCh("resource", "Null gear template from id: "+gear.titanGearId);
            return false;
        }

        // Gear with unlimited uses always passes, so the -1 that CreateGearTO stores for it is
        // never compared. Other gear needs a usesLeft above zero.
        return gearTemplate.allowedUnlimitedUses || gear.usesLeft > 0;
    }

    /// <summary>
    /// True if the template allows every titan or lists at least one allowed titan id.
    /// </summary>
    public bool CanBeEquippedToATitan(TitanGearTemplate template) {
        if (template == null) {
            return false;
        }
        return template.allowedAllTitans || (
            template.allowedTitans_id != null &&
            template.allowedTitans_id.Length > 0
        );
    }

    public bool IsGearEquipped(TitanGearTO gear) {
        // Equipped means an equipped record with a non-empty titan id; a record with an empty id
        // counts as unequipped.
        return gear != null && gear.equipped != null &&
                !String.IsNullOrEmpty(gear.equipped.equippedTitanId);
    }

    public bool IsGearEquippedToTitan(TitanGearTO gear, TitanTemplate titan) {
        return IsGearEquipped(gear) && gear.equipped.equippedTitanId == titan.id;
    }

    /// <summary>
    /// Only gear that is not equipped may be used for crafting.
    /// </summary>
    public bool CanBeUsedForCrafting(TitanGearTO gear) {
        if (gear == null) {
            return false;
        }

        return !IsGearEquipped(gear);
    }

    /// <summary>
    /// Gear is unavailable for hidden titans and for titans with a temporary evolution active in
    /// the profile.
    /// </summary>
    public bool TitanCanUseGear(TitanTemplate titan, PlayerProfile profile) {
        return titan != null &&
            !TitanUtils.IsTitanHidden(titan) &&
            !profile.Titans.HasTempEvoActive(titan.id);
    }

    public TitanGearTO CreateGearTO(TitanGearTemplate gearTemplate) {
        // usesLeft starts at -1 for unlimited gear and at the template's numberOfUses otherwise.
        TitanGearTO to = new TitanGearTO {
                titanGearId = gearTemplate.id,
                usesLeft = (gearTemplate.allowedUnlimitedUses) ?
                        -1 : gearTemplate.numberOfUses
            };
        return to;
    }
}
