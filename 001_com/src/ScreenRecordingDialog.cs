/*
 * Asks the player whether to record the screen and keeps the answer in the static RecordBattle
 * flag. When recording isn't possible, Show skips the prompt and calls the completion action at
 * once; otherwise it stores the action statically and shows a yes/no BasicDialog. Each answer
 * handler sets the flag, tracks analytics, then invokes and clears the stored action so it runs
 * once.
 */
using UnityEngine;

using com.torvinex.wolf.config;

public class ScreenRecordingDialog : BaseDialog
{
    public delegate void OnDialogAnswered();

    private static OnDialogAnswered ms_OnDialogAnswered;

    private static bool ms_RecordBattle = false;
    public static bool RecordBattle
    {
        get { return ms_RecordBattle; }
        private set { ms_RecordBattle = value; }
    }

	public static void Show(OnDialogAnswered onCompleteAction)
	{
		// When recording is unavailable, RecordBattle keeps whatever value it had before.
		if(!SolraRo.ScreenRecording.CanRecordScreen)
		{
			if(onCompleteAction != null)
				onCompleteAction();
			return;
		}

        // Only one pending action is held, so a second Show before an answer replaces the first.
        ms_OnDialogAnswered = onCompleteAction;
        string title = Lang.Tran("screen-recording-title");
        string headline = Lang.Tran("screen-recording-headline");
        string body = Lang.Tran("screen-recording-desc");

        string enableText = Lang.Tran("yes");
        string disableText = Lang.Tran("no");

        BasicDialog.DialogData data = new BasicDialog.DialogData()
        {
            PlaySounds = false,
            Title = title,
            Headline = headline,
            Body = body,
            Buttons = new System.Collections.Generic.Dictionary<string, System.Action>()
    		      { { enableText, () => OnEnableScreenRecording() },
                    { disableText, () => OnDisableScreenRecording() }},
			Prefab = ResourceLoader.Instance.Load(Config.Shared.uiConfig.screenRecordingDialog) as GameObject
        };

        BasicDialog.Show(data);
	}

    private static void OnEnableScreenRecording()
    {
        RecordBattle = true;

        Analytics.TrackEvent("screenrecording.enabled", "session", RecordBattle.ToString());
        Analytics.TrackEvent("app.view", "app_funnel_page", "replay");

        if(ms_OnDialogAnswered != null)
        {
            ms_OnDialogAnswered();
            ms_OnDialogAnswered = null;
        }
    }

    private static void OnDisableScreenRecording()
    {
        RecordBattle = false;

        Analytics.TrackEvent("screenrecording.enabled", "session", RecordBattle.ToString());

        if(ms_OnDialogAnswered != null)
        {
            ms_OnDialogAnswered();
            ms_OnDialogAnswered = null;
        }
    }
}
