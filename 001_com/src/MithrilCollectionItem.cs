/*
 * Sets one mithril grid cell's active, owned and used nodes. For a used cell it also sets a
 * tooltip naming the building and its level, and the mithril type and level drawn in that type's
 * highlight colour.
 */
using System.Collections.Generic;
using UnityEngine;

public class MithrilCollectionItem : MonoBehaviour
{
    [SerializeField] GameObject activeNode;
    [SerializeField] GameObject ownedNode;
    [SerializeField] GameObject usedNode;
    [SerializeField] CustomTextTooltipAnchor tooltip;

    public void Setup(bool active, bool owned, EntityBuilding useBuilding = null)
    {
        GameObjectUtils.SetActiveIfExists(activeNode, active);
        GameObjectUtils.SetActiveIfExists(ownedNode, owned);
        GameObjectUtils.SetActiveIfExists(usedNode, useBuilding != null);

        // The tooltip is written only when a building is given; other cells leave it untouched.
        if (useBuilding != null && tooltip != null)
        {
            var buildingTemplate = useBuilding.TemplateAsBuilding;
            var mithrilData = useBuilding.Entity.Mithril;
            var mithrilTemplate = mithrilData.Data;

            const string format = "mithril-select-info-format";
            Dictionary<string, string> args = new Dictionary<string, string>();
            args.Add("building", EntityConfigUtils.GetName(buildingTemplate));
            args.Add("level", StringUtils.AddCommasToNumber(buildingTemplate.level));
            // The colour is wrapped in square brackets, the form NGUI uses for inline colour
            // markup inside the translated format.
            args.Add("color", "[" + mithrilTemplate.hightlightColour + "]");
            args.Add("mithril", Lang.Tran(mithrilTemplate.name));
            args.Add("mlevel", StringUtils.AddCommasToNumber(mithrilData.Level));
            var body = Lang.Tran(format, args);

            tooltip.Set(Lang.Tran("resource-mithril"), body);
        }
    }
}
