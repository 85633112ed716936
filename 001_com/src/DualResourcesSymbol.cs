/*
 * Shows one or two resource costs by switching between three child symbols: a paired slot for each
 * of two costs and an optional dedicated slot for a lone cost. Every overload funnels into
 * SetCost(cost, extraCost). That method checks which costs ConfigUtils.HasCost accepts, then
 * decides which children are active and fills them.
 */
using UnityEngine;


/// <summary>
/// This symbol displays up to 2 resources.
/// <para>
/// With different art assets per resource. Includes
/// methods for going back and forth between a single
/// resource (using the first symbol) or two resources.
/// </para>
/// </summary>
public class DualResourcesSymbol : MonoBehaviour, Symbolic
{
	public ResourceAmountSymbol InternalRes1;
	public ResourceAmountSymbol InternalRes2;
	public ResourceAmountSymbol InternalSingleRes1;

	/// <summary>
	/// Wraps an amount and a type into a Resource and shows it as a lone cost.
	/// </summary>
	public virtual void SetCost(int amount, com.torvinex.wolf.config.ResourceType resourceType)
	{
      SetCost(ConfigUtils.CreateResource(resourceType,amount));
	}

    /// <summary>
    /// Shows the first 2 items of the array, if found.
    /// </summary>
    /// <param name="costs"></param>
	public virtual void SetCost(com.torvinex.wolf.config.Resource[] costs)
	{
      // A null or empty array returns without touching what is already shown.
      if (costs == null || costs.Length == 0)
      {
        return;
      }
      if (costs.Length == 1)
      {
        SetCost(costs[0]);
      }
      else
      {
        // Two or more entries show the first two; the rest are dropped.
        SetCost(costs[0], costs[1]);
      }
	}

	public virtual void SetCost(com.torvinex.wolf.config.Resource cost, com.torvinex.wolf.config.Resource extraCost = null)
	{
        // Both costs present: the paired slots are shown and the lone-cost slot is hidden.
        if (ConfigUtils.HasCost(cost) && ConfigUtils.HasCost(extraCost))
        {
            GameObjectUtils.SetActiveIfExists(InternalRes1, true);
            if (InternalRes1 != null)
            {
                InternalRes1.SetCost(cost, false);
            }

            if (ConfigUtils.HasCost(extraCost))
            {
                GameObjectUtils.SetActiveIfExists(InternalRes2, true);
                if (InternalRes2 != null)
                {
                    InternalRes2.SetCost(extraCost, false);
                }
            }
            else
            {
                GameObjectUtils.SetActiveIfExists(InternalRes2, false);
            }

            GameObjectUtils.SetActiveIfExists(InternalSingleRes1, false);
        }
        else if (ConfigUtils.HasCost(cost))
        {
            // A lone cost prefers the dedicated slot and falls back to the first paired slot when
            // the dedicated one is unassigned.
            if (InternalSingleRes1 != null)
            {
                GameObjectUtils.SetActiveIfExists(InternalSingleRes1, true);
                InternalSingleRes1.SetCost(cost, false);
                GameObjectUtils.SetActiveIfExists(InternalRes1, false);
                GameObjectUtils.SetActiveIfExists(InternalRes2, false);
            }
            else if (InternalRes1 != null)
            {
                GameObjectUtils.SetActiveIfExists(InternalRes1, true);
                InternalRes1.SetCost(cost, false);
                GameObjectUtils.SetActiveIfExists(InternalSingleRes1, false);
                GameObjectUtils.SetActiveIfExists(InternalRes2, false);
            }
        }
        else
        {
            // With no cost to show, every slot is hidden.
            GameObjectUtils.SetAllActive(false, InternalRes1, InternalRes2, InternalSingleRes1);
        }
	}
}
