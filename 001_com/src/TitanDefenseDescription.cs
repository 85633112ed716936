/*
 * Fills one description panel with an icon, a ranked name and a detail text, either for a titan's
 * battle troop or for a defensive ability. Both Setup overloads return at once when their first
 * argument is null, and they skip any widget left unassigned. Each one passes the titan template
 * and level to TitanUtils to get the rank that goes into the shared "spell-with-rank" name text.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class TitanDefenseDescription : MonoBehaviour
{
    [SerializeField]
    private UISprite iconSprite;
    [SerializeField]
    private UILabel nameLabel;
    [SerializeField]
    private UILabel descriptionLabel;

    /// <summary>
    /// The icon and the description text come from titanTemplate.battleTroop, not from the
    /// battleTroop argument. The argument only serves as the null check that lets the panel be
    /// filled.
    /// </summary>
    public void Setup(TroopTemplate battleTroop, TitanTemplate titanTemplate, int titanLevel)
    {
        if (battleTroop == null)
        {
            return;
        }

        if (iconSprite != null)
        {
            ResourceLoader.Instance.LoadInto(iconSprite, titanTemplate.battleTroop.uiImage);
        }

        if (nameLabel != null)
        {
            nameLabel.text = Lang.Tran("spell-with-rank", new Dictionary<string, string>()
            {
                {"spell", Lang.Tran("titan-dragon-power")},
                {"rank", StringUtils.AddCommasToNumber(TitanUtils.CalcBattleTroopRank(titanTemplate, titanLevel))}
            });
        }

        if (descriptionLabel != null)
        {
            descriptionLabel.text = Lang.Tran(titanTemplate.battleTroop.specialityText);
        }
    }

    public void Setup(DefensiveAbilityTemplate defensiveAbilityTemplate, TitanTemplate titanTemplate, int titanLevel)
    {
        if (defensiveAbilityTemplate == null)
        {
            return;
        }

        if (iconSprite != null)
        {
            ResourceLoader.Instance.LoadInto(iconSprite, defensiveAbilityTemplate.uiImage);
        }

        if (nameLabel != null)
        {
            nameLabel.text = Lang.Tran("spell-with-rank", new Dictionary<string, string>()
            {
                {"spell", Lang.Tran(defensiveAbilityTemplate.title)},
                {"rank", StringUtils.AddCommasToNumber(TitanUtils.CalcDefensiveBuildingRank(titanTemplate, titanLevel))}
            });
        }

        if (descriptionLabel != null)
        {
            // The detail text uses the defence building effects for this titan level, so the
            // description changes with titanLevel, just as the rank in the name does.
            var effects = TitanUtils.FindDefenceBuildingEffects(titanTemplate, titanLevel);
            descriptionLabel.text = SpellUtils.GetDetailTextForDefensiveAbility(defensiveAbilityTemplate, effects);
        }
    }
}
