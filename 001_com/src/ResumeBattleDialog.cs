/*
 * Dialog that runs the configured resume-battle actions once the session context is valid, then
 * closes itself when they have ended. Show falls back to a plain text dialog when the prefab fails
 * to load or no actions are configured.
 */
using System;
using UnityEngine;

using com.torvinex.wolf.config;


public class ResumeBattleDialog : BaseDialog {
    private ActionSequence actionSequence;
    private bool started = false;

    public ResumeBattleDialog() {
    }

    protected override void Start() {
        base.Start();
    }

    protected override void ApplyContext() {
    }

    protected override void Update() {
        base.Update();
        // Checks every frame until the context is valid; started ensures the actions are run at
        // most once.
        if(!started && Session.Instance.Context.IsContextValid()) {
            if(PromptActions.Length > 0) {
                actionSequence = Session.Instance.Actions.Run(PromptActions);
            }
            started = true;
        }
    }

    private void LateUpdate() {
        if(started) {
            // A null sequence, which happens when no actions are configured, closes the dialog in
            // the same frame's LateUpdate.
            if(actionSequence == null || actionSequence.Ended) {
                Close();
            }
        }
    }

    private static BaseAction[] PromptActions {
        get { return Config.UIConfig.resumeBattleActions; }
    }

    public static BaseDialog Show() {
        UnityEngine.Object prefab = ResourceLoader.Instance.Load(Config.UIConfig.resumeBattleDialog, false);

        if (prefab && PromptActions.Length > 0) {
            return RootUI.AddDialogPrefab<BaseDialog>(prefab);
        }
        else {
            return BasicDialog.Show(new BasicDialog.DialogData("title-headline-2") {
                Title = Lang.Tran("resumebattle-title", "Resume Battle"),
                Headline = Lang.Tran("resumebattle-headline", "Battle interrupted!"),
                Body = Lang.Tran("resumebattle-desc", "Your battle was interrupted, but do not fear, it shall resume!"),
            });
        }
    }
}
