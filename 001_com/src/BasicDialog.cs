using com.torvinex.wolf.config;
using System;
using System.Collections.Generic;
using TorviNex.Lang;
using UnityEngine;

/// <summary>
/// General message dialog: title, headline, body and one button per entry of DialogData.Buttons.
/// Any button closes the dialog first (unless CloseOnClick is off), then runs its action; a null
/// action only closes.
/// </summary>
public class BasicDialog : BaseDialog
{
	/// <summary>
	/// Dialog type (config dialog id) used when the data names none and brings no prefab of its own.
	/// </summary>
	public const string DefaultType = "title-headline-1";

	/// <summary>
	/// What to show. The dialog prefab is Prefab when set, else the prefab of the config dialog
	/// whose id is Type.
	/// </summary>
	public class DialogData
	{
		public string Type;
		public string Title;
		public string Headline;
		public string Body;
		/// <summary>
		/// Button text to action, shown in insertion order.
		/// </summary>
		public Dictionary<string, Action> Buttons;
		public bool PlaySounds = true;
		public GameObject Prefab;


		public DialogData() : this(DefaultType)
		{
		}

		public DialogData(string type)
		{
			Type = type;
		}
	}

	public UILabel HeadlineLabel;
	public UILabel BodyLabel;
	public List<ButtonSymbol> Buttons = new List<ButtonSymbol>();

	/// <summary>
	/// With false, the buttons run their actions but leave the dialog open.
	/// </summary>
	public bool CloseOnClick = true;

	/// <summary>
	/// A tap on the background closes the dialog only when this is set; otherwise a button must
	/// be chosen.
	/// </summary>
	public bool CloseFromBackgroundShouldClose;

	// The data being shown, readable while the prefab is added (before Setup), so the open
	// sound already follows PlaySounds.
	private static DialogData showing;
	private DialogData data;

	public override bool PlaySounds
	{
		get
		{
			DialogData d = data ?? showing;
			return d == null || d.PlaySounds;
		}
	}

	public static BasicDialog Show(DialogData data)
	{
		UnityEngine.Object prefab = data.Prefab;
		if (prefab == null)
		{
			DialogTemplate template = Config.Shared.GetDialogById(data.Type ?? DefaultType);
			if (template == null || template.prefab == null)
			{
				Logger.WarnCh("UI", "Missing dialog: " + data.Type);
				return null;
			}
			prefab = ResourceLoader.Instance.Load(template.prefab);
		}

		BasicDialog dialog;
		showing = data;
		try
		{
			dialog = RootUI.AddDialogPrefab<BasicDialog>(prefab);
		}
		finally
		{
			showing = null;
		}

		if (dialog)
		{
			dialog.Setup(data);
		}
		return dialog;
	}

	/// <summary>
	/// A body-only dialog; with no buttons it gets a single OK that closes it.
	/// </summary>
	public static BasicDialog Show(string message, Dictionary<string, Action> buttons = null)
	{
		return Show(new DialogData
		{
			Body = message,
			Buttons = buttons
		});
	}

	protected virtual void Setup(DialogData dialogData)
	{
		data = dialogData;

		if (Dialog)
		{
			Dialog.Title = data.Title;
		}
		PopulateUtil.Populate(HeadlineLabel, data.Headline);
		PopulateUtil.Populate(BodyLabel, data.Body);
		if (Dialog)
		{
			GameObjectUtils.SetActiveIfExists(Dialog.CloseButton, false);
		}

		Dictionary<string, Action> buttons = data.Buttons;
		if (buttons == null || buttons.Count == 0)
		{
			buttons = new Dictionary<string, Action> { { Lang.Tran("button-ok", "OK"), null } };
		}

		int index = 0;
		foreach (KeyValuePair<string, Action> entry in buttons)
		{
			if (index >= Buttons.Count)
			{
				Logger.WarnCh("UI", "BasicDialog has fewer buttons than given: " + buttons.Count);
				break;
			}
			ButtonSymbol button = Buttons[index++];
			if (!button)
			{
				continue;
			}
			Action action = entry.Value;
			button.gameObject.SetActive(true);
			button.SetText(entry.Key);
			button.ResetOnClick(b =>
			{
				if (CloseOnClick)
				{
					Close();
				}
				if (action != null)
				{
					action();
				}
			});
		}

		// Buttons beyond the given ones are hidden.
		for (; index < Buttons.Count; index++)
		{
			GameObjectUtils.SetActiveIfExists(Buttons[index], false);
		}
	}

	/// <summary>
	/// The frame's close button is hidden while the data is set up; this shows it again.
	/// </summary>
	public void ShowCloseButton()
	{
		if (Dialog)
		{
			GameObjectUtils.SetActiveIfExists(Dialog.CloseButton, true);
		}
	}

	public override void CloseFromBackground()
	{
		if (CloseFromBackgroundShouldClose)
		{
			base.CloseFromBackground();
		}
	}
}
