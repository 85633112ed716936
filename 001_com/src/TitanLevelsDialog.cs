/*
 * Lists every titan level from 2 up to the rarity's maximum, one TitanLevelsItem row per level,
 * under a title naming the titan and its enhance material, then scrolls to the player's current
 * level. Show loads the prefab and hands the titan id to Setup.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class TitanLevelsDialog : BaseDialog
{
    [SerializeField]
    private SAPooledUITable table;

    [SerializeField]
    private TitanLevelsItem itemPrefab;

    public static void Show(string titanId)
    {
        GameObject uiPrefab = (GameObject)ResourceLoader.Instance.Load(Config.UIConfig.titanLevelsDialog);

        if (uiPrefab != null)
        {
            var dialog = RootUI.AddDialogPrefab<TitanLevelsDialog>(uiPrefab);

            dialog.Setup(titanId);
        }
    }

    private void Setup(string titanId)
    {
        var titanTemplate = Config.Shared.GetTitanById(titanId);
        EnhanceMaterialTemplate template = null;
        // The first enhance material whose element equals the titan's element supplies the
        // material name; without a match the text falls back to the primus translation.
        foreach (EnhanceMaterialTemplate t in Config.Shared.enhanceMaterials)
        {
            if (t.materialElement == titanTemplate.elementType)
            {
                template = t;
                break;
            }
        }
        string material = template == null ? Lang.Tran("primus") : Lang.Tran(template.name);
        var dict = new Dictionary<string, string>
        {
            {"titan", Lang.Tran(titanTemplate.name)},
            {"material", material},
        };
        Dialog.Title = Lang.Tran("titan-levels-title", dict);

        // The titan-specific description key is used only when it is set and has a translation.
        if(titanTemplate.spellTreeDescriptionOverride != null && Lang.HasTran(titanTemplate.spellTreeDescriptionOverride))
        {
            Dialog.Desc = Lang.Tran(titanTemplate.spellTreeDescriptionOverride, dict);
        }
        else
        {
            Dialog.Desc = Lang.Tran("titan-levels-desc", dict);
        }

        Rarity r = titanTemplate.GetRarity();
        var maxLevel = r.maxTitanLevelRange.max;
        var levels = new List<int>();
        // Level 1 gets no row because each row compares a level with the one below it; a maximum
        // of 10 gives rows 2 through 10.
        for (int l = 2; l < maxLevel + 1; l++)
        {
            levels.Add(l);
        }

        table.Populate<TitanLevelsItem, int>(itemPrefab, levels, (panel, level) =>
        {
            panel.Setup (titanTemplate, level);
        });

        PlayerTitans userTitanCardsData = Session.Instance.Profile.Titans;
        var titanLevel = userTitanCardsData.GetTitanLevel(titanTemplate.id);

        table.Refresh (true);

        // The row index is the level minus 2, so level 5 scrolls to index 3, the row for level 5,
        // and level 1 clamps to the first row; Refresh runs first so the rows exist.
        table.ScrollToIndex(Mathf.Max(titanLevel - 2, 0), 12f);
    }
}
