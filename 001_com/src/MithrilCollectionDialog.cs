/*
 * Builds a summary of the player's mithril: total, used, unused and reset-token counts, plus a
 * grid with one cell per slot up to the configured cap. Setup walks every building and adds it to
 * usedList once per unit of mithril it uses, so list positions line up with grid cells. The first
 * cells are marked used and point at their building, the next ones up to the total are owned, and
 * the rest up to the cap are only active.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class MithrilCollectionDialog : BaseDialog
{
    [SerializeField] SAPooledUITable rowPrefab;
    [SerializeField] MithrilCollectionItem itemPrefab;

    [SerializeField] UILabel totalMithrilLabel;
    [SerializeField] UILabel usedlMithrilLabel;
    [SerializeField] UILabel unusedMithrilLabel;
    [SerializeField] UILabel mithrilResetsLabel;

    [SerializeField] SAPooledUITable table;
    [SerializeField] int rowWidth = 6;

    public static MithrilCollectionDialog Show()
    {
        var asset = Config.UIConfig.mithrilCollectionDialog;
        if (asset != null)
        {
            GameObject go = ResourceLoader.Instance.Load(asset) as GameObject;
            if (go != null)
            {
                var dlg = RootUI.AddDialogPrefab<MithrilCollectionDialog>(go);
                dlg.Setup();
                return dlg;
            }
        }
        return null;
    }

    private void Setup()
    {
        var usedList = new List<EntityBuilding>();

        var profile = Session.Instance.Profile;
        var world = profile.World;
        world.Entities.ForEachBuilding(delegate (EntityBuilding loopBuilding)
        {
            var mithrilData = loopBuilding.Entity.Mithril;
            if (mithrilData != null)
            {
                int mithrilUsed = ConfigUtils.CalcMithrilUsed(mithrilData.Data, mithrilData.Level);

                for (int i = 0; i < mithrilUsed; ++i)
                {
                    usedList.Add(loopBuilding);
                }
            }

            return true;
        });

        int unusedMithril = profile.Resources.Get(ResourceType.Mithril);
        int usedMithril = usedList.Count;
        // The total owned is the spare mithril resource plus the units counted as used in
        // buildings.
        int totalPlayerMithril = unusedMithril + usedMithril;

        int mithrilResets = profile.Resources.Get(ResourceType.MithrilResetToken);

        PopulateUtil.Populate(totalMithrilLabel, StringUtils.AddCommasToNumber(totalPlayerMithril));
        PopulateUtil.Populate(usedlMithrilLabel, StringUtils.AddCommasToNumber(usedMithril));
        PopulateUtil.Populate(unusedMithrilLabel, StringUtils.AddCommasToNumber(unusedMithril));
        PopulateUtil.Populate(mithrilResetsLabel, StringUtils.AddCommasToNumber(mithrilResets));

        var maxMithril = Config.Shared.globals.mithrilCap;
        // Rounds up to whole rows: with a cap of 20 and rowWidth 6, (20 + 5) / 6 gives 4 rows of
        // 24 cells, and cells 20 to 23 are set inactive.
        int rows = (maxMithril + rowWidth - 1) / rowWidth;
        table.Populate((parentTable, index) =>
        {
            var row = parentTable.GetPooledInstance(rowPrefab);
            row.RemoveAll();

            // Each row starts at index * rowWidth, so row 2 with a width of 6 covers cells 12 to
            // 17.
            int startIndex = index * rowWidth;
            row.Populate((innerTable, rowIndex) =>
            {
                int itemIndex = startIndex + rowIndex;

                var item = innerTable.GetPooledInstance(itemPrefab);
                item.Setup(itemIndex < maxMithril, itemIndex < totalPlayerMithril, (itemIndex < usedList.Count) ? usedList[itemIndex] : null);

                return item.gameObject;
            }, rowWidth);

            return row.gameObject;
        }, rows);
    }
}
