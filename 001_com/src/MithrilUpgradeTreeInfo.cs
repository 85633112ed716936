/*
 * One row of the mithril selection dialog, showing a type's title, description, image and
 * first-level cost, and whether its requirement passes for the building. OnSelected checks the
 * requirement again and charges the first-level cost through Requirements.Act. On success it sets
 * the building's mithril to this type at level 1 and destroys the dialog.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torvinex.wolf.config;

public class MithrilUpgradeTreeInfo : MonoBehaviour
{
    public UIScalingSprite TreeMainImageScalingSprite;
    public UILabel TitleLabel;
    public UILabel DescriptionLabel;

    public DualResourcesSymbol UpgradeMithrilButtonResources;

    public GameObject RequirementPassesContent;
    public GameObject RequirementFailsContent;
    public UILabel LockedDescriptionLabel;

    MithrilSelectDialog _parent;
    EntityBuilding _building;
    MithrilUpgradeData _mithril;

    /// <summary>
    /// Buying a type costs the same as its first level, levels[0], and this returns null when that
    /// level has no costs.
    /// </summary>
    List<Resource> GetPurchaseCost()
    {
        var levelData = _mithril.levels[0];
        if (levelData == null || levelData.costs == null || levelData.costs.Length == 0)
            return null;

        var minList = new List<Resource>();
        minList.AddRange(levelData.costs);
        return minList;
    }

    public void Setup(MithrilSelectDialog parent, MithrilUpgradeData mithril, EntityBuilding building)
    {
        _parent = parent;
        _building = building;
        _mithril = mithril;

        TitleLabel.text = Lang.Tran(_mithril.name, "TITLE");
        DescriptionLabel.text = Lang.Tran(_mithril.description, "Description");
        
        if (TreeMainImageScalingSprite != null && _mithril.mainImage != null)
        {
            ResourceLoader.Instance.LoadInto(TreeMainImageScalingSprite, _mithril.mainImage);
        }

        List<Resource> costs = GetPurchaseCost();
        // levels[0] may have no costs; a free rune shows an empty cost.
        UpgradeMithrilButtonResources.SetCost(costs != null ? costs.ToArray() : new Resource[0]);

        Requirements.EvalResult result = EvaluateRequirement();
        bool passed = result.Passed;

        GameObjectUtils.SetActiveIfExists(RequirementPassesContent, passed);
        GameObjectUtils.SetActiveIfExists(RequirementFailsContent, !passed);

        // Only a failing requirement fills the locked label, with its short messages joined into
        // one list string.
        if (!passed)
        {
            LockedDescriptionLabel.text = ConfigUtils.CreateListString(result.GetShortMessages());
        }
    }

    public void OnSelected()
    {
        // The requirement is checked again on click rather than reusing the Setup result, so the
        // state at click time decides.
        bool reqPassed = EvaluateRequirement().Passed;
        if (!reqPassed)
            return;

        List<Resource> costs = GetPurchaseCost();
        Requirements.Act(costs.GetEnumerator(), result => {
            if (result.Success == true)
            {
                // Level 1 is the first level, whose data is levels[0], matching the cost just
                // paid.
                comms.SetBuildingMithrilCommand.SetMithrilUpgrade(_building, _mithril, 1);

                Destroy(_parent.gameObject);
            }
            else
            if (result.Cancelled == false)
            {
            }
            else
            {
                Logger.InfoCh("UI", "Failed requirements for MithrilUpgradeTreeInfo");
            }
        });
    }

    Requirements.EvalResult EvaluateRequirement()
    {
        // Only the building's entity goes into the context; the other three arguments are null.
        RequirementContext ctx = new RequirementContext(null, null, null, _building.Entity);
        return Requirements.Eval(BasePredicate.Create(_mithril.requirement), ctx);
    }
}
