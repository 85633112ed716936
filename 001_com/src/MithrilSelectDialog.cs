/*
 * Dialog that lists the mithril types a building's template offers so the player can pick one.
 * Show loads and adds the prefab and calls Setup, which puts every type into a single section.
 * That section has a MithrilUpgradeTreeLeader header for the building and one
 * MithrilUpgradeTreeInfo row per type, each given this dialog so it can close it after a purchase.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class MithrilSelectDialog : BaseDialog
{
    [SerializeField] SAPooledUITable table;
    public MithrilUpgradeTreeLeader LeaderPrefab;
    public MithrilUpgradeTreeInfo InfoPrefab;

    TileEntity entity = null;

    #region Internal

    public static void Show(TileEntity tileEntity)
    {
        var asset = Config.UIConfig.mithrilSelectDialog;
        if ( asset != null )
        {
            GameObject go = ResourceLoader.Instance.Load(asset) as GameObject;
            if (go != null)
            {
                var dlg = RootUI.AddDialogPrefab<MithrilSelectDialog>(go);
                dlg.Setup( tileEntity );
            }
        }
    }

    private void Setup(TileEntity tileEntity)
    {
        this.entity = tileEntity;
        var buildTempl = tileEntity.TemplateAsBuilding;
        // Without a building template or mithril data, the table is left unpopulated.
        if (buildTempl == null || buildTempl.mithrilUpgradeData == null)
            return;

        List<List<MithrilUpgradeData>> sections = new List<List<MithrilUpgradeData>>();
        sections.Add(new List<MithrilUpgradeData>());
        sections[0].AddRange(buildTempl.mithrilUpgradeData);
        table.PopulateSections<MithrilUpgradeData>(sections, PopulateSectionHandle, PopulateSectionRowHandle);
    }

    private GameObject PopulateSectionHandle(SAPooledUITable table, int sectionIndex)
    {
        MithrilUpgradeTreeLeader instance = table.GetPooledInstance<MithrilUpgradeTreeLeader>(LeaderPrefab);
        // This uses the entity stored by Setup, which must be assigned before the table is
        // populated.
        instance.Setup(this.entity);
        return instance.gameObject;
    }

    private GameObject PopulateSectionRowHandle(SAPooledUITable table, MithrilUpgradeData item, int sectionIndex, int rowIndex)
    {
        MithrilUpgradeTreeInfo instance = table.GetPooledInstance<MithrilUpgradeTreeInfo>(InfoPrefab);
        instance.Setup(this, item, entity.Building);
        return instance.gameObject;
    }

    #endregion
}
