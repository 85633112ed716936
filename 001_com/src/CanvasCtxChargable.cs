/*
 * Shows the charge state of a building with charges. Update runs every frame: when no work is
 * running and something can be charged, it enables the boost button with the next charge's title,
 * costs and a description. When work runs or everything is charged, it clears the labels, hides
 * every cost symbol and disables the button. Cost symbols are rebuilt only when needToUpdateCosts
 * is set, which happens at start, on enable and on the charges' Changed event. Populate subscribes
 * to Changed, and OnDestroy unsubscribes from the last charges.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class CanvasCtxChargable : CanvasContextBase
{
    [SerializeField]
    private ButtonSymbol BoostButton;
    
    [SerializeField] private UILabel titleLabel;
    [SerializeField] private UILabel descLabel;
    [SerializeField] private ResourceAmountSymbol[] costSymbols;
    [SerializeField]
    private ResourceAmountSymbol singleCostSymbol;

    private EntityBuildingCharges charges;
    /// <summary>
    /// Starts true so the first frame with a chargeable item builds the cost symbols.
    /// </summary>
    private bool needToUpdateCosts = true;

    public override void Populate(TileEntity entity)
    {
        base.Populate(entity);
        this.charges = entity.FindComponent<EntityBuildingCharges>();
        // Removing first avoids a second subscription when the same entity is populated again.
        charges.Changed -= OnChargesChanged;
        charges.Changed += OnChargesChanged;

        // Called directly so the labels are right immediately instead of on the next frame.
        this.Update();
    }

    void OnDestroy()
    {
        if (this.charges != null)
        {
            this.charges.Changed -= OnChargesChanged;
        }
    }

    void OnEnable()
    {
        needToUpdateCosts = true;
    }

    private void OnChargesChanged()
    {
        needToUpdateCosts = true;
    }

    void Update()
    {
        if (CurrentEntity != null && charges != null)
        {
            if (CurrentEntity.Building.WorkInProgress)
            {
                titleLabel.text = string.Empty;
                descLabel.text = string.Empty;
                foreach (var symbol in costSymbols)
                {
                    symbol.gameObject.SetActive(false);
                }
                GameObjectUtils.SetActiveIfExists(singleCostSymbol, false);
                BoostButton.Disable();
            }
            else
            {
                var nextChargable = charges.GetNextChargable();
                if (nextChargable != null)
                {
                    BoostButton.Enable();
                    titleLabel.text = charges.GetChargeButtonText();

                    // Costs are rebuilt only after a change, while the title and description are
                    // rewritten every frame.
                    if (this.needToUpdateCosts)
                    {
                        UpdateCosts();
                        this.needToUpdateCosts = false;
                    }

                    // Update desc
                    if (charges.Charges > 0)
                    {
                        // A positive Charges count shows the remaining boost time; zero shows the
                        // default behaviour description.
                        var msg = DateUtils.CreateFriendlyTimeSpanString(charges.GetChargeTimeRemaining());
                        descLabel.text = Lang.Tran("boost-remaining-time", new Dictionary<string, string> { { "time", msg } }, "[time] Boost Remaining");
                    }
                    else
                    {
                        descLabel.text = Lang.Tran("manawell-behavior-desc", string.Empty);
                    }
                }
                else // Fully charged
                {
                    titleLabel.text = Lang.Tran("building-fullcharge", "Fully Charged");
                    descLabel.text = string.Empty;
                    BoostButton.Disable();
                    foreach (var symbol in costSymbols)
                    {
                        symbol.gameObject.SetActive(false);
                    }
                    GameObjectUtils.SetActiveIfExists(singleCostSymbol, false);
                }
            }
        }
    }

    public void BoostClicked()
    {
        if (charges != null)
        {
            comms.ChargeBuildingCommand.TryAndEnqueue(charges);
        }
    }

    /// <summary>
    /// Uses the single-cost symbol on its own when it exists and the charge has exactly one cost.
    /// Otherwise the symbol list is filled in order and any extra symbols are hidden: 2 costs and 4
    /// symbols show the first 2. Costs beyond the number of symbols are not shown.
    /// </summary>
    private void UpdateCosts()
    {
        if (CurrentEntity != null && charges != null)
        {
            BuildingCharge charge = charges.GetNextChargable();

            // Update cost
            if (this.singleCostSymbol != null && charge.costs.Length == 1)
            {
                GameObjectUtils.SetActiveIfExists(this.singleCostSymbol, true);
                singleCostSymbol.SetCost(charges.GetFirstCost(charge));
                foreach (var symbol in this.costSymbols)
                {
                    symbol.gameObject.SetActive(false);
                }
            }
            else
            {
                for (var i = 0; i < costSymbols.Length; i++)
                {
                    GameObjectUtils.SetActiveIfExists(this.singleCostSymbol, false);
                    var symbol = costSymbols[i];
                    if (i < charge.costs.Length)
                    {
                        symbol.gameObject.SetActive(true);
                        symbol.SetCost(charges.GetCost(charge, i));
                    }
                    else
                    {
                        symbol.gameObject.SetActive(false);
                    }
                }
            }
        }
    }
}
