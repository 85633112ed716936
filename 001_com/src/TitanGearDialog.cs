/*
 * Drives a titan's gear screen: it shows the titan's portrait, one slot symbol per gear slot and
 * an information panel for the chosen slot, and it routes equip and unequip requests to the
 * profile's gear model. The static Show methods load the dialog prefab and call Setup, and Start
 * then runs Populate, which activates the slot layout that matches the titan's slot count and
 * hooks slot and panel events. Refresh is the single redraw path: Populate calls it once, and the
 * profile's gear Changed event calls it again after every equip or removal. Empty slots open a
 * picker whose choice is only previewed, and the equip itself happens through the information
 * panel's button, behind a cost confirmation when the gear has a cost.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

using UnityEngine;


/// <summary>
/// Setup must be called before Start runs, because Populate returns without drawing anything while
/// titanId is still null.
/// </summary>
public class TitanGearDialog : BaseDialog {
    /// <summary>
    /// Decides which slot Refresh preselects the first time it runs after Setup: the first free
    /// slot for EQUIP, the slot that holds the gear for UNEQUIP, and slot 0 for NONE.
    /// </summary>
    public enum ShowAction {
        NONE,
        EQUIP,
        UNEQUIP,
    }
    
    //----------------------------------------------------------------------
    [Serializable]
    public struct GearSlotSetup {
        public GameObject PanelRoot;
        public TitanGearSlotSymbol[] Slots;
    }
    
    [SerializeField]
    private UIScalingSprite Portrait;
    
    [SerializeField]
    private GearSlotSetup[] SlotVariations;
    /// <summary>
    /// Holds the slot symbols of the active layout, in slot index order. Their position in this
    /// list is the slot index passed to the gear model.
    /// </summary>
    private List<TitanGearSlotSymbol> slotsToUse = new List<TitanGearSlotSymbol>();
    
    [SerializeField]
    private TitanGearInformationDisplay InformationDisplay;

    [SerializeField]
    private Material PortraitMaterial;
    
    [SerializeField]
    private TitanGearBonus Bonus;
    
    //----------------------------------------------------------------------
    private UserProfile profile;
    
    private string titanId;
    
    private TitanGearTO setupGear;
    private ShowAction showAction;
    private bool allowToEquipUnEquip;
    private string unselectedMessage;
    
    /// <summary>
    /// Holds a slot index only while an equip call is running, so that a Refresh made during that
    /// call can mark that slot as just equipped.
    /// </summary>
    private int? gearJustEquippedSlotIndex;
    
    //----------------------------------------------------------------------
    protected override void Start() {
        base.Start();
        
        profile = Session.Instance.InitUserProfile();
        
        Populate();
        
        profile.TitanGear.Changed += Refresh;
        
        if(Dialog != null) {
            Dialog.CloseClicked += Close;
        }
    }
    
    /// <summary>
    /// Shows the custom background holder again even when this dialog never hid it, then releases
    /// every handler that Populate and Start attached.
    /// </summary>
    private void OnDestroy() {
        RootUI.Instance.ShowCustomBackgroundHolder(true);
        UnHookSlots();
        
        if(profile != null) {
            profile.TitanGear.Changed -= Refresh;
        }
        
        if(InformationDisplay != null) {
            InformationDisplay.WantsToEquip -= WantsToEquip;
            InformationDisplay.WantsToUnEquip -= WantsToUnEquip;
        }
    }
    
    private void UnHookSlots() {
        foreach(TitanGearSlotSymbol slot in slotsToUse) {
            slot.Clicked -= SlotClicked;
        }
        
        slotsToUse.Clear();
    }
    
    /// <summary>
    /// Only stores the values. Nothing is drawn until Start calls Populate.
    /// </summary>
    public void Setup(string titanId, TitanGearTO gear, ShowAction showAction, bool allowToEquipUnEquip, string unselectedMessage = null) {
        this.titanId = titanId;
        this.setupGear = gear;
        this.showAction = showAction;
        this.allowToEquipUnEquip = allowToEquipUnEquip;
        this.unselectedMessage = unselectedMessage;
    }
    
    //----------------------------------------------------------------------
    public void Populate() {
        if(Dialog == null || titanId == null) {
            return;
        }
        
        TitanTemplate titan = Config.Shared.GetTitanById(titanId);
        if(titan == null) {
            return;
        }
        
        Dialog.Title = Lang.Tran(titan.name);
        
        // we need a picture
        if(Portrait != null) {
            ResourceLoader.Instance.LoadInto(Portrait, titan.GetPortraitScalingSprite(), true);
            Portrait.ColoursAreRelativeUVs = true;
            
            if(PortraitMaterial != null) {
                UIUtils.ResetMaterial(Portrait, PortraitMaterial);
            }
        }
        
        // gear rows
        GearSlotSetup? matchingVariation = null;
        int amountOfSlots = titan.numberOfGearSlots;
        foreach(GearSlotSetup gearVariation in SlotVariations) {
            GameObjectUtils.SetActiveIfExists(gearVariation.PanelRoot, false);
            
            if(gearVariation.Slots.Length == amountOfSlots) {
                matchingVariation = gearVariation;
            }
        }
        
        // Releases the previous slot handlers and empties the list before refilling it, so a
        // second Populate does not leave a slot with two click handlers.
        UnHookSlots();
        
        if(matchingVariation != null) {
            GameObjectUtils.SetActiveIfExists(matchingVariation.Value.PanelRoot, true);
            slotsToUse.AddRange(matchingVariation.Value.Slots);
        }
        
        // hook/populate
        for(int i = 0, iMax = slotsToUse.Count; i < iMax; i++) {
            slotsToUse[i].Clicked += SlotClicked;
        }
        
        if(InformationDisplay != null) {
            InformationDisplay.WantsToEquip += WantsToEquip;
            InformationDisplay.WantsToUnEquip += WantsToUnEquip;
        }
        
        // refresh
        Refresh();
    }
    
    public void InfoButtonClicked() {
        ShowTitanGearTutorialSlide();
    }
    
    public static void ShowTitanGearTutorialSlide() {
        TutorialSlide titanGearSlide = Config.Shared.uiConfig.titanGearTutorialSlide;
        if(titanGearSlide != null) {
            TutorialSlideDialog.ShowDialog(titanGearSlide.id);
        }
    }
    
    /// <summary>
    /// The switch is set before the slide opens, so the slide appears at most once for each profile
    /// that keeps the switch.
    /// </summary>
    public static void ShowTitanGearTutorialSlideIfNotShownBefore() {
        string switchName = "titanGear-instructions";
        if(!Session.Instance.Profile.Info.HasSwitch(switchName)) {
            Session.Instance.Profile.Info.SetSwitch(switchName, true);
            ShowTitanGearTutorialSlide();
        }
    }
    
    //----------------------------------------------------------------------
    private void Refresh() {
        // gear display
        if(InformationDisplay != null) {
            InformationDisplay.Select(false);
            InformationDisplay.SetUnSelectedMessage(unselectedMessage);
        }
        
        // populate slots
        for(int i = 0, iMax = slotsToUse.Count; i < iMax; i++) {
            // True only for the slot whose index matches the stored one. For example, a stored
            // value of 2 marks slot 2 and no other slot.
            bool justEquipped = gearJustEquippedSlotIndex == i && gearJustEquippedSlotIndex != null;
            slotsToUse[i].Populate(GetGearInSlot(i), i, justEquipped);
            slotsToUse[i].Select(false);
        }
        
        // Cleared after one use, so the just-equipped effect is passed to the slots only once.
        gearJustEquippedSlotIndex = null;
        
        // display specific gear
        if(setupGear != null && setupGear.GearTemplate() != null) {
            int slotIndex = -1;
            if(showAction == ShowAction.EQUIP) {
                slotIndex = profile.TitanGear.GetFirstFreeSlotIndex(this.titanId);
            } else if(showAction == ShowAction.UNEQUIP) {
                slotIndex = profile.TitanGear.GetSlotGearIsIn(setupGear);
            }
            
            // A result of -1 means no slot qualifies, for example when no slot is free for EQUIP.
            // In that case nothing is selected or previewed.
            if(slotIndex != -1) {
                SelectSlot(slotIndex);
                PopulateInformationDisplay(setupGear, slotIndex);
                
                if(showAction == ShowAction.EQUIP) {
                    ShowEquipPreview(setupGear, slotIndex);
                }
            }
        }
        
        // just select the first one
        if(showAction == ShowAction.NONE && slotsToUse.Count > 0 && GetGearInSlot(0) != null) {
            SlotClicked(0);
        }
        
        showAction = ShowAction.NONE;
    }
    
    /// <summary>
    /// Used for real slot clicks and for the automatic selection in Refresh. The picker opens only
    /// for an empty slot and only when this dialog allows equipping.
    /// </summary>
    private void SlotClicked(int slotIndex) {
        TitanGearTO gear = GetGearInSlot(slotIndex);
        
        PopulateInformationDisplay(gear, slotIndex);
        SelectSlot(slotIndex);
        
        if(Bonus != null) {
            Bonus.Setup(gear);
        }
        
        // show picker if this slot is free and equipping is allowed
        if(gear == null && allowToEquipUnEquip) {
            List<TitanGearTO> filteredGear = profile.TitanGear.GetGearThatCanBeEquippedToTitan(this.titanId, true);
            
            TitanGearPickerDialog.Show(filteredGear, slotIndex, PickerDialogSelectedGear);
        }
    }
    
    private void SelectSlot(int slotIndex) {
        for(int i = 0, iMax = slotsToUse.Count; i < iMax; i++) {
            slotsToUse[i].Select(i == slotIndex);
            slotsToUse[i].HidePreview();
        }
    }
    
    /// <summary>
    /// The return value tells the picker whether to close. Unity's overloaded null check on this
    /// covers a dialog that has already been destroyed. Affordable gear is only previewed here, so
    /// the equip still goes through the panel's button and WantsToEquip. Gear that cannot be
    /// afforded shows the cost dialog, and the method returns false so the picker stays open.
    /// </summary>
    private bool PickerDialogSelectedGear(TitanGearTO gear, int slotIndex) {
        if(this != null && gear != null && gear.GearTemplate() != null) {
            if(profile.TitanGear.CanAffordEquip(gear.GearTemplate(), this.titanId)) {
                PopulateInformationDisplay(gear, slotIndex);
                ShowEquipPreview(gear, slotIndex);
                return true;
            }
            
            ShowCannotAffordDialog(gear.GearTemplate(), true);
        }
        
        return false;
    }
    
    private void PopulateInformationDisplay(TitanGearTO gear, int slotIndex) {
        if(InformationDisplay != null) {
            if(gear != null && gear.GearTemplate() != null) {
                // Reads the slot's current occupant, not the gear being shown. When picker gear is
                // previewed in an empty slot, this is false and the panel offers equipping.
                bool alreadyEquipped = profile.TitanGear.GetGearInSlot(titanId, slotIndex) != null;
                
                InformationDisplay.Populate(gear, slotIndex, alreadyEquipped, allowToEquipUnEquip, unselectedMessage);
                
            } else {
                InformationDisplay.Select(false);
            }
        }
    }
    
    /// <summary>
    /// Only the target slot gets the preview image. SelectSlot hides previews on every slot, so the
    /// preview lasts until the next selection.
    /// </summary>
    private void ShowEquipPreview(TitanGearTO gear, int slotIndex) {
        if(gear != null) {
            TitanGearTemplate template = gear.GearTemplate();
            if(template != null) {
                // preview equip
                for(int i = 0, iMax = slotsToUse.Count; i < iMax; i++) {
                    if(i == slotIndex) {
                        slotsToUse[i].PopulatePreviewEquip(template);
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Gear with no equip cost is equipped at once. Otherwise an affordable item asks for
    /// confirmation, where Cancel has no action and the second button runs DoEquip. An item that
    /// cannot be afforded shows the cost dialog instead.
    /// </summary>
    private void WantsToEquip(TitanGearTO gear, int slotIndex) {
        if(gear == null || gear.GearTemplate() == null) {
            return;
        }
        
        if(gear.GearTemplate().costToEquip == null) {
            DoEquip(gear, slotIndex);
            return;
        }
        
        if(profile.TitanGear.CanAffordEquip(gear.GearTemplate(), this.titanId)) {
            var data = new BasicDialog.DialogData("title-headline-1");
            data.Type = Config.Shared.uiConfig.titanGearInformationDialog;
            data.Headline = Lang.Tran("titan-gear-confirm-equip-cost-title").ToUpper();
            
            Resource cost = gear.GearTemplate().costToEquip;
            data.Body = Lang.Tran("titan-gear-confirm-equip-cost-body", new Dictionary<string, string> {
                { "gearName", Lang.Tran(gear.GearTemplate().name) },
                { "amount", cost.amount.AddCommasToNumber() },
                { "resource", cost.type.GetName() },
            });
            
            data.Buttons = new Dictionary<string, Action> {
                {  
                    Lang.Tran("button-cancel", "Cancel"), null
                },
                {
                    Lang.Tran("titan-gear-confirm-equip-cost-button", "Equip"), delegate() {
                        DoEquip(gear, slotIndex);
                    }
                }
            };
            
            BasicDialog.Show(data);
        } else {
            ShowCannotAffordDialog(gear.GearTemplate(), true);
        }
    }
    
    /// <summary>
    /// The slot sounds play after the equip call returns, whatever its outcome.
    /// </summary>
    private void DoEquip(TitanGearTO gear, int slotIndex) {
        gearJustEquippedSlotIndex = slotIndex;
        profile.TitanGear.EquipGearToTitan(gear, this.titanId, slotIndex);
        gearJustEquippedSlotIndex = null;
        
        Sound.PostEvent("vs_whoosh_in", null);    
        Sound.PostEvent("reward_claim", null);
    }
    
    /// <summary>
    /// Mirrors WantsToEquip, but it reads the gear from the slot and checks the unequip cost. The
    /// affordability check takes only the template, not the titan.
    /// </summary>
    private void WantsToUnEquip(int slotIndex) {
        TitanGearTO gear = GetGearInSlot(slotIndex);
        if(gear != null && gear.GearTemplate() != null) {
            if(gear.GearTemplate().costToUnEquip == null) {
                DoUnEquip(gear.GearTemplate().id, slotIndex);
                return;
            }
            
            if(profile.TitanGear.CanAffordUnEquip(gear.GearTemplate())) {
                var data = new BasicDialog.DialogData("title-headline-1");
                data.Type = Config.Shared.uiConfig.titanGearInformationDialog;
                data.Headline = Lang.Tran("titan-gear-confirm-unequip-cost-title").ToUpper();
                
                Resource cost = gear.GearTemplate().costToUnEquip;
                data.Body = Lang.Tran("titan-gear-confirm-unequip-cost-body", new Dictionary<string, string> {
                    { "gearName", Lang.Tran(gear.GearTemplate().name) },
                    { "amount", cost.amount.AddCommasToNumber() },
                    { "resource", cost.type.GetName() },
                });
                
                data.Buttons = new Dictionary<string, Action> {
                    {  
                        Lang.Tran("button-cancel", "Cancel"), null
                    },
                    {
                        Lang.Tran("titan-gear-confirm-unequip-cost-button", "Remove"), delegate() {
                            DoUnEquip(gear.GearTemplate().id, slotIndex);
                        }
                    }
                };
                
                BasicDialog.Show(data);
            } else {
                ShowCannotAffordDialog(gear.GearTemplate(), false);
            }
        }
    }
    
    private void DoUnEquip(string gearId, int slotIndex) {
        profile.TitanGear.RemoveGearFromTitan(titanId, gearId, slotIndex);
    }
    
    /// <summary>
    /// The equip flag selects both the cost shown and the text key. True uses the equip cost and
    /// the equip wording, and false uses the unequip ones.
    /// </summary>
    private void ShowCannotAffordDialog(TitanGearTemplate gear, bool equip) {
        if(gear == null) {
            return;
        }
        
        var data = new BasicDialog.DialogData("title-headline-2");
        data.Type = Config.Shared.uiConfig.titanGearInformationDialog;
        data.Headline = Lang.Tran("cant-afford").ToUpper();
        
        Resource cost = equip ? gear.costToEquip : gear.costToUnEquip;
        string key = equip ? "titan-gear-cannot-afford-equip" : "titan-gear-cannot-afford-unequip";
        data.Body = Lang.Tran(key, new Dictionary<string, string> {
            { "gearName", Lang.Tran(gear.name) },
            { "amount", cost.amount.AddCommasToNumber() },
            { "resource", cost.type.GetName() },
        });
        
        data.Buttons = new Dictionary<string, Action> {
            {  
                Lang.Tran("button-ok", "OK"), null
            },
        };
        
        BasicDialog.Show(data);
    }
    
    //----------------------------------------------------------------------
    private TitanGearTO GetGearInSlot(int slotIndex) {
        return profile.TitanGear.GetGearInSlot(this.titanId, slotIndex);
    }
    
    //----------------------------------------------------------------------
    public static void Show(string titanId, TitanGearTO gear, ShowAction showAction, List<TitanTemplate> titanList = null) {
        if(!TitanGear.IsFeatureFlagEnabled()) {
            return;
        }
        
        ShowOverlay(titanId, gear, showAction, true, false);
    }
    
    /// <summary>
    /// Returns without a dialog when the feature flag is off, the titan is unknown or the prefab
    /// fails to load. The background holder is hidden only after the dialog instance exists, and
    /// OnDestroy shows it again.
    /// </summary>
    public static void ShowOverlay(string titanId, TitanGearTO gear, ShowAction showAction, bool allowToEquipUnEquip, bool hideCustomBackgroundHolder, string unselectedMessage = null) {
        if(!TitanGear.IsFeatureFlagEnabled()) {
            return;
        }
        
        TitanTemplate titan = Config.Shared.GetTitanById(titanId);
        if(titan == null) {
            return;
        }
        
        UnityEngine.Object prefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.titanGearGearOverlayPrefab);
        if(prefab == null) {
            return;
        }
        
        TitanGearDialog instance = RootUI.AddDialogPrefab<TitanGearDialog>(prefab);
        if(instance != null) {
            if(hideCustomBackgroundHolder) {
                RootUI.Instance.ShowCustomBackgroundHolder(false);
            }
            
            instance.Setup(titanId, gear, showAction, allowToEquipUnEquip, unselectedMessage);
        }
    }
    
    //----------------------------------------------------------------------
    public static void ShowOverlayForTitan(string titanId) {
        ShowOverlay(titanId, null, ShowAction.NONE, true, true);
    }
    
    /// <summary>
    /// Opens a read-only overlay: the equip and unequip button stays hidden and the panel shows a
    /// click-for-information prompt when nothing is selected.
    /// </summary>
    public static void ShowInGameOverlay(string titanId) {
        ShowOverlay(titanId, null, ShowAction.NONE, false, false, Lang.Tran("titan-gear-click-for-information"));
    }

    //----------------------------------------------------------------------
    public static void ShowCannotChangeGearOnAncient(string titanId) {
        TitanTemplate titanTemplate = Config.Shared.GetTitanById(titanId);
        if(titanTemplate == null) {
            return;
        }
        
        var data = new BasicDialog.DialogData("title-headline-2");
        data.Type = Config.Shared.uiConfig.titanGearInformationDialog;
        data.Headline = Lang.Tran("titan-gear-cannot-use-on-temp-titans-title").ToUpper();
        
        data.Body = Lang.Tran("titan-gear-cannot-use-on-temp-titans-body", new Dictionary<string, string> {
            { "titanName", Lang.Tran(titanTemplate.name) },
        });
        
        data.Buttons = new Dictionary<string, Action> {
            {  
                Lang.Tran("button-ok", "OK"), null
            },
        };
        
        BasicDialog.Show(data);
    }
}
