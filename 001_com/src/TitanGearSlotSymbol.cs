/*
 * Draws one gear slot of a titan, in one of three states: empty, equipped with the gear's icon and
 * effects, or previewing gear that is about to be equipped. It also turns a click on its collider
 * into the Clicked event with its slot index. The gear dialog calls Populate for each slot on
 * every refresh, then Select and HidePreview to mark the current slot. The just-equipped flag set
 * by Populate takes effect only the next time the object is enabled.
 */
using System;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

using UnityEngine;


public class TitanGearSlotSymbol : MonoBehaviour, Symbolic {
    public GameObject EmptyState;
    public GameObject SelectedState;
    public GameObject GearEquippedState;
    public UIScalingSprite GearEquippedImage;
    
    public GameObject PreviewEquipState;
    public UIScalingSprite PreviewEquipImage;
    
    public GameObject JustEquippedState;
    public Animator JustEquippedAnimation;
    
    public TitanGearVFX VFX;
    
    public Collider ClickCollider;
    
    public Action<int> Clicked;
    
    private bool justEquipped;
    private int slotIndex;
    
    void Awake() {
        Select(false);
    }
    
    /// <summary>
    /// Adds a button message component at start, so clicks on the collider's object reach OnClick.
    /// A slot without a collider never raises Clicked.
    /// </summary>
    void Start() {
        // convert the collider reference to ButtonSymbol-like behaviour
        if(ClickCollider) {
            ButtonSymbolMessage buttonMsg = ClickCollider.gameObject.AddComponent<ButtonSymbolMessage>();
            buttonMsg.OnClickAction = OnClick;
        }
    }
    
    /// <summary>
    /// Shows the just-equipped state when the slot is enabled, then clears the flag. The effect
    /// therefore plays at most once after each Populate that set it.
    /// </summary>
    void OnEnable() {
        GameObjectUtils.SetActiveIfExists(JustEquippedState, justEquipped);
        justEquipped = false;
    }
    
    public void Select(bool selected) {
        GameObjectUtils.SetActiveIfExists(SelectedState, selected);
    }
    
    public void OnClick() {
        if(this.Clicked != null) {
            this.Clicked(this.slotIndex);
        }
    }
    
    public void Populate(TitanGearTO gearInSlot, int slotIndex, bool justEquipped) {
        this.slotIndex = slotIndex;
        
        if(gearInSlot != null && gearInSlot.GearTemplate() != null) {
            SetEquipped(gearInSlot.GearTemplate());
            
        } else {
            SetUnEquipped();
        }
        
        // Stored only, with no change to the display now. OnEnable applies it later.
        this.justEquipped = justEquipped;
    }
    
    /// <summary>
    /// Hides the empty state but leaves the equipped state as it is. HidePreview removes only the
    /// preview image.
    /// </summary>
    public void PopulatePreviewEquip(TitanGearTemplate gearTemplate) {
        GameObjectUtils.SetActiveIfExists(PreviewEquipState, true);
        if(PreviewEquipImage != null && gearTemplate != null) {
            ResourceLoader.Instance.LoadInto(PreviewEquipImage, gearTemplate.GetIconScalingSprite(), true);
        }
        
        GameObjectUtils.SetActiveIfExists(EmptyState, false);
    }
    
    public void HidePreview() {
        GameObjectUtils.SetActiveIfExists(PreviewEquipState, false);
    }
    
    private void SetEquipped(TitanGearTemplate gear) {
        if(gear != null) {
            ResourceLoader.Instance.LoadInto(GearEquippedImage, gear.GetIconScalingSprite(), true);
        }
        GameObjectUtils.SetActiveIfExists(GearEquippedState, true);
        
        GameObjectUtils.SetActiveIfExists(EmptyState, false);
        
        HidePreview();
        
        // equipped VFX
        if(VFX != null) {
            VFX.Populate(gear);
        }
    }
    
    /// <summary>
    /// Removes any preview and effects before showing the empty state, so a slot that had gear
    /// shows nothing left over from it.
    /// </summary>
    private void SetUnEquipped() {
        GameObjectUtils.SetActiveIfExists(GearEquippedState, false);
        HidePreview();
        
        if(VFX != null) {
            VFX.Remove();
        }
        
        GameObjectUtils.SetActiveIfExists(EmptyState, true);
    }
}
