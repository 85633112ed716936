/*
 * Lists every statue the player owns, marks the current one, and reports the pick through a
 * callback. Show loads the prefab named in UI config, adds it to the root UI and calls Setup. Each
 * row calls SetStatue, which passes the chosen template to the callback and closes the dialog.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

#pragma warning disable 108 // redundant also constains

public class StatueBrowseDialog : BaseDialog
{
    [SerializeField]
    private SAPooledUITable table;
    [SerializeField]
    private StatueBrowseItem itemPrefab;
    
    private System.Action<Statue> StatueChanged;
    
    public static void Show(Statue currentStatue, System.Action<Statue> onChange)
    {
        if (Config.UIConfig.statueBrowseDialog != null)
        {
            GameObject dialogPrefab = ResourceLoader.Instance.Load(Config.UIConfig.statueBrowseDialog, false) as GameObject;
            if (dialogPrefab != null)
            {
                StatueBrowseDialog dialog = RootUI.AddDialogPrefab<StatueBrowseDialog>(dialogPrefab);
                dialog.Setup(currentStatue, onChange);
            }
        }
    }
    
    private void Setup(Statue currentStatue, System.Action<Statue> onChange)
    {
        StatueChanged = onChange;
        // A null current statue becomes an empty id, so the comparison in the row callback needs
        // no null check.
        string currentStatueId = currentStatue == null ? string.Empty : currentStatue.id;

        var ps = Session.Instance.Profile.Statues;
        var statues = ps.GetStatueLevels();
        
        // With no owned statues the table is left unpopulated.
        if (statues != null && statues.levels != null && statues.levels.Length > 0)
        {
            table.Populate<StatueBrowseItem, StatueLevelTO>(itemPrefab, statues.levels, (panel, statueLevel) =>
            {
                panel.Setup(this, statueLevel, statueLevel.statueId == currentStatueId);
            } );
        }
    }
    
    public void SetStatue(Statue statue)
    {
        if (StatueChanged != null)
        {
            StatueChanged(statue);
        }
        // Close runs even when no callback was given.
        Close();
    }
}
