/*
 * Shows a grid of avatars and sends the one the player picks to the server as their personal flag.
 * On Start, the non-hidden avatars from shared config are split into rows sized to the row
 * prefab's slot count. The pooled table then fills each row through PopulateRow, which also
 * records any item that already shows as selected. A click runs OnConfirm, which moves the
 * highlight and enqueues a set-personal-flag command. ShowAvatarOrLegacyFlagCreator picks between
 * this dialog and FlagCreatorDialog using a feature flag.
 */
using com.torvinex.wolf.config;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AvatarDialog : BaseDialog
{
	[SerializeField]
	private SAPooledUITable grid;

	[SerializeField]
	private AvatarSelectionGroup avatarGroupPrefab;

	/// <summary>
	/// OnConfirm clears this item before highlighting the new one, so only one tile appears
	/// selected.
	/// </summary>
	private AvatarSelectionItem selectedAvatar;

	/// <summary>
	/// Each inner list holds at most AvatarItemCount templates; the last one may be shorter.
	/// </summary>
	private List<List<AvatarTemplate>> avatarRows;

	public AvatarDialog()
	{
	}

	public static BaseDialog ShowAvatarOrLegacyFlagCreator()
	{
		BaseDialog baseDialog = null;
		// When the feature flag is missing it reads as false, which opens the flag creator.
		if (FeatureFlags.CheckFlag("avatarsEnabled", false))
		{
			baseDialog = AvatarDialog.Show();
		}
		else
		{
			baseDialog = FlagCreatorDialog.Show();
		}
		return baseDialog;
	}

	public static AvatarDialog Show()
	{
		UnityAsset selectAvatarDialog = Config.UIConfig.selectAvatarDialog ?? Config.SharedBaked.uiConfig.selectAvatarDialog;
		if (selectAvatarDialog != null)
		{
			GameObject dialogPrefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.selectAvatarDialog, false) as GameObject;
			if (dialogPrefab != null)
			{
				return RootUI.AddDialogPrefab(dialogPrefab).GetComponent<AvatarDialog>();
			}
		}
		// Returns null when neither config names the dialog or the prefab fails to load, so
		// callers must handle null.
		return null;
	}

	private void PopulateRow(AvatarSelectionGroup row, List<AvatarTemplate> avatars)
	{
		row.Setup(avatars.ToArray(), new Action<AvatarSelectionItem>(this.OnConfirm));
		// Rows are populated one at a time, so `??` keeps an earlier row's selection when this row
		// has none.
		this.selectedAvatar = row.GetCurrentlySelectedItem() ?? this.selectedAvatar;
	}

	public override void Close()
	{
		base.Close();
		// Unloads assets, such as avatar textures, that nothing references any more once the
		// dialog is gone.
		Resources.UnloadUnusedAssets();
	}

	protected override void Start()
	{
		base.Start();
		List<AvatarTemplate> visibleAvatars = Enumerable.ToList<AvatarTemplate>(Config.Shared.avatars).FindAll((AvatarTemplate a) => !a.hidden);
		if (this.grid != null && this.avatarGroupPrefab != null)
		{
			this.avatarRows = new List<List<AvatarTemplate>>();
			int avatarItemCount = this.avatarGroupPrefab.AvatarItemCount;
			// For example, 10 avatars with 4 slots per row gives ceil(2.5) = 3 rows, holding
			// indices 0-3, 4-7 and 8-9.
			int rowCount = Mathf.CeilToInt((float)visibleAvatars.Count / (float)avatarItemCount);
			for (int i = 0; i < rowCount; i++)
			{
				int rowStart = i * avatarItemCount;
				List<AvatarTemplate> avatarTemplates = new List<AvatarTemplate>();
				int rowEnd = Mathf.Min(rowStart + avatarItemCount, visibleAvatars.Count);
				for (int j = rowStart; j < rowEnd; j++)
				{
					avatarTemplates.Add(visibleAvatars[j]);
				}
				this.avatarRows.Add(avatarTemplates);
			}
			this.grid.Populate<AvatarSelectionGroup, List<AvatarTemplate>>(this.avatarGroupPrefab, this.avatarRows, new Action<AvatarSelectionGroup, List<AvatarTemplate>>(this.PopulateRow));
		}
	}

	public void OnConfirm(AvatarSelectionItem avatarItem)
	{
		if (this.selectedAvatar != null)
		{
			this.selectedAvatar.IsSelected = false;
		}
		this.selectedAvatar = avatarItem;
		PersonalFlag config = new PersonalFlag(Config.GameHandle.Root)
		{
			avatar_id = avatarItem.Avatar.id
		};
		// The highlight is set locally right after enqueueing, without waiting for a reply.
		comms.SetPersonalFlagCommand.CreateAndEnqueue(config);
		this.selectedAvatar.IsSelected = true;
	}
}
