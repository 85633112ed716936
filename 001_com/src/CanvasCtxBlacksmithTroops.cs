/*
 * Lists the player's troops that can move to a next level, filling a fixed list of slots in order
 * and hiding unused ones. The list is rebuilt on populate and whenever the panel is enabled.
 * Clicking a slot opens the upgrade dialog for that troop's next level, together with the next
 * levels of every upgradable troop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using UnityEngine;

public class CanvasCtxBlacksmithTroops : CanvasContextBase
{
    [SerializeField]
    private List<PortalTroopUpgradeSlot> slots;

    public override void Populate(TileEntity entity)
    {
        base.Populate(entity);
        Refresh();
    }

    void OnEnable()
    {
        Refresh();
    }

    private void Refresh()
    {
        var templates = GetUpgradableTroops();
        // Troops beyond the slot count are not shown: 5 slots and 7 troops leaves the last 2 out,
        // while 3 troops hides slots 4 and 5.
        for (int i = 0; i < slots.Count; i++)
        {
            var slot = slots[i];
            if (i < templates.Count)
            {
                slot.gameObject.SetActive(true);
                slot.troop = templates[i];
                slot.OnClick = SlotClicked;
                slot.SetSelectable(true);
                // The slot shows the level the troop would reach, so a level-2 troop displays 3.
                slot.SetUnlocked((slot.troop.level + 1).ToString());
            }
            else
            {
                slot.gameObject.SetActive(false);
            }
        }
    }

    private void SlotClicked(PortalTroopUpgradeSlot slot)
    {
        var dialog = TroopUpgradeDialog.Show();
        dialog.SetTemplate(EntityConfigUtils.FindNextLevel(slot.troop));
        dialog.SetTroops(GetUpgradableTroops().ConvertAll(troop => EntityConfigUtils.FindNextLevel(troop)));
    }

    /// <summary>
    /// Keeps owned troops that are not at max level and whose next level either has no requirement
    /// or passes it in the session's requirement context. It returns the current-level templates,
    /// not their next levels.
    /// </summary>
    private List<TroopTemplate> GetUpgradableTroops()
    {
        var ownedTroops = Session.Instance.Profile.Troops.GetTroopsAvailable().FindAll(a => a != EntityConfigUtils.FindMaxLevel(a));
        var upgradableTroops = new Dictionary<TroopTemplate, TroopTemplate>();
        foreach (var troopTemplate in ownedTroops)
        {
            var nextTemplate = EntityConfigUtils.FindNextLevel<TroopTemplate>(troopTemplate);
            var hasRequirement = nextTemplate.requirement == null || 
                Requirements.Eval(BasePredicate.Create(nextTemplate.requirement), Session.Instance.RequirementContext).Passed;
            if (nextTemplate != null && hasRequirement)
            {
                upgradableTroops.Add(troopTemplate, nextTemplate);
            }
        }

        return new List<TroopTemplate>(upgradableTroops.Keys);
    }
}
