/*
 * Role-slot overlay that decides whether its node stays visible at every zoom. Each time the
 * portrait refreshes, Changed sets the zoom threshold to 0 (always shown) when the slot holds the
 * player's own member, or when AllianceMapUI grants the role's top-level spot to this overlay.
 * Otherwise it uses the configured role threshold, which hides the slot when zoomed out.
 */
using UnityEngine;
using com.torvinex.wolf.config;

[RequireComponent(typeof(AllianceRolePortrait))]
public class AllianceMapRoleNodeOverlayUI : AllianceMapNodeOverlayUI {
    [SerializeField] private GameObject selectedState;

    private AllianceRolePortrait portrait;

    protected override void Awake() {
        base.Awake();

        SetSelectedState(false);
        portrait = GetComponent<AllianceRolePortrait>();
        if (portrait != null) {
            // Plain assignment, so this replaces any earlier OnRefresh callback rather than adding
            // to it.
            portrait.OnRefresh = Changed;
        }
    }

    public void SetSelectedState(bool selected) {
        GameObjectUtils.SetActiveIfExists(selectedState, selected);
    }

    /// <summary>
    /// True only for an empty slot whose role is set and is not the default role.
    /// </summary>
    public bool ShouldShowTopLevel() {
        if (portrait != null &&
            portrait.CurrentState == AllianceRolePortrait.EState.Empty &&
            portrait.Role != null && portrait.Role.id != AllianceUtils.GetDefaultRole().id) {
            return true;
        }

        return false;
    }

    private void Changed() {
        bool showAtTopLevel = false;
        if (portrait != null) {
            if (portrait.CurrentMember != null && Session.Instance.Profile.Clide == portrait.CurrentMember.Clide) {
                showAtTopLevel = true;
            } else if (portrait.Role != null) {
                showAtTopLevel = AllianceMapUI.Current.ShouldShowRoleAtTopLevel(portrait.Role.id, this);
            }
        }
        SetZoomThreshold(showAtTopLevel ? 0f : GameFeatures.Instance.Map_AllianceZoomThreshold_Role);
    }
}
