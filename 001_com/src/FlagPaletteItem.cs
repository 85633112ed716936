/*
 * Fills one palette cell. It shows either a flat colour swatch on its sprite, or an emblem or
 * pattern image drawn on its emblem symbol in two stored flag colours. Setup records the id that
 * PaletteSelector compares against and names the GameObject after it. SetImageColours stores the
 * colours and redraws, so the image follows the creator's current colour picks.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class FlagPaletteItem : MonoBehaviour
{
	[SerializeField]
	private UISprite sprite;

	[SerializeField]
	private EmblemSymbol emblem;

	public ButtonSymbol Button;

	/// <summary>
	/// When both layers are set, SetupEmblem uses emblemLayer's image first.
	/// </summary>
	private EmblemLayer emblemLayer;

	private PatternLayer patternLayer;

	private FlagColour patternColour1;

	private FlagColour patternColour2;

	public string id
	{
		get;
		private set;
	}

	public FlagPaletteItem()
	{
	}

	public void Setup(EmblemLayer emblem)
	{
		string itemId = emblem.id;
		base.gameObject.name = itemId;
		this.id = itemId;
		if (emblem != null)
		{
			this.emblemLayer = emblem;
			this.SetupEmblem();
		}
	}

	public void Setup(PatternLayer pattern)
	{
		string itemId = pattern.id;
		base.gameObject.name = itemId;
		this.id = itemId;
		if (this.emblem != null)
		{
			this.patternLayer = pattern;
			this.SetupEmblem();
		}
	}

	public void Setup(FlagColour colour)
	{
		string itemId = colour.id;
		base.gameObject.name = itemId;
		this.id = itemId;
		if (this.sprite != null)
		{
			// The config colour string is parsed into a Unity Color for the swatch.
			this.sprite.color = CmsConverter.ParseColor(colour.colour);
		}
	}

	private void SetupEmblem()
	{
		if (this.emblem != null)
		{
			// The colours may still be null if SetImageColours has not run yet.
			this.emblem.Setup((this.emblemLayer != null ? this.emblemLayer.image : null) ?? (this.patternLayer != null ? this.patternLayer.image : null), this.patternColour1, this.patternColour2);
		}
	}

	public void SetImageColours(FlagColour colour1, FlagColour colour2)
	{
		this.patternColour1 = colour1;
		this.patternColour2 = colour2;
		this.SetupEmblem();
	}
}
