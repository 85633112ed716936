/*
 * Shows one member as a list row: name, role icon and an emptied description. Awake subscribes to
 * the button once. Set may be called again to swap the member and callback, and a click passes
 * this row to the latest callback.
 */
using System;
using com.torvinex.wolf.config;
using UnityEngine;

public class AllianceMemberItem : MonoBehaviour, Symbolic
{
	[SerializeField]
	private UILabel nameLabel;
	[SerializeField]
	private UILabel descLabel;
	[SerializeField]
	private UISprite iconSprite;
	[SerializeField]
	private ButtonSymbol button;

     public Transform ContextOverlaySpawnPoint;

	private Action<AllianceMemberItem> onClick;
	public AllianceMember Member;

	private void Awake()
	{
		if (button != null)
		{
			button.OnClick += OnClickCallback;
		}
	}

	public void Set(AllianceMember member, Action<AllianceMemberItem> callback)
	{
		Member = member;
		if (Member != null)
		{
			if (nameLabel)
			{
				nameLabel.text = member.Name;
			}

			if (descLabel)
			{
				descLabel.text = string.Empty;
			}

			if (iconSprite)
			{
				ResourceLoader.Instance.LoadInto(iconSprite, member.Role.icon, true);
			}
		}

		onClick = callback;
	}

	private void OnClickCallback(ButtonSymbol button)
	{
		if(onClick != null)
		{
			onClick(this);
		}
	}
}
