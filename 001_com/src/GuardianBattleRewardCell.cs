/*
 * Fills one row of the guardian battle rewards table from a per-difficulty reward config. It tints
 * the colour widgets and labels with the difficulty's colour and name, and shows the first
 * platinum reward plus the first chest's name. It also toggles the chest and ring sprites. Setup
 * is the only entry point, and each call resets every label and sprite visibility, so a pooled
 * cell can be set up again.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GuardianBattleRewardCell : MonoBehaviour
{
    [SymbolInternal]
    public UILabel difficultyLbl;

    [SymbolInternal]
    public UIWidget[] colorWidgets;

    [SymbolInternal]
    public UILabel textLbl;

    [SymbolInternal]
    public UILabel subTextLbl;

    public UIScalingSprite chestSprite;
    public UIScalingSprite ringSprite;

    public void Setup(com.torvinex.wolf.liveconfig.GuardianRewardDifficultyConfig config)
    {
        string diffString = GuardianAttackItem.GetDifficulityString(config.difficultyLevel);
        Color col = GuardianAttackItem.GetDifficulityColor(config.difficultyLevel);
        if (colorWidgets != null)
        {
            foreach(UIWidget w in colorWidgets)
            {
                if (w)
                {
                    w.color = col;
                }
            }
        }

        PopulateUtil.Populate(difficultyLbl, diffString);
        
        // Only the first Platinum entry is shown; other resource types in resourceRewards are
        // ignored, and FirstOrDefault yields null when there is no platinum.
        com.torvinex.wolf.config.Resource platinum = config.resourceRewards.FirstOrDefault(r => r.type == com.torvinex.wolf.config.ResourceType.Platinum);

        // Only the first chest id is used; with an empty chestRewards array the lookup below
        // receives null.
        string chest = config.chestRewards.Length > 0 ? config.chestRewards[0] : null;
        com.torvinex.wolf.config.ClientChestTemplate template = Config.Shared.GetClientChestById(chest);

        // The label is the platinum line and a newline, then the chest name; with neither reward
        // present it is left empty.
        string text = string.Empty;
        if (platinum != null )
        {
            text += Lang.Tran("number-of-resource", new Dictionary<string, string>()
            {
                { "Number", StringUtils.AddCommasToNumber(platinum.amount) },
                { "Resource", WolfLang.GetName(platinum.type, false) },
            }) + "\n";
        }
        if(template != null)
        {
            text += Lang.Tran(template.name);
        }

        textLbl.text = text;
        
        // Wraps the difficulty name in NGUI colour markup, [hex]text[-], so it keeps the
        // difficulty colour inside the translated sentence.
        string difficultyHex = "[" + UnityStringUtils.GetHexFromColor(col) + "]" + diffString + "[-]";
        subTextLbl.text = Lang.Tran("guardian-awardedbywinning", "difficulty", difficultyHex, "Awarded by winning [difficulty] battle");

        if (chestSprite)
        {
            if (template != null)
            {
                chestSprite.gameObject.SetActive(true);
                ResourceLoader.Instance.LoadInto(chestSprite, template.icon, true);
            }
            else
            {
                chestSprite.gameObject.SetActive(false);
            }
        }
        if (ringSprite)
        {
            // The ring sprite is shown only when a platinum reward was found above.
            ringSprite.gameObject.SetActive(platinum != null);
        }


    }
}
