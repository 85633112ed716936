/*
 * Header for the mithril selection list that shows the building template's portrait, and does
 * nothing when the entity has no building template.
 */
using UnityEngine;

public class MithrilUpgradeTreeLeader : MonoBehaviour
{
    public UILabel LeftLabel;
    public PortraitPanelSymbol TopPortraitPanelSymbol;

    public void Setup(TileEntity parent)
    {
        var buildTempl = parent.TemplateAsBuilding;
        if (buildTempl == null)
            return;

        if (TopPortraitPanelSymbol != null)
        {
            TopPortraitPanelSymbol.SetTemplate(buildTempl, 1, false);
        }
    }

    void OnDestroy()
    {
    }
}
