/*
 * Works out whether a building's charge action button is shown and what it displays, and runs a
 * building's main action when asked. UpdateCostActionButton shows the button only when the
 * entity's charges component supplies button text. It then shows either the next charge's first
 * cost or an amount of zero. Act checks the building template in a fixed priority order: titan
 * browsing first, then troop selection, then enqueueing a charge command.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public static class BuildingActionsHelper
{
    public static void UpdateCostActionButton(ButtonSymbol button, TileEntity entity)
    {
        // A missing or destroyed Unity button compares false, so nothing is touched.
        if (!button)
        {
            return;
        }

        string buttonText = null;
        Resource cost = null;

        if (entity != null)
        {
            BuildingTemplate building = entity.TemplateAsBuilding;

            // Charges count only when the template defines some and no work is in progress;
            // otherwise buttonText stays null and the button is hidden.
            if (building.charges.Length > 0 && !entity.Building.WorkInProgress)
            {
                EntityBuildingCharges charges = entity.FindComponent<EntityBuildingCharges>();
                if (charges != null)
                {
                    buttonText = charges.GetChargeButtonText();
                    BuildingCharge nextCharge = charges.GetNextChargable();
                    cost = charges.GetFirstCost(nextCharge);
                }
            }
        }

        // Button text alone decides visibility: a cost with no text still hides the button.
        if (string.IsNullOrEmpty(buttonText))
        {
            button.gameObject.SetActive(false);
        }
        else
        {
            button.gameObject.SetActive(true);
            button.SetText(buttonText);

            ResourceAmountSymbol symbol = button.GetComponent<ResourceAmountSymbol>();
            if (symbol)
            {
                if (ConfigUtils.HasCost(cost))
                {
                    symbol.SetCost(cost, false);
                }
                else
                {
                    // Without a cost, zero is shown explicitly so an earlier cost does not stay on
                    // the symbol.
                    symbol.SetAmount(0, false);
                }
            }
        }
    }

    public static void Act(TileEntity entity)
    {
        if (entity == null)
        {
            return;
        }

        BuildingTemplate building = entity.TemplateAsBuilding;

        // Order matters: a building with maxTitanLevel above 0 opens the titan panel even if it
        // also provides troops or has charges.
        if (building.maxTitanLevel > 0)
        {
            BattleSetupBrowseTitanPanel.Show();
        }
        else if (building.providesTroop != null || building.banner != null)
        {
            bool prefill = Session.Instance.Profile.Troops.ShouldPrefillSquadSlots();
            BattleSetupTroopSelector.Show(null, null, prefill);
        }
        else if (building.charges.Length > 0)
        {
            EntityBuildingCharges charges = entity.FindComponent<EntityBuildingCharges>();
            if (charges != null)
            {
                comms.ChargeBuildingCommand.TryAndEnqueue(charges);
            }
        }
    }
}
