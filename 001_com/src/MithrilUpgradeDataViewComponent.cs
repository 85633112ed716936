using UnityEngine;

/// <summary>
/// View component added to every building that can hold mithril upgrade data (its gem overlay is
/// shown by MithrilInstalledOverlay). The tree calls no member of it, so it keeps the base
/// ViewComponent behaviour only.
/// </summary>
public class MithrilUpgradeDataViewComponent : ViewComponent
{
}
