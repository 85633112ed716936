/*
 * Drives one category tab in the inventory dialog. Setup stores the owning dialog and the category
 * and fills the label with a translated name. Clicks are passed back to the dialog, which then
 * toggles the selected or unselected visuals through SetSelected.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class InventoryCategoryItem : MonoBehaviour
{
    [SerializeField]
    private GameObject SelectedRoot;

    [SerializeField]
    private GameObject UnselectedRoot;

    [SerializeField]
    private UILabel NameLabel;

    private InventoryCategoryType inventoryCategoryType;
    private InventoryDialogNew inventoryDialog;

    public InventoryCategoryType InventoryCategoryType
    {
        get { return this.inventoryCategoryType; }
    }

    public void Setup(InventoryDialogNew inventoryDialog, InventoryCategoryType inventoryCategoryType)
    {
        this.inventoryDialog = inventoryDialog;
        this.inventoryCategoryType = inventoryCategoryType;
        // The translation key is built from the enum value's name, so a value named X looks up
        // "inventory-category-X".
        PopulateUtil.Populate(this.NameLabel, Lang.Tran("inventory-category-" + inventoryCategoryType.ToString()));
    }

    public void OnClick()
    {
        // Setup must run first, because before then inventoryDialog is null.
        this.inventoryDialog.CategoryPressed(this);
    }

    public void SetSelected(bool selected)
    {
        SelectedRoot.SetActiveIfExists(selected);
        UnselectedRoot.SetActiveIfExists(!selected);
    }
}
