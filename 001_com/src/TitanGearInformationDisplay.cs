/*
 * Shows one gear item's details: its portrait, the equip or unequip cost, how many uses are left,
 * its effects and its bonus. It also turns the action button's click into a WantsToEquip or
 * WantsToUnEquip event carrying the stored slot index. The gear dialog uses it as its information
 * panel, and the picker uses one per list cell, filled through the short Populate overload and
 * reporting clicks through the whole-clicked callback. Select switches between the filled state
 * and the empty state.
 */
using System;
using System.Collections.Generic;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

using UnityEngine;


public class TitanGearInformationDisplay : MonoBehaviour {
    public GameObject SelectedState;
    public GameObject UnSelectedState;
    
    public PortraitPanelSymbol Portrait;
    public ButtonSymbol UnEquipButton;
    public ResourceAmountSymbol EquipUnEquipCost;
    
    public UILabel UsesLeft;
    public UILabel UnSelectedMessage;
    
    public TitanGearVFX VFX;
    private Action<TitanGearTO> wholeClickedCallback;
    
    private TitanGearTO gear;
    private int slotIndex;
    /// <summary>
    /// Decides both the action and the cost shown. True means the button removes the gear and shows
    /// the unequip cost. False means it equips and shows the equip cost.
    /// </summary>
    private bool isEquipped;
    private bool allowToEquipUnEquip;
    
    [SerializeField]
    private TitanGearBonus Bonus;
    
    public Action<TitanGearTO, int> WantsToEquip;
    public Action<int> WantsToUnEquip;
    
    /// <summary>
    /// Starts in the selected state until a Populate or Select call sets the real state.
    /// </summary>
    void Awake() {
        Select(true);
    }
    
    public void Select(bool selected) {
        GameObjectUtils.SetActiveIfExists(SelectedState, selected);
        GameObjectUtils.SetActiveIfExists(UnSelectedState, !selected);
        if(!selected && VFX != null) {
            VFX.Remove();
        }
    }
    
    public void Populate(TitanGearTO gear) {
        // Passes slot -1, not equipped and equipping allowed, which gives picker cells an Equip
        // label and the equip cost.
        Populate(gear, -1, false, true, null);
    }
    
    public void Populate(TitanGearTO gear, int slotIndex, bool isEquipped, bool allowToEquipUnEquip, string unselectedMessage) {
        this.gear = gear;
        this.isEquipped = isEquipped;
        this.slotIndex = slotIndex;
        this.allowToEquipUnEquip = allowToEquipUnEquip;
        
        // A null message leaves the previous text in place, because SetUnSelectedMessage ignores
        // null.
        SetUnSelectedMessage(unselectedMessage);
        
        // remove any existing vfx
        if(VFX != null) {
            VFX.Remove();
        }
        
        // if gear is null hide info
        if(gear != null && gear.GearTemplate() != null) {
            Select(true);
            
            // we need a picture
            TitanGearTemplate gearTemplate = gear.GearTemplate();
            if(Portrait != null) {
                Portrait.SetTemplate(gear, false);
            }
            
            // cost
            if(EquipUnEquipCost != null) {
                EquipUnEquipCost.SetCost(isEquipped ? gear.GearTemplate().costToUnEquip : gear.GearTemplate().costToEquip);
            }
            
            // equip/unequip
            GameObjectUtils.SetActiveIfExists(UnEquipButton, this.allowToEquipUnEquip);
            if(UnEquipButton != null) {
                UnEquipButton.SetText(Lang.Tran(isEquipped ? "titan-gear-unequip" : "titan-gear-equip"));
            }
            
            // usesLeft
            if(UsesLeft != null) {
                // Gear with unlimited uses hides the counter. Otherwise it shows remaining and
                // total uses, with a fallback format used if the key has no translation.
                if(gearTemplate.allowedUnlimitedUses) {
                    GameObjectUtils.SetActiveIfExists(UsesLeft, false);
                    
                } else {
                    GameObjectUtils.SetActiveIfExists(UsesLeft, true);
                    UsesLeft.text = Lang.Tran("titan-gear-uses-left-counter", new Dictionary<string, string> {
                        { "amount", gear.usesLeft.ToString() },
                        { "totalAmount", gearTemplate.numberOfUses.ToString() },
                    },
                    "Durability: [amount]/[totalAmount]");
                }
            }
            
            // vfx
            if(VFX != null) {
                VFX.Populate(gearTemplate);
            }
            
        } else {
            Select(false);
        }
        
        // The bonus is set up even when the gear is null, so it receives the empty case too.
        if(Bonus != null) {
            Bonus.Setup(gear);
        }
    }

    /// <summary>
    /// Instantiates the asset under the given parent with local position, rotation and scale reset.
    /// It returns null when the parent, the asset or the loaded prefab is missing.
    /// </summary>
    private GameObject SpawnVFX(GameObject parent, UnityAsset vfxAsset) {
        if(parent != null && vfxAsset != null) {
            UnityEngine.Object prefab = ResourceLoader.Instance.Load(vfxAsset);
            if(prefab != null) {
                GameObject instance = UnityEngine.Object.Instantiate(prefab, Vector3.zero, Quaternion.identity) as GameObject;
                instance.transform.parent = parent.transform;
                instance.transform.localPosition = Vector3.zero;
                instance.transform.localRotation = Quaternion.identity;
                instance.transform.localScale = Vector3.one;
                
                return instance;
            }
        }
        
        return null;
    }
    
    public void SetUnSelectedMessage(string unselectedMessage) {
        if(UnSelectedMessage != null && unselectedMessage != null) {
            UnSelectedMessage.text = unselectedMessage;
        }
    }
    
    public void SetWholeClickedCallback(Action<TitanGearTO> callback) {
        this.wholeClickedCallback = callback;
    }
    
    /// <summary>
    /// Sends the slot index for removal, or the stored gear and slot for equipping, depending on
    /// what the last Populate recorded.
    /// </summary>
    public void OnEquipUnEquipClick() {
        if(isEquipped) {
            if(WantsToUnEquip != null) {
                WantsToUnEquip(slotIndex);
            }
        } else {
            if(WantsToEquip != null) {
                WantsToEquip(gear, slotIndex);
            }
        }
    }
    
    public void OnWholeClick() {
        if(this.wholeClickedCallback != null) {
            this.wholeClickedCallback(this.gear);
        }
    }
}
