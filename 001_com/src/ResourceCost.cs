using System;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;

/// <summary>
/// Utility class to provide cost information when buying resources.
/// </summary>
public static class ResourceCost
{
    /// <summary>
    /// Gets the cost to buy resource.
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="amount">Amount.</param>
    /// <param name="pointsEvent">Points event.</param>
    public static int GetCostToBuyResource(ResourceType type, int amount, PointsEvent pointsEvent = null)
    {
        // The shortcut overloads read prices from the shared config.
        return GetCostToBuyResource(Config.Shared, type, amount, pointsEvent);
    }

    public static int GetCostToBuyResource(Resource resource, PointsEvent pointsEvent = null)
    {
        return GetCostToBuyResource(Config.Shared, resource.type, resource.amount, pointsEvent);
    }

    public static int GetCostToBuyResource(GameConfig gameConfig, Resource resource, PointsEvent pointsEvent = null)
    {
        return GetCostToBuyResource(gameConfig, resource.type, resource.amount, pointsEvent);
    }

    /// <summary>
    /// Gets the cost to buy resource.
    /// </summary>
    /// <returns>The cost to buy resource.</returns>
    /// <param name="gameConfig">Game config.</param>
    /// <param name="type">Type.</param>
    /// <param name="amount">Amount.</param>
    /// <param name="pointsEvent">Points event.</param>
    public static int GetCostToBuyResource(GameConfig gameConfig, ResourceType type, int amount, PointsEvent pointsEvent = null)
    {
        int roundedCost;
        double cost = GetCost(gameConfig, type, amount, pointsEvent);
        // Rounds to two significant digits and never charges less than 1.
        roundedCost = RoundToSignificantDigits(cost, 2);

        // the cost is always at least 1
        if (roundedCost < 1)
        {
            roundedCost = 1;
        }

        return roundedCost;
    }

    private static double GetCost(GameConfig gameConfig, ResourceType type, int amount, PointsEvent pointsEvent)
    {
        switch (type)
        {
            case ResourceType.Gold:
                // Price follows a power law: cost = Co * Base^(log_Factor(amount) + Modifier), so
                // it grows like amount^(log Base / log Factor).
                return Math.Pow(gameConfig.globals.costToBuyGoldBase, Math.Log(amount, gameConfig.globals.costToBuyGoldFactor) + gameConfig.globals.costToBuyGoldModifier) * gameConfig.globals.costToBuyGoldCo;
            case ResourceType.Platinum:
                return Math.Pow(gameConfig.globals.costToBuyPlatinumBase, Math.Log(amount, gameConfig.globals.costToBuyPlatinumFactor) + gameConfig.globals.costToBuyPlatinumModifier) * gameConfig.globals.costToBuyPlatinumCo;
            case ResourceType.Stones:
                // linear for now, wonder if 2nd unbuy kills diff..
                return gameConfig.globals.costToBuyAStone * amount;
            case ResourceType.EventResource1:
                {
                    // Event resources can only be bought while the event sets a positive price;
                    // otherwise this throws.
                    if (pointsEvent != null && pointsEvent.resourceBuyCost > 0.0f)
                    {
                        return pointsEvent.resourceBuyCost * amount;
                    }
                    else
                    {
                        throw new Exception("Cannot buy " + type);
                    }
                }
            default:
                throw new Exception("Cannot buy " + type);
        }
    }

    private static Int32 RoundToSignificantDigits(double d, Int32 digits)
    {
        if (d == 0)
            return 0;

        // Example: d = 1234 gives scale 10000; 0.1234 rounded to two places is 0.12, so the result
        // is 1200.
        double scale = Math.Pow(10, Math.Floor(Math.Log10(d)) + 1);
        return (Int32)Math.Floor(Math.Round(scale * Math.Round(d / scale, digits), digits));
    }
}
