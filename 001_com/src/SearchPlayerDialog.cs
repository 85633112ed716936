/*
 * Opens the player search dialog by logging and loading its prefab, then adding it to the root UI,
 * returning null if the prefab does not load.
 */
using System;
using TorviNex.Logger;

using UnityEngine;


[RequireComponent(typeof (SearchPlayerUI))]
public class SearchPlayerDialog : BaseDialog
{    
    public static SearchPlayerDialog Show()
    {
        Debug.Log("Loading " + Config.UIConfig.searchPlayerDialog);
        UnityEngine.Object prefab = ResourceLoader.Instance.Load(Config.UIConfig.searchPlayerDialog);
        if (prefab)
        {
            return RootUI.AddDialogPrefab<SearchPlayerDialog>(prefab);
        }
        return null;
    }
}
