/*
 * Extends the upgrade panel for a troop-producing building. After the base populate it picks the
 * troop to feature, preferring the troop the next level provides and falling back to the current
 * level's troop. That troop is shown in the portrait and the next-level labels. The rooster badge
 * gets a formula counting available troops not yet seen, and the badge is refreshed each time the
 * panel is enabled.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class CanvasCtxBarrack : CanvasContextUpgrade
{
    [SerializeField] private UILabel nextLvlName;
    [SerializeField] private UILabel nextLvlDesc;
    [SerializeField] private PortraitPanelSymbol portrait;
    [SerializeField] private RoosterSymbol rooster;

    public override void Populate(TileEntity entity)
    {
        base.Populate(entity);
        TroopTemplate tTemplate = null;
        // If the next level provides no troop, or there is no next level, the current level's
        // troop is shown instead.
        var nextLevelTemplate = EntityConfigUtils.FindNextLevel<BuildingTemplate>(buildingTemplate);
        if (nextLevelTemplate != null && nextLevelTemplate.providesTroop != null)
        {
            tTemplate = nextLevelTemplate.providesTroop;
        }
        else
        {
            tTemplate = buildingTemplate.providesTroop;
        }
        if (portrait)
        {
            portrait.SetTemplate(tTemplate);
            UpgradeButton.UpdateButtomBackgroundImage();
        }

        // While work runs the title reads Skip. With no next level the title is cleared and the
        // description says all levels are unlocked.
        if (nextLevelTemplate != null)
        {
            var building = entity.Building;
            if (building.WorkInProgress)
            {
                PopulateUtil.Populate(nextLvlName, Lang.Tran("button-skip", "Skip"));
            }
            else
            {
                PopulateUtil.Populate(nextLvlName, Lang.Tran("upgrade-unlocks-troop", "troop", EntityConfigUtils.GetName(tTemplate), "Unlocks [troop]"));
            }
            PopulateUtil.Populate(nextLvlDesc, EntityConfigUtils.GetDesc(tTemplate));
        }
        else
        {
            PopulateUtil.Populate(nextLvlName, string.Empty);
            PopulateUtil.Populate(nextLvlDesc, Lang.Tran("upgrade-lvl-unlocked", "All levels unlocked."));
        }
        SetUpRooster();
    }

    public void ChangeTroopsClicked()
    {
        // Opens the troop selector with no preset arguments, passing along the profile's choice
        // about prefilling squad slots.
        bool prefillSquadSlots = Session.Instance.Profile.Troops.ShouldPrefillSquadSlots();
        BattleSetupTroopSelector.Show(null, null, prefillSquadSlots);
    }

    void OnEnable()
    {
        if(rooster != null) {
            rooster.Refresh();
        }
    }

    private void SetUpRooster()
    {
        if(rooster != null) {
            rooster.SetRoosterFormula(GetNewTroopCount);
        }
    }

    /// <summary>
    /// The badge value is the available troop count minus the count stored for the rooster: 7
    /// available and 5 stored gives 2. A stored count above the total gives a negative number.
    /// </summary>
    private int GetNewTroopCount()
    {
        int seenTroops = RoosterUtils.GetRoosterValue(RoosterType.TroopsAvailableCount);
        int totalTroops = Session.Instance.Profile.Troops.GetTroopsAvailable().Count;
        return totalTroops - seenTroops;
    }
}
