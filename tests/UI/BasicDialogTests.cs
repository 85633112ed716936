/*
 * Shows a BasicDialog built from a hand-made prefab under a RootUI and checks its labels, its
 * buttons and how it closes. Each test instance resets the engine and config, adds the UI root,
 * and builds the prefab with a frame title, headline, body and two labelled buttons.
 * ShowLeaveDialog feeds the dialog its data and steps the engine once before the checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.torvinex.wolf.config;
using raksha;
using UnityEngine;
using Xunit;

namespace Tests.UI
{
    [Collection("Engine")]
    public class BasicDialogTests
    {
        private readonly GameObject prefab;

        /// <summary>
        /// The UI root object is named RootUI.NAME; the tests read it back through RootUI.Instance.
        /// </summary>
        public BasicDialogTests()
        {
            Engine.Reset();
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "tests-ui-" + Guid.NewGuid().ToString("N"));
            global::Config.Unload();
            GameConfig config = new GameConfig();
            config.globals = new Globals();
            global::Config.GameHandle.SetAndSave(ProtoOutput.ToBytes(config, 128));

            GameObject root = new GameObject(RootUI.NAME);
            root.AddComponent<UIRoot>();
            root.AddComponent<RootUI>();

            // A dialog prefab as the title-headline dialogs are laid out: frame title, headline,
            // body and two buttons with their labels.
            prefab = new GameObject("title-headline-1");
            BasicDialog dialog = prefab.AddComponent<BasicDialog>();
            dialog.Dialog = Child(prefab, "Frame").AddComponent<DialogSymbol>();
            dialog.Dialog.TitleLabel = Child(dialog.Dialog.gameObject, "Title").AddComponent<UILabel>();
            dialog.HeadlineLabel = Child(prefab, "Headline").AddComponent<UILabel>();
            dialog.BodyLabel = Child(prefab, "Body").AddComponent<UILabel>();
            // Two buttons, each with one child label, are added to Buttons in order, so indexes 0
            // and 1 are the first and second buttons.
            for (int i = 0; i < 2; i++)
            {
                GameObject button = Child(prefab, "Button" + i);
                LabelSymbol labels = button.AddComponent<LabelSymbol>();
                labels.InternalLabels = new[] { Child(button, "Label").AddComponent<UILabel>() };
                dialog.Buttons.Add(button.AddComponent<ButtonSymbol>());
            }
            // The prefab is left inactive, while the shown dialog is expected to be active in the
            // hierarchy.
            prefab.SetActive(false);
        }

        private static GameObject Child(GameObject parent, string name)
        {
            GameObject child = new GameObject(name);
            child.transform.parent = parent.transform;
            return child;
        }

        private BasicDialog ShowLeaveDialog(Action onYes)
        {
            BasicDialog.DialogData data = new BasicDialog.DialogData();
            data.Prefab = prefab;
            data.Title = "Leave Alliance";
            data.Headline = "Are you sure?";
            data.Body = "Do you really want to leave Apes?";
            // Yes runs onYes and No has no action; the tests expect the buttons labelled Yes then
            // No.
            data.Buttons = new Dictionary<string, Action> { { "Yes", onYes }, { "No", null } };
            BasicDialog shown = BasicDialog.Show(data);
            // One engine step lets the shown dialog settle before it is inspected.
            Engine.Step(0.02f);
            return shown;
        }

        [Fact]
        public void ShownDialogShowsTheDataInItsLabels()
        {
            BasicDialog dialog = ShowLeaveDialog(null);

            Assert.True(dialog.gameObject.activeInHierarchy);
            Assert.Same(dialog, RootUI.Instance.GetCurrentDialog());
            Assert.Equal("Leave Alliance", dialog.Dialog.Title);
            Assert.Equal("Are you sure?", dialog.HeadlineLabel.text);
            Assert.Equal("Do you really want to leave Apes?", dialog.BodyLabel.text);
            Assert.Equal("Yes", dialog.Buttons[0].GetComponent<LabelSymbol>().GetText(0));
            Assert.Equal("No", dialog.Buttons[1].GetComponent<LabelSymbol>().GetText(0));
        }

        [Fact]
        public void ButtonClickRunsItsActionAndClosesTheDialog()
        {
            int yes = 0;
            BasicDialog dialog = ShowLeaveDialog(() => yes++);

            // SendMessage calls OnClick on the button's components as a click would, and the step
            // afterwards lets the close complete.
            dialog.Buttons[0].gameObject.SendMessage("OnClick");
            Engine.Step(0.02f);

            Assert.Equal(1, yes);
            // The action ran once, the dialog is closed, and the root holds no dialog.
            Assert.True(dialog.IsClosed);
            Assert.False(RootUI.Instance.HasDialog);
        }

        [Fact]
        public void DisabledButtonIgnoresTheClick()
        {
            int yes = 0;
            BasicDialog dialog = ShowLeaveDialog(() => yes++);
            // The button is disabled before the click, so the action never runs and the dialog
            // stays open.
            dialog.Buttons[0].Disable();

            dialog.Buttons[0].gameObject.SendMessage("OnClick");
            Engine.Step(0.02f);

            Assert.Equal(0, yes);
            Assert.False(dialog.IsClosed);
        }
    }
}
