/*
 * Shows a charge building's state. The charge count picks an icon and a tint from serialized
 * lists, a fill shows the remaining fraction of the current charge, and a label shows the time
 * left or a default text. Count changes arrive through the component's Changed event, which also
 * plays a sound on each gain or loss. Update refreshes the fill and the timer every frame. The
 * overlay destroys itself when the tracked entity has no charges component.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChargeBuildingOverlay : CanvasBuildingOverlayUI {
    [SerializeField] private GameObject display;
    [SerializeField] private UILabel timeLeftLbl;
    [SerializeField] private GameObject timeLeftContainer;
    [SerializeField] private UISprite fillSprite;
    [SerializeField] private UISprite[] colorSprites;
    [SerializeField] private UISprite iconSprite;
    [SerializeField] private List<string> iconSpriteNames;
    [SerializeField] private List<Color> chargeColors;

    private EntityBuildingCharges charges;
    /// <summary>
    /// A value of -1 means no count has been seen yet, so the first HandleChargeChanged call plays
    /// no sound.
    /// </summary>
    private int oldCharges = -1;

    protected override void Start() {
        base.Start();

        if (TrackingEntity != null) {
            charges = TrackingEntity.FindComponent<EntityBuildingCharges>();
            if (charges == null) {
                Destroy(gameObject);
            } else {
                charges.Changed += HandleChargeChanged;
                // Called once to paint the initial icon and tint.
                HandleChargeChanged();
            }
        }
    }
    
    protected override void OnDestroy() {
        base.OnDestroy();

        if (charges != null) {
            charges.Changed -= HandleChargeChanged;
        }
    }
    
    protected override bool HideWhenWorkInProgress()
    {
        return true;
    }

    private void HandleChargeChanged() {
        int currentCharges = charges.Charges;

        // Example: going from 0 to 1 plays the charge sound, 1 to 2 plays the overcharge sound, 2
        // to 1 plays the power-down sound, and an unchanged count plays nothing.
        if (this.oldCharges != currentCharges && this.oldCharges != -1) {
            if (currentCharges > this.oldCharges) {
                if (currentCharges > 1) {
                    Sound.PostEvent("cnd_begin_overcharge_start");
                } else if (currentCharges == 1) {
                    Sound.PostEvent("cnd_begin_charge_start");
                }
            } else {
                Sound.PostEvent("cnd_power_down_start");
            }
        }
        this.oldCharges = currentCharges;

        // The count is clamped into the list range. With three colors, 5 charges uses index 2 and
        // a negative count uses index 0; an empty or null list gives a clear tint.
        Color overlayColor = this.chargeColors != null && this.chargeColors.Count > 0 
            ? this.chargeColors[Mathf.Clamp(charges.Charges, 0, this.chargeColors.Count - 1)] 
            : Color.clear;

        if (this.iconSprite != null) {
            if (this.iconSpriteNames != null && this.iconSpriteNames.Count > 0) {
                this.iconSprite.spriteName = this.iconSpriteNames[Mathf.Clamp(charges.Charges, 0, this.iconSpriteNames.Count - 1)];
            }
            this.iconSprite.color = overlayColor;
        }

        // Every non-null color sprite takes the same tint as the icon.
        foreach (var colorSprite in this.colorSprites) {
            if (colorSprite != null) {
                colorSprite.color = overlayColor;
            }
        }

    }
    
    protected void Update() {
        if (charges == null) {
            return;
        }
        // Only the display child is hidden here, separate from the base class hiding the whole
        // object during work.
        if (charges.Building.WorkInProgress) {
            GameObjectUtils.SetActiveIfExists(display, false);
            return;
        }
        GameObjectUtils.SetActiveIfExists(display, true);
        var timeLeft = charges.GetChargeTimeRemaining();
        com.torvinex.wolf.config.BuildingCharge currentCharge = charges.GetCurrentCharge();

        if (fillSprite) {
            if (currentCharge != null && currentCharge.durationSeconds > 0) {
                // Example: 30 seconds left on a 120-second charge gives a fill of 0.25. A missing
                // charge or a zero duration gives 0 and skips the division.
                this.fillSprite.fillAmount = (float)timeLeft.TotalSeconds / currentCharge.durationSeconds;
            } else {
                this.fillSprite.fillAmount = 0;
            }
        }

        if (currentCharge != null) {
            PopulateUtil.Populate(timeLeftLbl, DateUtils.CreateFriendlyTimeSpanString(timeLeft));
            GameObjectUtils.SetActiveIfExists(timeLeftContainer, true);
        } else {
            // With no current charge the label shows translated text, and the container stays
            // visible in both branches.
            PopulateUtil.Populate(timeLeftLbl, Lang.Tran("building-charge"));
            GameObjectUtils.SetActiveIfExists(timeLeftContainer, true);
        }
    }
    
    /// <summary>
    /// Only the press-down edge selects the building, not the release.
    /// </summary>
    protected override void OnPressAction(bool pressed) {
        if (pressed && charges != null) {
            WorldEditor editor = charges.World.Editor;
            if (editor != null) {
                editor.Select(charges.Entity);
            }
        }
    }

    /// <summary>
    /// Returns null when the prefab fails to load or lacks this component.
    /// </summary>
    public static ChargeBuildingOverlay Create( TileEntity entity ) {
        var prefab = ResourceLoader.Instance.Load(Config.UIConfig.chargeBuildingOverlayUI);
        
        if (prefab) {
            ChargeBuildingOverlay ui = WorldView.Current.AddOverlayUiPrefab<ChargeBuildingOverlay> (prefab);
            if (ui != null) {
                ui.Track (entity);
            } else {
                Logger.Error (LoggerTag.UI, "Not ChargeBuildingOverlay.");
            }
            return ui;
        }
        return null;
    }
}
