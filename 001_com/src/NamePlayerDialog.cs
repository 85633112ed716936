/*
 * Runs the dialog where the player names or renames their village, and tracks how they typed the
 * name. Start sets up the input limits, validation and tracking callbacks, and suggests a default
 * name. It prefers the platform social name when valid and otherwise uses a generated random one.
 * ConfirmClicked validates the name, queues the naming command, reports whether the name came from
 * the social, random or custom source, closes the dialog and can open a follow-up dialog.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf;
using com.torvinex.wolf.config;
using UnityEngine;

public class NamePlayerDialog : BaseDialog
{
	public UILabel label;
	public UIInput input;

    [SerializeField]
    private ButtonSymbol submitButton;
	public GameObject postNamingDialog;

	public UILabel errorText;
	TweenAlpha errorTextTween;

	string socialName;
	string lastRandom;
	int numTimesRandomClicked;

	public static NamePlayerDialog Show()
	{
        // Uses the dialog asset from the shared live config, and falls back to the baked config's
        // asset when that entry is null.
        UnityAsset namePlayerDialogAsset = Config.Shared.uiDialogMigration.NameYourVillageDialog != null ? Config.Shared.uiDialogMigration.NameYourVillageDialog : Config.SharedBaked.uiDialogMigration.NameYourVillageDialog;
        var dialog = RootUI.AddDialogPrefab<NamePlayerDialog>(ResourceLoader.Instance.Load(namePlayerDialogAsset));
		return dialog;
	}

	public static NamePlayerDialog ShowRename()
	{
        var dialogPrefab = ResourceLoader.Instance.Load(Config.UIConfig.changeNameDialog);
        var dialog = RootUI.AddDialogPrefab<NamePlayerDialog>(dialogPrefab);
		return dialog;
	}

	protected override void AddTrackingParameters (Dictionary<string, string> parameters)
	{
		base.AddTrackingParameters(parameters);
		// Override with the length of the input
		if (!parameters.ContainsKey("ig_item_quantity"))
		{
			parameters.Add("ig_item_quantity", input.value.Length.ToString());
		}
		parameters.Add("ig_item_group", "account creation");
	}

	override protected void Start()
	{
		base.Start();
		if(label)
			label.text = Lang.Tran("name-your-village");
		//setup the input field 
		input.characterLimit = Mathf.Min(Config.Shared.globals.maxPlayerName, 24);
		// Every typed character is counted as a tracking event before CharUtils decides whether to
		// accept it.
		input.onValidate = (string text, int charIndex, char addedChar) => {
			TrackEvent("text.input.validcheck");
			return (CharUtils.ValidateNameInput(text, charIndex, addedChar));
		};
		input.onSubmit.Add(new EventDelegate( () => {
			TrackRanges("text.input.blur");
		}));
		input.onChange.Add(new EventDelegate( () => {
			TrackEvent("text.input.changed");
		}));
		WolfUIInput.Register(input);
		TrackEvent("text.input.start");
		
        if (submitButton != null)
        {
			submitButton.Enabled = true;
        }

		//check to see if there is a social name that we should supply instead
		socialName = CropSize(WolfSocial.GetUsername());
		if (!PlayerInfo.IsNameValid(socialName))
			socialName = null;

		lastRandom = CropSize(NameGen.MakeName());
		// defaultText is what ConfirmClicked submits when the player leaves the field blank.
		input.defaultText = PlayerInfo.IsNameValid(socialName) ? socialName : lastRandom;
	}

	override protected void Update()
	{
		base.Update();
	}

	public void RandomClicked()
	{
		numTimesRandomClicked++;
		// lastRandom is updated on every click so the funnel tagging in ConfirmClicked recognises
		// the latest suggestion.
		lastRandom = CropSize(NameGen.MakeName());
		input.value = lastRandom;
	}

	static string CropSize(string name)
	{
        return PlayerInfo.CropName(name);
	}

	/// <summary>
	/// Counts the non-whitespace characters per named character range. TryGetValue leaves currCount
	/// at 0 for a new range, so the first character of a range stores 1. For example, "ab c" counts
	/// three characters, and the space is skipped.
	/// </summary>
	Dictionary<string, int> CountCharacterRangeNames(string input) 
	{
		Dictionary<string, int> rangeCount = new Dictionary<string, int>();
		foreach (char c in input)
		{
			if (Char.IsWhiteSpace(c))
				continue;
			string charRange = CharUtils.GetCharacterRangeName(c);
			int currCount;
			rangeCount.TryGetValue(charRange, out currCount);
			rangeCount[charRange] = currCount + 1;
		}
		return rangeCount;
	}

	/// <summary>
	/// Sends one event per character range found in the current input, with the range name and its
	/// count.
	/// </summary>
	void TrackRanges(string eventName)
	{
		var ranges = CountCharacterRangeNames(input.value);
		foreach (var range in ranges)
		{
			TrackEvent(eventName, new Dictionary<string, string>() {
				{"ig_item", range.Key},
				{"ig_item_quantity", range.Value.ToString()}
			});
		}
	}

	void SetErrorText(string text)
	{
		if (this.errorText) {
            errorText.gameObject.SetActive(true);

			// Resetting the running fade first lets a second error restart from fully visible
			// instead of continuing the old fade.
			if (errorTextTween != null)
				errorTextTween.ResetToBeginning();
			errorText.alpha = 1.0f;
			errorText.text = text;
			// Fades the error text to transparent over 10 seconds.
			errorTextTween = TweenAlpha.Begin(this.errorText.gameObject, 10, 0);
		}
	}

	public void ConfirmClicked ()
	{
		string name = input.value;

		// Blank or whitespace-only input means the player accepted the suggested default.
		if (name.Trim().Length == 0)
		{
			name = input.defaultText;
		}

		bool valid = PlayerInfo.IsNameValid(name);

		TrackEvent("text.input.finish", new Dictionary<string,string>() {
			{"ig_item", valid ? "valid" : "invalid"},
			{"ig_item_quantity", name.Length.ToString()}
		});
		TrackRanges("text.input.finish.stat");

		if (!valid) {
			SetErrorText(Lang.Tran("invalid-name", "That name is not valid"));
			return;
		}

		comms.NamePlayerCommand.CreateAndEnqueue(name);

		Analytics.TrackEvent("name.changed", new Dictionary<string, string>() {
			{"ig_progress", numTimesRandomClicked.ToString()},
			{"app_funnel_page", 
				name == socialName ? "social" :
				name == lastRandom ? "random" :
				"custom"}
		});
		Close();

		if( postNamingDialog != null )
			RootUI.AddDialogPrefab(postNamingDialog);
	}

	public override void CloseFromBackground ()
	{
		//do not allow close
	}
}
