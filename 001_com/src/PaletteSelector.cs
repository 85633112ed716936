/*
 * A palette that fills a pooled table with FlagPaletteItem cells for colours, emblems or patterns,
 * and tracks one selected id. Clicking a cell selects it, unless its id equals ProhibitedId, in
 * which case SwapRequest is raised instead. SetSelectedId updates the highlight on visible cells
 * and raises Changed. SetImageColours recolours visible cells and keeps the colours so that cells
 * built later get them too.
 */
using com.torvinex.wolf.config;
using System;
using System.Collections.Generic;
using UnityEngine;

public class PaletteSelector : MonoBehaviour
{
	[SerializeField]
	private ButtonSymbol leftButton;

	[SerializeField]
	private ButtonSymbol rightButton;

	[SerializeField]
	private SAPooledUITable grid;

	[SerializeField]
	private FlagPaletteItem prefab;

	/// <summary>
	/// The owner sets this, usually to the other palette's selection.
	/// </summary>
	public string ProhibitedId;

	private FlagColour colour1;

	private FlagColour colour2;

	public string SelectedId
	{
		get;
		private set;
	}

	/// <summary>
	/// Each Selected getter resolves the same id against a different config list, so the useful one
	/// depends on what Setup filled the palette with.
	/// </summary>
	public EmblemLayer SelectedEmblem
	{
		get
		{
			return Config.Shared.GetEmblemById(this.SelectedId);
		}
	}

	public FlagColour SelectedColour
	{
		get
		{
			return Config.Shared.GetFlagColourById(this.SelectedId);
		}
	}

	public PatternLayer SelectedPattern
	{
		get
		{
			return Config.Shared.GetPatternById(this.SelectedId);
		}
	}

	public event Action Changed;

	public event Action SwapRequest;

	public PaletteSelector()
	{
	}

	public void OnLeft()
	{
	}

	public void OnRight()
	{
	}

	public void Setup(List<EmblemLayer> contents)
	{
		this.grid.Populate<FlagPaletteItem, EmblemLayer>(this.prefab, contents, (FlagPaletteItem ui, EmblemLayer content) => {
			ui.Setup(content);
			this.SetupChild(ui, content.id);
		});
	}

	public void Setup(List<PatternLayer> contents)
	{
		this.grid.Populate<FlagPaletteItem, PatternLayer>(this.prefab, contents, (FlagPaletteItem ui, PatternLayer content) => {
			ui.Setup(content);
			this.SetupChild(ui, content.id);
		});
	}

	public void Setup(List<FlagColour> contents)
	{
		this.grid.Populate<FlagPaletteItem, FlagColour>(this.prefab, contents, (FlagPaletteItem ui, FlagColour content) => {
			ui.Setup(content);
			this.SetupChild(ui, content.id);
		});
	}

	private void SetupChild(FlagPaletteItem ui, string content)
	{
		// New cells take the stored colours and a highlight if they hold the selected id, so cells
		// created during scrolling match the rest.
		ui.SetImageColours(this.colour1, this.colour2);
		BooleanSwitcher.SetSwitch(ui.gameObject, content == this.SelectedId);
		ui.Button.ResetOnClick((ButtonSymbol sym) => {
			// The check runs at click time, so later changes to ProhibitedId still apply.
			if (content != this.ProhibitedId)
			{
				this.SetSelectedId(content);
			}
			else if (this.SwapRequest != null)
			{
				this.SwapRequest();
			}
		});
	}

	public void SetSelectedId(string selectedId)
	{
		this.SelectedId = selectedId;
		// Only visible cells are updated here; cells built later get their state from SetupChild.
		foreach (GameObject visibleCell in this.grid.VisibleCells)
		{
			FlagPaletteItem paletteItem = visibleCell.GetComponent<FlagPaletteItem>();
			BooleanSwitcher.SetSwitch(visibleCell, (paletteItem != null && selectedId == paletteItem.id));
		}
		if (this.Changed != null)
		{
			this.Changed();
		}
	}

	public void SetImageColours(FlagColour colour1, FlagColour colour2)
	{
		foreach (GameObject visibleCell in this.grid.VisibleCells)
		{
			FlagPaletteItem paletteItem = visibleCell.GetComponent<FlagPaletteItem>();
			if (paletteItem == null)
			{
				continue;
			}
			paletteItem.SetImageColours(colour1, colour2);
		}
		// The colours are stored after the loop so that SetupChild applies them to future cells.
		this.colour1 = colour1;
		this.colour2 = colour2;
	}
}
