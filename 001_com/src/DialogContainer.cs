using System.Collections.Generic;

/// <summary>
/// The sub-dialogs a dialog opened, so they can be closed together with it.
/// </summary>
public class DialogContainer
{
	private readonly List<SABaseDialog> dialogs = new List<SABaseDialog>();

	/// <summary>
	/// A dialog leaves the container when it closes on its own.
	/// </summary>
	public void AddDialog(SABaseDialog dialog)
	{
		if (dialog == null)
		{
			return;
		}
		dialogs.Add(dialog);
		dialog.Closed += HandleClosed;
	}

	/// <summary>
	/// Closes every sub-dialog still open.
	/// </summary>
	public void Close()
	{
		List<SABaseDialog> open = new List<SABaseDialog>(dialogs);
		dialogs.Clear();
		foreach (SABaseDialog dialog in open)
		{
			if (dialog != null)
			{
				dialog.Closed -= HandleClosed;
				dialog.Close();
			}
		}
	}

	private void HandleClosed(SABaseDialog dialog)
	{
		dialog.Closed -= HandleClosed;
		dialogs.Remove(dialog);
	}
}
