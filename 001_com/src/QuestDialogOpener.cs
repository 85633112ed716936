using UnityEngine;

/// <summary>
/// Simple utility class to open QuestDialogs via unity UI components
/// </summary>
public class QuestDialogOpener : MonoBehaviour
{
    // UI call-back method
    public void Open()
    {
        // Parameterless so it can be wired as a button callback in the inspector.
        QuestDialog.Show();
    }
}
