/*
 * Opens the alliance search dialog by loading its prefab and adding it to the root UI, returning
 * null if the prefab does not load.
 */
using System;
using TorviNex.Logger;

using UnityEngine;


[RequireComponent(typeof(SearchAllianceUI))]
public class SearchAllianceDialog : BaseDialog
{    
    public static SearchAllianceDialog Show()
    {
        UnityEngine.Object prefab = ResourceLoader.Instance.Load(Config.UIConfig.searchAllianceDialog);
        if (prefab)
        {
            return RootUI.AddDialogPrefab<SearchAllianceDialog>(prefab);
        }
        return null;
    }
}
