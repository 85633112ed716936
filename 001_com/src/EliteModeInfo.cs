/*
 * Shows one of three info nodes for the local profile's guardian mode: enlisted, eligible or not
 * yet eligible. The choice is made once, when Start calls UpdateVisuals, so the nodes show the
 * state at that moment. A not-eligible player also sees an honour figure.
 */
using com.torvinex.wolf.model;
using UnityEngine;

public class EliteModeInfo : MonoBehaviour {
    [SerializeField] [Header("Player is enlisted")]
    GameObject enlistedNode;
    [SerializeField]
    UILabel timeSinceStartLabel;
    [SerializeField]
    UILabel longestServiceLabel;

    [SerializeField][Header("Player is eligible")]
    GameObject eligibleNode;

    [SerializeField][Header("Player is not eligible yet")]
    GameObject notEligibleNode;
    [SerializeField]
    UILabel remainingHonorLabel;

    void Start() {
        UpdateVisuals();
    }

    void UpdateVisuals() {
        // All three nodes are hidden first. Without a session, a profile or enabled guardian mode
        // they stay hidden, and an enrolled player also ends with none shown.
        GameObjectUtils.SetActiveIfExists(this.enlistedNode, false);
        GameObjectUtils.SetActiveIfExists(this.eligibleNode, false);
        GameObjectUtils.SetActiveIfExists(this.notEligibleNode, false);

        if (Session.Exists && Session.HasProfile && UserGuardianMode.Enabled) {
            UserGuardianMode guardianMode = Session.Instance.Profile.GuardianMode;
            if (guardianMode.IsEnrolled) {
                // Enrolled players get no info node.
            } else if (guardianMode.GetHonorRequiredToStart() > 0) {
                // A positive honour requirement marks the player as not yet eligible. The label is
                // filled with GetHonourThreshold's value, formatted with thousands separators.
                GameObjectUtils.SetActiveIfExists(this.notEligibleNode, true);
                int honourThreshold = guardianMode.GetHonourThreshold();
                TrySetLabel(remainingHonorLabel, Lang.Tran("elite-mode-insufficient-honour", "Honour", StringUtils.AddCommasToNumber(honourThreshold), "You need [Honour] honour"));
            } else {
                GameObjectUtils.SetActiveIfExists(this.eligibleNode, true);
            }
        }
    }

    /// <summary>
    /// Leaves the label untouched when the label is missing or the text is null or empty.
    /// </summary>
    void TrySetLabel(UILabel label, string text) {
        if (label != null && !string.IsNullOrEmpty(text)) {
            label.text = text;
        }
    }
}
