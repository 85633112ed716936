/*
 * Shows one avatar tile. It holds a template, loads the template's image into its texture, and
 * shows a selected state through a switcher. Whether the tile is selected comes from matching the
 * session profile's flag avatar id against this avatar's id, and this is recomputed on each Setup.
 */
using UnityEngine;

[RequireComponent(typeof(ButtonSymbol))]
public class AvatarSelectionItem : MonoBehaviour, Symbolic
{
	public UITexture InnerTexture;

	public BooleanSwitcher InnerSwitcher;

	/// <summary>
	/// The setter also pushes the state into InnerSwitcher when one is assigned.
	/// </summary>
	private bool isSelected;

	public ButtonSymbol Button
	{
		get;
		private set;
	}

	public com.torvinex.wolf.config.AvatarTemplate Avatar
	{
		get;
		private set;
	}

	public bool IsSelected
	{
		get
		{
			return this.isSelected;
		}
		set
		{
			this.isSelected = value;
			if (this.InnerSwitcher != null)
			{
				this.InnerSwitcher.SetSwitch(this.isSelected);
			}
		}
	}

	public AvatarSelectionItem()
	{
	}

	private void Awake()
	{
		// RequireComponent guarantees a ButtonSymbol exists, so Button is non-null after Awake.
		this.Button = base.GetComponent<ButtonSymbol>();
	}

	public void RefreshSelectedState()
	{
		// Short-circuiting returns false when there is no avatar, no profile or no flag, so none
		// of the missing parts is dereferenced.
		this.IsSelected = this.Avatar != null && Session.HasProfile && Session.Instance.Profile.Info.Flag != null && Session.Instance.Profile.Info.Flag.avatar_id == this.Avatar.id;
	}

	public void Setup(com.torvinex.wolf.config.AvatarTemplate avatar)
	{
		this.Avatar = avatar;
		// When there is no image, the texture is left as it was.
		if (avatar.image != null)
		{
			ResourceLoader.Instance.LoadInto(this.InnerTexture, avatar.image);
		}
		this.RefreshSelectedState();
	}
}
