/*
 * Lets the player pick two colours and an emblem for a flag, and sends the result as a command.
 * Show and ShowAlliance load the prefab and pass the current flag to Setup. Setup fills three
 * palettes from config, stops each colour palette from taking the other's colour, and subscribes
 * FlagUpdated and HandleSwapRequest. Each palette change re-runs FlagUpdated, which refreshes the
 * prohibited ids, recolours the image palette and rebuilds the preview on EmblemSymbol. OnConfirm
 * enqueues the flag for the current mode and closes the dialog.
 */
using com.torvinex.wolf.config;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class FlagCreatorDialog : BaseDialog
{
	[SerializeField]
	private PaletteSelector Colour1Palette;

	[SerializeField]
	private PaletteSelector Colour2Palette;

	[SerializeField]
	private PaletteSelector ImagePalette;

	[SerializeField]
	private EmblemSymbol EmblemSymbol;

	/// <summary>
	/// Mode decides which flag type FlagUpdated previews and OnConfirm sends. Only the private
	/// Setup assigns it.
	/// </summary>
	private FlagCreatorDialog.FlagMode Mode;

	public FlagCreatorDialog()
	{
	}

	public void FlagUpdated()
	{
		if (this.Colour1Palette && this.Colour2Palette)
		{
			// Each colour palette prohibits the other's choice. For example, with ids "a" and "b",
			// palette 1 prohibits "b" and palette 2 prohibits "a". Clicking a prohibited cell
			// swaps the colours instead of duplicating one.
			this.Colour1Palette.ProhibitedId = this.Colour2Palette.SelectedId;
			this.Colour2Palette.ProhibitedId = this.Colour1Palette.SelectedId;
		}
		// Image cells draw their emblem in the two chosen colours.
		this.ImagePalette.SetImageColours(this.Colour1Palette.SelectedColour, this.Colour2Palette.SelectedColour);
		FlagCreatorDialog.FlagMode mode = this.Mode;
		if (mode == FlagCreatorDialog.FlagMode.AllianceFlag)
		{
			AllianceFlag allianceFlag = new AllianceFlag(Config.GameHandle.Root);
			this.GetData(allianceFlag);
			this.EmblemSymbol.Setup(allianceFlag);
			return;
		}
		// Any other mode builds no preview.
		if (mode != FlagCreatorDialog.FlagMode.PersonalFlag)
		{
			return;
		}
		PersonalFlag personalFlag = new PersonalFlag(Config.GameHandle.Root);
		this.GetData(personalFlag);
		this.EmblemSymbol.Setup(personalFlag, null);
	}

	public void GetData(PersonalFlag flag)
	{
	}

	public void GetData(AllianceFlag flag)
	{
		// Palette 1 becomes the background, palette 2 the foreground, and the image palette the
		// emblem. AutoFlagColour reads background_id and foreground_id in that same order.
		flag.background_id = this.Colour1Palette.SelectedId;
		flag.foreground_id = this.Colour2Palette.SelectedId;
		flag.emblem_id = this.ImagePalette.SelectedId;
	}

	private void HandleSwapRequest()
	{
		// Colour 1's id is saved before it is overwritten. Each SetSelectedId raises Changed, so
		// FlagUpdated also runs mid-swap; the last call reflects the finished swap.
		string selectedId = this.Colour1Palette.SelectedId;
		this.Colour1Palette.SetSelectedId(this.Colour2Palette.SelectedId);
		this.Colour2Palette.SetSelectedId(selectedId);
		this.FlagUpdated();
	}

	public void OnConfirm()
	{
		FlagCreatorDialog.FlagMode mode = this.Mode;
		if (mode != FlagCreatorDialog.FlagMode.AllianceFlag)
		{
			if (mode == FlagCreatorDialog.FlagMode.PersonalFlag)
			{
				PersonalFlag personalFlag = new PersonalFlag(Config.GameHandle.Root);
				this.GetData(personalFlag);
				comms.SetPersonalFlagCommand.CreateAndEnqueue(personalFlag);
			}
		}
		else if (Session.Instance.Profile.CanChangeAllianceFlag())
		{
			AllianceFlag allianceFlag = new AllianceFlag(Config.GameHandle.Root);
			this.GetData(allianceFlag);
			comms.SetAllianceFlagCommand.CreateAndEnqueue(allianceFlag);
		}
		this.Close();
	}

	public static FlagCreatorDialog Show()
	{
		FlagCreatorDialog dialog = RootUI.AddDialogPrefab((GameObject)ResourceLoader.Instance.Load(Config.Shared.uiConfig.flagSelectorUI, false)).GetComponent<FlagCreatorDialog>();
		dialog.Setup(Session.Instance.Profile.Info.Flag);
		return dialog;
	}

	public static FlagCreatorDialog ShowAlliance()
	{
		FlagCreatorDialog dialog = RootUI.AddDialogPrefab((GameObject)ResourceLoader.Instance.Load(Config.Shared.uiConfig.flagSelectorUI, false)).GetComponent<FlagCreatorDialog>();
		Alliance myAlliance = Session.Instance.MyAlliance;
		// With no alliance, the flag stays null and Setup receives null ids.
		AllianceFlag flag = null;
		if (myAlliance != null)
		{
			flag = myAlliance.Info.Flag;
		}
		dialog.Setup(flag);
		return dialog;
	}

	public void Setup(PersonalFlag flag)
	{
	}

	public void Setup(AllianceFlag flag)
	{
		FlagCreatorDialog.FlagMode mode = FlagCreatorDialog.FlagMode.AllianceFlag;
		// A null flag gives null ids, so no cell starts out selected.
		string colour1 = (flag != null ? flag.background_id : null);
		string colour2 = (flag != null ? flag.foreground_id : null);
		string emblemId = (flag != null ? flag.emblem_id : null);
		this.Setup(mode, colour1, colour2, emblemId);
	}

	private void Setup(FlagCreatorDialog.FlagMode mode, string colour1, string colour2, string imageId)
	{
		List<FlagColour> colours = Enumerable.ToList<FlagColour>(Config.Shared.flagColours);
		this.Mode = mode;
		if (this.Colour1Palette)
		{
			// The selection is set before the grid is built so that SetupChild highlights the
			// right cell. On a first Setup, the Changed raised here reaches no FlagUpdated yet,
			// because the subscription comes after.
			this.Colour1Palette.SetSelectedId(colour1);
			this.Colour1Palette.ProhibitedId = colour2;
			this.Colour1Palette.Setup(colours);
			this.Colour1Palette.Changed += new Action(this.FlagUpdated);
			this.Colour1Palette.SwapRequest += new Action(this.HandleSwapRequest);
		}
		if (this.Colour2Palette)
		{
			this.Colour2Palette.SetSelectedId(colour2);
			this.Colour2Palette.ProhibitedId = colour1;
			this.Colour2Palette.Setup(colours);
			this.Colour2Palette.Changed += new Action(this.FlagUpdated);
			this.Colour2Palette.SwapRequest += new Action(this.HandleSwapRequest);
		}
		if (this.ImagePalette)
		{
			// The colours are stored before the palette is populated, so SetupChild hands them to
			// each new image cell.
			this.ImagePalette.SetImageColours(this.Colour1Palette.SelectedColour, this.Colour2Palette.SelectedColour);
			this.ImagePalette.SetSelectedId(imageId);
			FlagCreatorDialog.FlagMode flagMode = mode;
			if (flagMode == FlagCreatorDialog.FlagMode.AllianceFlag)
			{
				this.ImagePalette.Setup(Enumerable.ToList<EmblemLayer>(Config.Shared.emblems));
			}
			else if (flagMode == FlagCreatorDialog.FlagMode.PersonalFlag)
			{
				this.ImagePalette.Setup(Enumerable.ToList<PatternLayer>(Config.Shared.patterns));
			}
			this.ImagePalette.Changed += new Action(this.FlagUpdated);
		}
		// FlagUpdated runs once here because the earlier SetSelectedId calls happened before it
		// was subscribed.
		this.FlagUpdated();
	}

	public override void Close()
	{
		base.Close();
		// Unloads assets that nothing references any more after closing.
		Resources.UnloadUnusedAssets();
	}

	public enum FlagMode
	{
		AllianceFlag,
		PersonalFlag
	}
}
