/*
 * Holds a main section and an upgrade page inside one upgrade panel and shows only one of them at
 * a time. Populate opens the upgrade page for a building under construction when
 * upgradeScreenIfBuilding is set; otherwise it shows and populates the main section. The upgrade
 * button opens the page, except while work runs, when the base click handling applies. The page is
 * created from upgradePrefab the first time it is needed, and the Ended events of both children
 * end this panel.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class CanvasCtxSections : CanvasContextUpgrade
{
    [SerializeField]
    private CanvasContextBase mainSection;

    [SerializeField]
    private CanvasContextUpgrade upgradePrefab;

    [SerializeField]
    private UIWidget upgradePageArea;

    [SerializeField]
    private CanvasContextUpgrade upgradePage;

    [SerializeField]
    private bool upgradeScreenIfBuilding = true;

	public override void Populate(TileEntity entity)
    {        
        base.Populate(entity);

        if (upgradeScreenIfBuilding && CurrentEntity.Building.BeingBuilt)
        {
            PopulateUpgradePage();
        }
        else if(mainSection)
        {
            GameObjectUtils.SetActiveIfExists(mainSection, true);
            GameObjectUtils.SetActiveIfExists(upgradePage, false);
            // Remove-then-add keeps one handler even though the section is populated again each
            // time this panel is.
            mainSection.Ended -= this.HandleEnded;
            mainSection.Ended += this.HandleEnded;
            mainSection.Populate(entity);

            if (upgradePage)
            {
                 upgradePage.gameObject.SetActive(false);
            }
        }
        
        if (this.UpgradeButton != null)
        {
            this.UpgradeButton.UpdateButtomBackgroundImage();
        }
    }

    private void HandleEnded()
    {
        this.End();
    }

    public override void UpgradeButtonClicked()
    {        
        if (CurrentEntity.Building.WorkInProgress)
        {
            base.UpgradeButtonClicked();
        }
        else
        {
            PopulateUpgradePage();
        }
    }

    private void PopulateUpgradePage()
    {
        GameObjectUtils.SetActiveIfExists(mainSection, false);
        GameObjectUtils.SetActiveIfExists(upgradePage, true);

        // Instantiated only when no page exists yet, so later calls reuse upgradePage. It is
        // parented to upgradePageArea with zero anchor offsets, or to this object when no area is
        // set.
        if (!upgradePage && upgradePrefab)
        {
            var parentObj = upgradePageArea ? upgradePageArea.gameObject : this.gameObject;

            var pageObj = NGUITools.AddChild(parentObj, upgradePrefab.gameObject);
            upgradePage = pageObj.GetComponent<CanvasContextUpgrade>();
            if (upgradePageArea)
            {
                var upgradeWidget = pageObj.GetComponent<UIWidget>();
                if (upgradeWidget)
                {
                    upgradeWidget.SetAnchor(parentObj, 0, 0, 0, 0);
                }
            }
        }

        if (upgradePage)
        {
            // Remove-then-add keeps one handler even though the page can be populated many times.
            upgradePage.Ended -= this.HandleEnded;
            upgradePage.Ended += this.HandleEnded;
            upgradePage.Populate(CurrentEntity);
        }
    }

    /// <summary>
    /// Returns true only when it switched from the upgrade page back to the main section. A
    /// building under construction with upgradeScreenIfBuilding set stays on the page and returns
    /// false.
    /// </summary>
    public override bool TryGoBack()
    {
        if (upgradePage && upgradePage.gameObject.activeSelf)
        {
            if (!upgradeScreenIfBuilding || !CurrentEntity.Building.BeingBuilt)
            {
                GameObjectUtils.SetActiveIfExists(mainSection, true);
                GameObjectUtils.SetActiveIfExists(upgradePage, false);
                return true;
            }
        }

        return false;
    }
}
