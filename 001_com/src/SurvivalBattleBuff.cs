/*
 * Label for one survival battle buff type. It starts hidden, and Set shows it with a percentage
 * only when called with its own type and a positive amount.
 */
using System.Collections.Generic;
using UnityEngine;

public class SurvivalBattleBuff : MonoBehaviour {
    public enum BuffType {
        HP,
        Damage,
    }
    [SerializeField] private BuffType type;
    [SerializeField] private UILabel descriptionLabel;

    private void Awake() {
        Show(false);
    }

    public void Set(BuffType type, float amount) {
        // Calls for a different buff type are ignored, so callers can pass any type to every buff
        // label.
        if(this.type == type) {
            if(amount > 0) {
                PopulateUtil.Populate(descriptionLabel, Lang.Tran(GetDescriptionStringId(), GetReplacements(amount), amount.ToString()));
                Show(true);
            } else {
                Show(false);
            }
        }
    }

    private void Show(bool show) {
        gameObject.SetActiveIfExists(show);
    }

    private string GetDescriptionStringId() {
        return type == BuffType.HP ? "survival-battle-buff-hp" : "survival-battle-buff-damage";
    }

    private Dictionary<string, string> GetReplacements (float amount) {
        Dictionary<string, string> replacements = new Dictionary<string, string>();
        // Set only calls this with positive amounts, so sign is "+" there; the amount is formatted
        // as a percent with the "###" pattern.
        replacements.Add("sign", (amount == 0 ? string.Empty : amount > 0 ? "+" : "-"));
        replacements.Add("amount", StringUtils.Percent(amount, "###"));
        return replacements;
    }
}
