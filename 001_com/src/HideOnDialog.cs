using UnityEngine;
using System;

/// <summary>
/// Hides this object while any dialog is open and shows it again when the last one closes. With
/// CustomHandler set, the handler is called instead (true when dialogs open, false when the last
/// closes).
/// </summary>
public class HideOnDialog : MonoBehaviour
{
	public Action<bool> CustomHandler;

	private RootUI root;

	void Awake()
	{
		// Subscribed here rather than in OnEnable, because hiding disables this object.
		root = RootUI.Instance;
		if (root)
		{
			root.FirstDialogOpened += HandleFirstDialogOpened;
			root.LastDialogClosed += HandleLastDialogClosed;
		}
	}

	void Start()
	{
		// Covers a dialog that was already open when this was added.
		if (root && root.HasDialog)
		{
			HandleFirstDialogOpened();
		}
	}

	void OnDestroy()
	{
		if (root)
		{
			root.FirstDialogOpened -= HandleFirstDialogOpened;
			root.LastDialogClosed -= HandleLastDialogClosed;
		}
	}

	private void HandleFirstDialogOpened()
	{
		Apply(true);
	}

	private void HandleLastDialogClosed()
	{
		Apply(false);
	}

	private void Apply(bool dialogOpen)
	{
		if (!this)
		{
			return;
		}
		if (CustomHandler != null)
		{
			CustomHandler(dialogOpen);
		}
		else
		{
			gameObject.SetActive(!dialogOpen);
		}
	}
}
