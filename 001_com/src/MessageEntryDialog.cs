using System;
using UnityEngine;

/// <summary>
/// A message entry dialog which can be populated with a label desc, message hints
/// and a submit predicate that decides whether a message is accepted
/// </summary>
public class MessageEntryDialog : BaseDialog
{
    [SerializeField] private UILabel descLabel;
    [SerializeField] private UIInput inputLabel;
    [SerializeField] private ButtonSymbol submitButton;
    
    /// <summary>
    /// Notification that the dialog has finished, either by submitted, or closed
    /// </summary>
    public event Action<MessageEntryDialog> Finished;

    /// <summary>
    /// Predicate that handles if the message is enough to complete the dialog
    /// </summary>
    public Predicate<string> SubmitPredicate;
    
    /// <summary>
    /// Minimum length of the input message, in case we don't set a submitPredicate. (!=null )
    /// </summary>
    public int MinLength = 1;
    
    /// <summary>
    /// Whether or not this dialog has been proceeded by clicking the submit button
    /// </summary>
    public bool Submitted { get; private set; }

    /// <summary>
    /// Through adding validation rules for accepted message input
    /// </summary>
    protected void Awake()
    {
        if (inputLabel)
        {
            inputLabel.onValidate = new UIInputBase.OnValidate(CharUtils.ValidateBasicInput);
            inputLabel.label.text = Lang.Tran("tap-to-enter-message", "Tap to enter your message...");
            WolfUIInput.Register(inputLabel);
        }
    }

    /// <summary>
    /// Confirm the message input is valid
    /// </summary>
    public void SubmitKick()        
    {
        // A set predicate fully replaces the MinLength rule; with no predicate, an input shorter
        // than MinLength (default 1) is ignored and the dialog stays open.
        if ((SubmitPredicate != null && SubmitPredicate(inputLabel.value)) ||
            (SubmitPredicate == null && inputLabel.value.Length >= MinLength)
        )
        {
            // Set before Close so Finished handlers can tell a submit from a plain close.
            Submitted = true;
            Close();
        }
    }
    
    /// <summary>
    /// Set the message max-input char length
    /// </summary>
    public int MaxLength
    {
        get
        {
            return inputLabel.characterLimit;
        }
        set
        {
            inputLabel.characterLimit = value;
        }
    }

    /// <summary>
    /// Set the default input message hint-text
    /// </summary>
    public string InputHintText
    {
        get
        {
            return inputLabel.defaultText;
        }
        set
        {
            inputLabel.defaultText = value;
        }
    }

    /// <summary>
    /// Get/Set the current message input
    /// </summary>
    public string InputValue
    {
        get
        {
            return inputLabel.value;
        }
        set
        {
            // The value is post-processed before being stored, so the getter may return text that
            // differs from what was assigned.
            var newValue = LangLocaliseTest.PostProcessUILabel(null, value); 
            inputLabel.value = newValue;
            // With no hint text the label would otherwise stay on the tap-to-enter prompt, so the
            // new value is written to it directly.
            if (string.IsNullOrEmpty(InputHintText))
            {
                inputLabel.label.text = newValue;
            }
        }
    }

    /// <summary>
    /// Close the dialog as submitted, or closed
    /// </summary>
    public override void Close()
    {
        // Guards against raising Finished twice when Close is called more than once.
        if (!this.IsClosed)
        {
            if (Finished != null)
            {
                Finished(this);
            }

            base.Close();
        }
    }
    
    public static MessageEntryDialog Show(
        string title, string desc = null, string cta = null,
        Action<MessageEntryDialog> finished = null
    ) {
        var dialogConfig = Config.Shared.uiDialogMigration.MessageEntryDialog ?? Config.SharedBaked.uiDialogMigration.MessageEntryDialog;
        var asset = ResourceLoader.Instance.Load(dialogConfig);
        var messageEntry = RootUI.AddDialogPrefab<MessageEntryDialog>(asset);
        // Assigns rather than adds, so any handler already on the event is replaced.
        messageEntry.Finished = finished;
        if (messageEntry.Dialog)
        {
            messageEntry.Dialog.Title = title;
        }
        if (messageEntry.descLabel)
        {
            messageEntry.descLabel.text = desc;
        }
        if (messageEntry.submitButton)
        {
            // An empty or null cta falls back to the translated continue text.
            messageEntry.submitButton.SetText(string.IsNullOrEmpty(cta) ? Lang.Tran("button-continue") : cta);
        }
        return messageEntry;
    }
}
