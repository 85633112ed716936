using UnityEngine;
using System;

/// <summary>
/// A dialog's frame: title and description labels plus close and back buttons. The buttons call
/// CloseClicked and BackClicked, which the owning dialog hooks up (see SABaseDialog.Start).
/// </summary>
public class DialogSymbol : MonoBehaviour, Symbolic
{
	[SymbolInternal]
	public UILabel TitleLabel;

	[SymbolInternal]
	public UILabel DescLabel;

	[SymbolInternal]
	public ButtonSymbol CloseButton;

	[SymbolInternal]
	public ButtonSymbol BackButton;

	public Action CloseClicked;
	public Action BackClicked;

	public string Title
	{
		get { return TitleLabel ? TitleLabel.text : null; }
		set
		{
			if (TitleLabel)
			{
				TitleLabel.text = value;
			}
		}
	}

	public string Desc
	{
		get { return DescLabel ? DescLabel.text : null; }
		set
		{
			if (DescLabel)
			{
				DescLabel.text = value;
			}
		}
	}

	void Awake()
	{
		if (CloseButton)
		{
			CloseButton.OnClick += HandleCloseButton;
		}
		if (BackButton)
		{
			BackButton.OnClick += HandleBackButton;
		}
	}

	private void HandleCloseButton(ButtonSymbol button)
	{
		if (CloseClicked != null)
		{
			CloseClicked();
		}
	}

	private void HandleBackButton(ButtonSymbol button)
	{
		if (BackClicked != null)
		{
			BackClicked();
		}
	}
}
