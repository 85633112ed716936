/// <summary>
/// Class to hook up simple buttons that will launch dialogs
/// </summary>
using UnityEngine;

using Wolf;

/// <summary>
/// Opens DialogPrefab through RootUI when Button is clicked. Button must be assigned before Start.
/// </summary>
public class DialogOpenerButton : MonoBehaviour, Symbolic
{
	public BaseDialog DialogPrefab;
	public ButtonSymbol Button;

	public void Start()
	{
		Button.OnClick += HandleClick;
	}

	public void OnDestroy()
	{
		// Unhooks the handler so the button does not keep calling into a destroyed object.
		Button.OnClick -= HandleClick;
	}

	private void HandleClick (ButtonSymbol Button)
	{
		RootUI.AddDialogPrefab(DialogPrefab.gameObject);
	}
}
