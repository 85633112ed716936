/*
 * Lists the player's owned boosts in a pooled grid and reports the one the player picks. Show
 * instantiates the dialog and stores the callback and filter before Unity calls Start, so the
 * first Populate already uses them. Start also subscribes to inventory changes so the grid
 * rebuilds while the dialog is open, and OnDestroy unsubscribes. Boosts tied to the active event
 * are moved to the front before the grid is filled.
 */
using System;
using UnityEngine;
using com.torvinex.wolf.config;

public class BoostSelectorDialog : BaseDialog
{
    public BoostSelectorItem ItemPrefab;
    public SAPooledUITable Grid;
    public BoostPurchaseDialog PurchaseDialogPrefab;
    public ButtonSymbol MoreButton;
    public ButtonSymbol MoreInfo;

    private Action<BaseBoost> onBoostSelected;
    private Predicate<BaseBoost> filter;
    public string TutorialSlideId = "battleBoosts";

    protected override void Start()
    {
        base.Start();
        Session.Instance.Profile.Inventory.InventoryChanged += OnBoostsChanged;
        Populate();
    }

    private void OnDestroy()
    {
        // The handler is only removed when the session still has a profile.
        if(Session.HasProfile)
        {
            Session.Instance.Profile.Inventory.InventoryChanged -= OnBoostsChanged;
        }
    }

    private void OnBoostsChanged()
    {
        Populate();
    }

    private void Populate()
    {
        var ownedBoosts = Session.Instance.Profile.Inventory.FindOwnedBoosts(filter);

        var runningEventBoostIds = ResourceDropEventUtils.GetAllBattleBoostIdsRelatedToActiveEvent(TileWorld.Primary);
        // Moving a match to index 0 shifts the earlier items up by one and leaves later indices
        // untouched, so the loop still visits each item once; [A, E1, B, E2] becomes [E1, A, B,
        // E2] and then [E2, E1, A, B], with later event boosts ending up first.
        for (int i = 0, len = ownedBoosts.Count; i < len; i++)
        {
            var boost = ownedBoosts[i];
            var isResourceBoost = runningEventBoostIds.Exists(x => x == boost.boost.id);
            if (isResourceBoost)
            {
                ownedBoosts.RemoveAt(i);
                ownedBoosts.Insert(0, boost);
            }
        }

        Grid.Populate(ItemPrefab, ownedBoosts, (ui, item) =>
        {
            ui.Setup(item, boost =>
            {
                // The callback runs before Close, so the caller receives the choice while the
                // dialog still exists.
                if (onBoostSelected != null)
                {
                    onBoostSelected(boost);
                }

                Close();
            });
        });

        if (MoreButton != null)
        {
            if (BoostPurchaseDialog.HasPurchasableChest())
            {
                MoreButton.Enable();
            }
            else
            {
                MoreButton.Disable();
            }
        }

        var tutorialSlides = Config.Shared.GetTutorialSlideById(TutorialSlideId);
        // Once hidden here, the info button is not shown again by later Populate calls.
        if (tutorialSlides == null)
        {
            MoreInfo.Disable();
            MoreInfo.gameObject.SetActive(false);
        }
    }

    public void OnClickMore()
    {
        BoostPurchaseDialog.Show(PurchaseDialogPrefab);
    }

    public void OnMoreInfo()
    {
        TutorialSlideDialog.ShowDialog(TutorialSlideId);
    }

    public static BoostSelectorDialog Show(Action<BaseBoost> onBoostSelected,Predicate<BaseBoost> filter = null)
    {
        var prefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.boostSelectorDialog);
        var result = RootUI.AddDialogPrefab(prefab).GetComponent<BoostSelectorDialog>();
        // Assigned after AddDialogPrefab returns but before Unity's Start runs, which is what lets
        // Populate see them.
        result.onBoostSelected = onBoostSelected;
        result.filter = filter;
        return result;
    }
}
