using UnityEngine;

/// <summary>
/// Wrapper class with strings corresponding to Language codes supported
/// as the compiler will grab these in code rather than have to rely on the string
/// when calling things like InAppPurchaseManager.BaseInstance.AddPriceProduct()
/// </summary>
public static class LangKeys
{
    /// <summary>
    /// These strings must match the codes used wherever language keys are compared, so edit with
    /// care.
    /// </summary>
    public const string Japan = "jp";
    public const string Korea = "ko";
    public const string ChinaHongKong = "zh-hk";
    public const string ChinaTaiwan = "zh-tw";
    public const string ChinaSimplified = "zh";
    /// <summary>
    /// Distinct from ChinaSimplified; both codes are defined separately.
    /// </summary>
    public const string ChinaSimplifiedFull = "zh-cn";
    public const string Russia = "ru";
    public const string Turkey = "tr";
}
