/*
 * Shows the titan used in a battle replay: portrait, localised name, rarity colour and name, and
 * level. It returns early, leaving every widget as it was, when there is no replay, no titan id or
 * no matching titan template. Each widget that is not assigned is skipped on its own, so a layout
 * may show any subset of them.
 */
using com.torvinex.wolf.model;
using UnityEngine;

public class BattleTitanUsed : BaseBattleLogInfo
{
    [SerializeField]
    private UIScalingSprite Portrait;

    [SerializeField]
    private UILabel Name;

    [SerializeField]
    private UISprite RaritySprite;

    [SerializeField]
    private UILabel RarityName;

    [SerializeField]
    private UILabel Level;

    public override void Populate(BattleResultTO result, bool isAttack)
    {
        if ( result.replay != null)
        {
            var titanId = result.replay.titanConfigId;
            if (string.IsNullOrEmpty(titanId)) return;

            var titan = Config.Shared.GetTitanById(titanId);
            if (titan == null) return;

            var titanSprite = titan.GetPortraitScalingSprite();
            if (Portrait != null && titanSprite != null)
            {
                ResourceLoader.Instance.LoadInto(Portrait,titanSprite , true);
            }

            if (Name != null)
            {
                // The translated titan name fills the name slot of a localised template whose
                // fallback is the bare name.
                Name.text = Lang.Tran("battlelogdialog-titan-name", new System.Collections.Generic.Dictionary<string, string>{{"name",Lang.Tran(titan.name, null)}}, "[name]");
            }

            // Rarity and level come from the replay rather than the template, and an unknown
            // rarity leaves both rarity widgets untouched.
            var rarity = Config.Shared.GetRarityById(result.replay.titanRarityId);
            if (rarity != null)
            {
                if (RaritySprite != null)
                {
                    ConfigUtils.SetRaritySpriteColour(RaritySprite, rarity);
                }
                if (RarityName != null)
                {
                    RarityName.text = Lang.Tran(rarity.name, null);
                }  
            }

            if (Level != null)
            {
                var titanLevel = result.replay.titanLevel;
                Level.text = Lang.Tran("battlelogdialog-titan-level", new System.Collections.Generic.Dictionary<string, string>{{"level", titanLevel.ToString()}}, "Level: [level]");
            }
        }
    }
}
