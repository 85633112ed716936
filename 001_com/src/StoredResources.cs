/*
 * Keeps an amount per resource type with an optional per-type cap and clamps at zero unless
 * NegativeAllowed. It raises Changed with the new total and the delta whenever a stored amount
 * changes. All add and spend paths funnel into Set, so caps, the zero floor and the event apply to
 * each of them; Set(Resource[]) alone writes straight to the table. Mithril, its reset token,
 * PrestigeReset and Astralite read as 0 and are capped at 0 while their feature flags are off.
 */
using com.torvinex.wolf.config;
using System;
using System.Collections.Generic;
using System.Linq;

public class StoredResources
{
    public delegate int ResourceCapDelegate(ResourceType type);

    public delegate void ResourceChangedDelegate(ResourceType type, int total, int delta);

    public StoredResources.ResourceCapDelegate CapDelegate;

    /// <summary>
    /// Receives the type and the amount cut off by the cap.
    /// </summary>
    public Action<ResourceType, int> OnResourceClippedByCap;

    public readonly Dictionary<ResourceType, int> ResourcesByType = new Dictionary<ResourceType, int>();

    public bool NegativeAllowed;

    public event ResourceChangedDelegate Changed;

    public void SetFrom(IEnumerable<Resource> resources)
    {
        // After clearing, each Set compares against 0, so Changed reports every nonzero amount as
        // its full delta, and zero amounts leave no entry.
        ResourcesByType.Clear();
        foreach (Resource res in resources)
        {
            Set(res);
        }
    }

    public int Get(ResourceType resourceType)
    {
        if (resourceType == ResourceType.Mithril || resourceType == ResourceType.MithrilResetToken)
        {
            if (!FeatureFlags.CheckFlag("mithril", false))
            {
                return 0;
            }
        }
        if (resourceType == ResourceType.PrestigeReset && !FeatureFlags.CheckFlag("ancientPrestiging", false))
        {
            return 0;
        }
        if (resourceType == ResourceType.Astralite)
        {
            if (!FeatureFlags.CheckFlag("astraliteEnabled", false))
            {
                return 0;
            }
        }
        int result;
        // Types never stored read as 0.
        ResourcesByType.TryGetValue(resourceType, out result);
        return result;
    }

    public bool CanAfford(Resource res)
    {
        // A null cost or an NA type is always affordable.
        return res == null || CanAfford(res.type, res.amount);
    }

    public bool CanAfford(ResourceType type, int amount)
    {
        return type == ResourceType.NA || Get(type) >= amount;
    }

    public void Spend(StoredResources resources)
    {
        // Only nonzero entries are spent.
        foreach (KeyValuePair<ResourceType, int> resourcesByType in resources.ResourcesByType)
        {
            if (resourcesByType.Value != 0)
            {
                Spend(resourcesByType.Key, resourcesByType.Value);
            }
        }
    }

    public void Spend(IEnumerable<Resource> resources)
    {
        foreach (Resource resource in resources)
        {
            if (resource != null)
            {
                Spend(resource);
            }
        }
    }

    public void Spend(Resource resource)
    {
        if (resource != null)
        {
            Add(resource.type, -resource.amount);
        }
    }

    public void Spend(ResourceType resourceType, int value)
    {
        Add(resourceType, -value);
    }

    public void Add(IEnumerable<Resource> resources)
    {
        foreach (Resource resource in resources)
        {
            Add(resource);
        }
    }

    public void Add(StoredResources resources)
    {
        foreach (KeyValuePair<ResourceType, int> resourcesByType in resources.ResourcesByType)
        {
            Add(resourcesByType.Key, resourcesByType.Value);
        }
    }

    public int Add(Resource resource)
    {
        return (resource != null) ? Add(resource.type, resource.amount) : 0;
    }

    /// <summary>
    /// Returns the change actually applied after capping and clamping; e.g. with cap 100 and 90
    /// held, adding 30 sets 100, reports 20 clipped, fires Changed with delta 10 and returns 10.
    /// </summary>
    public int Add(ResourceType resourceType, int value)
    {
        int previousAmount = Get(resourceType);
        int newAmount = previousAmount + value;
        Set(resourceType, newAmount);
        return Get(resourceType) - previousAmount;
    }

    public void Set(Resource resource)
    {
        Set(resource.type, resource.amount);
    }

    public void Set(ResourceType resourceType, int value)
    {
        int previousAmount = Get(resourceType);
        int cap = GetCap(resourceType);
        // A negative cap means no cap; with no CapDelegate, GetCap returns -1.
        if (cap >= 0 && value > cap)
        {
            if (OnResourceClippedByCap != null)
            {
                OnResourceClippedByCap(resourceType, value - cap);
            }
            value = cap;
        }
        if (value < 0 && !NegativeAllowed)
        {
            value = 0;
        }
        // The value is written and listeners notified only when the clamped value differs from the
        // current one.
        if (value != previousAmount)
        {
            ResourcesByType[resourceType] = value;
            if (Changed != null)
            {
                Changed(resourceType, value, value - previousAmount);
            }
        }
    }

    public int GetCap(ResourceType type)
    {
        if (type == ResourceType.Mithril || type == ResourceType.MithrilResetToken)
        {
            if (!FeatureFlags.CheckFlag("mithril", false))
            {
                return 0;
            }
        }
        if (type == ResourceType.PrestigeReset && !FeatureFlags.CheckFlag("ancientPrestiging", false))
        {
            return 0;
        }
        if (type == ResourceType.Astralite && !FeatureFlags.CheckFlag("astraliteEnabled", false))
        {
            return 0;
        }
        return (CapDelegate == null) ? -1 : CapDelegate(type);
    }

    public void Set(Resource[] resources)
    {
        foreach (Resource resource in resources)
        {
            // Bypasses caps, the zero floor, the feature gates and the Changed event.
            ResourcesByType[resource.type] = resource.amount;
        }
    }

    public void AddTo(StoredResources target)
    {
        foreach (ResourceType key in ResourcesByType.Keys)
        {
            // Reads through Get, so gated types contribute 0 while their flags are off.
            target.Add(key, Get(key));
        }
    }

    public List<Resource> GetList()
    {
        List<Resource> list = new List<Resource>();
        foreach (KeyValuePair<ResourceType, int> resourcesByType in ResourcesByType)
        {
            list.Add(ConfigUtils.CreateResource(resourcesByType.Key, resourcesByType.Value));
        }
        return list;
    }

    public IEnumerable<Resource> CreateTos()
    {
        // The query is deferred: it reads the table when it is enumerated, not when it is called.
        return from resource in ResourcesByType
        select CreateResource(resource.Key, resource.Value);
    }

    public Resource CreateResource(ResourceType type, int amount)
    {
        return ConfigUtils.CreateResource(type, amount);
    }
}
