/*
 * Lists the gear that a titan slot can take and reports the player's choice back to the caller.
 * Show loads the picker prefab and calls Setup with the gear list, the target slot and a callback,
 * and Start then fills a pooled table with one information display per gear item. A cell's whole
 * click passes that cell's gear and the stored slot to the callback, whose result decides whether
 * the picker closes.
 */
using System;
using System.Collections.Generic;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

using UnityEngine;


public class TitanGearPickerDialog : BaseDialog {
    public SAPooledUITable Table;
    public TitanGearInformationDisplay GearPrefab;
    
    public GameObject NoGearNotice;
    
    private int slotIndex;
    private List<TitanGearTO> gears;
    
    private Func<TitanGearTO, int, bool> selectedCallback;
    
    protected override void Start() {
        base.Start();
        
        Populate();
        
        if(Dialog != null) {
            Dialog.CloseClicked += Close;
            Dialog.Title = Lang.Tran("titan-gear-picker-title");
            Dialog.Desc = Lang.Tran("titan-gear-picker-desc");
        }
    }
    
    /// <summary>
    /// Must be called before Start, because Populate reads the gear list that is stored here.
    /// </summary>
    public void Setup(List<TitanGearTO> gears, int slotIndex, Func<TitanGearTO, int, bool> selectedCallback) {
        this.gears = gears;
        this.slotIndex = slotIndex;
        this.selectedCallback = selectedCallback;
    }
    
    public void Populate() {
        Table.Populate(PopulateTableCell, gears);
        
        // The notice shows only when the list is empty.
        GameObjectUtils.SetActiveIfExists(NoGearNotice, gears.Count == 0);
    }
    
    private GameObject PopulateTableCell(SAPooledUITable table, TitanGearTO gear, int cellIndex) {
        if(GearPrefab != null) {
            TitanGearInformationDisplay inst = Table.GetPooledInstance<TitanGearInformationDisplay>(GearPrefab);
            if(inst != null) {
                inst.Populate(gear);
                // Every cell reports to the same handler, and that handler adds the slot index
                // stored on the picker.
                inst.SetWholeClickedCallback(PickedGearFromElement);
                
                return inst.gameObject;
            }
        }
        
        return null;
    }
    
    public static void Show(List<TitanGearTO> gears, int slotIndex, Func<TitanGearTO, int, bool> selectedCallback) {
        if(!TitanGear.IsFeatureFlagEnabled()) {
            return;
        }
        
        UnityEngine.Object prefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.titanGearPickerPrefab);
        if(prefab == null) {
            return;
        }
        
        GameObject instance = RootUI.AddDialogPrefab(prefab);
        if(instance != null) {
            TitanGearPickerDialog picker = instance.GetComponent<TitanGearPickerDialog>();
            if(picker != null) {
                picker.Setup(gears, slotIndex, selectedCallback);
            }
        }
    }
    
    /// <summary>
    /// Without a callback the picker simply closes. With a callback it closes only when the
    /// callback returns true, so a rejected pick, such as gear the player cannot afford, keeps the
    /// list open.
    /// </summary>
    private void PickedGearFromElement(TitanGearTO gearPicked) {
        bool close = true;
        
        if(this.selectedCallback != null) {
            close = this.selectedCallback(gearPicked, this.slotIndex);
        }
        
        if(close) {
            Close();
        }
    }
}
