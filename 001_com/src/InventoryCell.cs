/*
 * Holds the scene references for one inventory grid slot, and an inventory item fills them in when
 * it populates the cell. Assigning item subscribes to that item's selection changes, so the
 * selected and unselected visuals refresh whenever its selection flips. A click asks the item to
 * select itself.
 */
using UnityEngine;

public class InventoryCell : MonoBehaviour
{
    [SerializeField]
    public PortraitPanelSymbol portrait;

    private BaseInventoryItem _item;
    public BaseInventoryItem item
    {
        get
        {
            return _item;
        }
        set
        {
            this._item = value;

            // Each assignment adds a listener on the new item, which re-reads the cell's current
            // item when it fires.
            _item.SelectionChangeListener += (inventoryItem, b) =>
            {
                UpdateSelection();
            };
        }
    }

    public GameObject noItemContainer;
    public GameObject itemContainer;
    public UILabel statusLabel;
    public Countdown countdown;

    //Container & components for timed+regular inventory item
    public GameObject timedNode;
    public GameObject timedEvoNode;
    public GameObject normalNode;
    public UILabel duplicateNameLabel;
    public UILabel duplicateNameSourceLabel;
    public UILabel evoDuplicateNameSourceLabel;
    public UILabel evoStatusLabel;
    public Countdown evoCountdown;

    public GameObject selected;
    public GameObject unselected;
    public GameObject rarityRoot;

    // Titan Gear specific
    public UIScalingSprite titanGearEquippedTitan;

    public void OnClick()
    {
        this.item.Select();
    }

    public void UpdateSelection()
    {
        // Exactly one of the two roots is shown, driven by the item's Selected flag, so item must
        // be assigned before this runs.
        selected.SetActiveIfExists(this.item.Selected);
        unselected.SetActiveIfExists(!this.item.Selected);
    }
}
