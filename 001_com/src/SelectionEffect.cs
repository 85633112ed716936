/*
 * Switches a selection marker between a normal-mode object and an edit-mode object by following
 * the world editor's events. The edit-mode object is shown only while exactly one item is
 * selected.
 */
using UnityEngine;

public class SelectionEffect : WorldDependent
{
    public GameObject NormalMode;
    public GameObject EditMode;

    private WorldEditor editor;

    private void Start()
    {
        if (World != null)
        {
            editor = World.Editor;

            if (editor != null)
            {
                editor.EditModeChanged += HandleEditModeChanged;
                editor.SelectionsChanged += HandleSelectionsChanged;
                HandleEditModeChanged(editor.EditMode);
            }
            else
            {
                // Passing false lets this path run without an editor, because the && in
                // HandleEditModeChanged short-circuits before editor.Selections is read.
                HandleEditModeChanged(false);
            }
        }
    }

    void HandleSelectionsChanged()
    {
        // This only hides the edit-mode object. Going back to a single selection does not show it
        // again until the next edit-mode change.
        if (editor.Selections.Count > 1 && EditMode) EditMode.SetActive(false);
    }

    void HandleEditModeChanged(bool editmode)
    {
        if (NormalMode) NormalMode.SetActive(!editmode);
        if (EditMode) EditMode.SetActive(editmode && editor.Selections.Count == 1); // don't wanna show the four arrows when u select multiple stuns
    }

    private void OnDestroy()
    {
        if(editor != null)
        {
            editor.EditModeChanged -= HandleEditModeChanged;
            editor.SelectionsChanged -= HandleSelectionsChanged;
        }
    }
}
