/*
 * Announces that bidding has started for one relic. Show loads the prefab named in the UI config,
 * adds it as a dialog and calls SetupForRelic. SetupForRelic stores the relic data and fills the
 * image and name. GotoKingdomClicked later uses the stored data to navigate.
 */
using com.torvinex.wolf.config;

using UnityEngine;

public class RelicWarBiddingStartedDialog : BaseDialog {
    [SerializeField]
    private UIScalingSprite relicSprite;
    
    [SerializeField]
    private UILabel relicName;

    private RelicData relicData;

    public static void Show(string relicId) {
        // If the prefab does not load or has no controller, nothing is shown or set up.
        var rootPrefab = (GameObject) ResourceLoader.Instance.Load(Config.Shared.uiConfig.relicWarBiddingStartedDialog, false);

        if (rootPrefab != null) {
            var instance = RootUI.AddDialogPrefab(rootPrefab);

            RelicWarBiddingStartedDialog controller = instance.GetComponent<RelicWarBiddingStartedDialog>();

            if (controller != null)
            {
                controller.SetupForRelic(relicId);
            }
        }
    }

    public void SetupForRelic(string relicId) {
        relicData = Config.Shared.GetRelicById(relicId);

        // An unknown relic id leaves the image and name untouched. relicData stays null, so the
        // go-to button does nothing away from the alliance map.
        if (relicData == null) {
            return;
        }

        if (relicSprite != null) {
            if (relicData.mainImage != null) {
                GameObjectUtils.SetActiveIfExists(relicSprite, true);
                ResourceLoader.Instance.LoadInto(relicSprite, relicData.mainImage);
            } else {
                GameObjectUtils.SetActiveIfExists(relicSprite, false);
            }
        }

        PopulateUtil.Populate(relicName, Lang.Tran(relicData.name));
    }

    // Callback from inside button.
    public void GotoKingdomClicked() {
        // current alliance map exists we're already on it?
        if (AllianceMap.Current) {
            // Already on the alliance map, so only closing the dialog is needed.
            Close();

            return;
        }

        // Otherwise go there and select the proper building.
        if (relicData != null) {
            // Navigates by the upgrade path id of the relic's alliance project. The dialog itself
            // is not closed here.
            Session.Instance.Scenes.GotoAllianceMapAndSelectProjectByUpgradePath(relicData.relicType.allianceProject.upgradePath.id);
        }
    }
}
