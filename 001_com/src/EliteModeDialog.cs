/*
 * Opens the elite-mode dialog with its tabbed UI, if one is assigned, on the first tab.
 */
using UnityEngine;

public class EliteModeDialog : BaseDialog {

    [SerializeField]
    private SATabbedUI tabs;
    #region BaseDialog
    protected override void Start() { 
        base.Start();
        if (tabs) {
            tabs.SetActiveTab(0);
        }
    }
    #endregion
}
