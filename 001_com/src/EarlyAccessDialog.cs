/*
 * Shows a single access-code dialog and stores a code in DeviceSettings.EarlyAccessCode only when
 * its last character matches a checksum of the characters before it. The static constructor builds
 * a 36-symbol alphabet, A to Z then 0 to 9, along with each symbol's index. StartClicked
 * uppercases the input and checks it with ValidateChecksum. GetCode runs a coroutine that shows
 * the dialog and waits until it closes.
 */
using System.Collections.Generic;
using System.Collections;
using com.torvinex.wolf.config;
using UnityEngine;

public class EarlyAccessDialog : BaseDialog
{
    private static EarlyAccessDialog instance = null;

    public UILabel invalidMessage;
    public UIInput input;

    /// <summary>
    /// Static, so the chosen visibility survives when no dialog exists yet; Start applies it to a
    /// newly created instance.
    /// </summary>
    private static bool showHelpMessage = false;

    private static string characters = string.Empty;
    private static Dictionary<char, int> characterIndices = new Dictionary<char, int>();

    /// <summary>
    /// Builds the alphabet with A at index 0, Z at 25, '0' at 26 and '9' at 35.
    /// </summary>
    static EarlyAccessDialog()
    {
        var i = 0;
        characters = string.Empty;
        characterIndices.Clear();

        for (var c = 'A'; c <= 'Z'; c++)
        {
            characters += c;
            characterIndices[c] = i++;
        }

        for (var c = '0'; c <= '9'; c++)
        {
            characters += c;
            characterIndices[c] = i++;
        }
    }

    public static EarlyAccessDialog Show()
    {
        Transition.Show(TransitionType.Default);
        Analytics.TrackEvent("accesscode.view", (Dictionary<string, string>)null);
        if (!instance)
        {
            UnityAsset asset = Config.Shared.uiDialogMigration.EnterAccessCodeDialog ??
                               Config.SharedBaked.uiDialogMigration.EnterAccessCodeDialog;
            Object prefab = ResourceLoader.Instance.Load(asset, false);
            instance = RootUI.AddPrefab<EarlyAccessDialog>(prefab as GameObject);
        }

        return instance;
    }

    protected override void Start()
    {
        base.Start();

        input.value = DeviceSettings.EarlyAccessCode;

        invalidMessage.gameObject.SetActive(showHelpMessage);
    }

    public static void SetHelpMessage(bool show)
    {
        showHelpMessage = show;

        if (instance)
        {
            instance.invalidMessage.gameObject.SetActive(show);
        }
    }

    public void StartClicked()
    {
        Analytics.TrackEvent("accesscode.attempt", (Dictionary<string, string>)null);
        string code = input.value.ToUpper();

        if (code.Length > 0)
        {
            // A one-character code would always pass the checksum, because an empty prefix sums to
            // 0 and "A" would match, so such codes are rejected here.
            if (code.Length > 1 && ValidateChecksum(code))
            {
                DeviceSettings.EarlyAccessCode = code;

                SetHelpMessage(false);
                Close();
            }
            else
            {
                SetHelpMessage(true);
            }
        }
    }

    public void HelpClicked()
    {
        Application.OpenURL("mailto:feedback@studio.example?subject=Help%20with%20access%20code");
    }

    public bool ValidateChecksum(string code)
    {
        int checksum = 0;
        char c;

        // The last character is the check symbol. For "ABB", the prefix "AB" sums to (0+1)%36=1,
        // characters[1] is 'B', and that matches the final 'B'.
        string prekey = code.Substring(0, code.Length - 1);

        for (int i = 0; i < prekey.Length; i++)
        {
            c = prekey[i];
            // Any character outside A-Z and 0-9 fails the code at once, including lowercase
            // letters if they were not uppercased first.
            if (!characterIndices.ContainsKey(c))
            {
                return false;
            }
            checksum = (checksum + characterIndices[c]) % characterIndices.Count;
        }

        return characters[checksum] == code[code.Length - 1];
    }

    public override void CloseFromBackground()
    {
    }

    public static Coroutine GetCode()
    {
        return App.Instance.StartCoroutine(GetCodeTask());
    }

    public static IEnumerator GetCodeTask()
    {
        EarlyAccessDialog dialog = EarlyAccessDialog.Show();

        while (!dialog.IsClosed)
        {
            yield return null;
        }
    }
}
