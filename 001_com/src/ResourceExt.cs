using System;
using System.Linq;
using com.torvinex.wolf.config;
using UnityEngine;

public static class ResourceExt
{
  /// <summary>
  /// The resource which this bundle represents.
  /// </summary>
  /// <returns>The purchased resource.</returns>
  public static Resource GetPurchaseResource(this ResourceBundle bundle)
  {
    var resource = bundle.type.CreateResource(bundle.absoluteAmount);
    // if there's a % it overrides the absolute amount
    // this was implemented for the livebundles but this can be used for all bundles
    if (bundle.percentageFill != 0)
    {
      // A percentage of the player's cap overrides the absolute amount. With a cap of 1000 and
      // percentageFill 25, the result is 250.
      resource.amount = Mathf.RoundToInt(Session.Instance.Profile.Resources.GetCap(bundle.type) * bundle.percentageFill / 100.0f);
    }
    return resource;
  }

  /// <summary>
  /// Gets the spend resource.
  /// If there's a resource set, the use that, otherwise, compute it from the purchase amount.
  /// </summary>
  /// <returns>The spend resource.</returns>
  /// <param name="bundle">Bundle.</param>
  public static Resource GetSpendResource(this ResourceBundle bundle)
  {
    // An explicit cost wins. Otherwise the premium price is derived from the purchase amount,
    // including any percentage fill.
    if (bundle.cost != null)
    {
      return bundle.cost;
    }
    else
    {
      var purchaseResource = bundle.GetPurchaseResource();
      var spendResource = ResourceType.Premium.CreateResource(ResourceCost.GetCostToBuyResource(purchaseResource, null));
      return spendResource;
    }
  }

  public static string GetString(this Resource res)
  {
    return WolfLang.String(res.type, res.amount);
  }
}
