// Stand-in for NGUI's input field base (UI toolkit, modified: UIInput in the tree derives from it): keeps the typed value, validates it and shows it, or the default text, on its label; there is no keyboard.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class UIInputBase : UIWidgetContainer
{
	public enum InputType
	{
		Standard,
		AutoCorrect,
		Password,
	}

	public enum Validation
	{
		None,
		Integer,
		Float,
		Alphanumeric,
		Username,
		Name,
	}

	public enum KeyboardType
	{
		Default = 0,
		ASCIICapable = 1,
		NumbersAndPunctuation = 2,
		URL = 3,
		NumberPad = 4,
		PhonePad = 5,
		NamePhonePad = 6,
		EmailAddress = 7,
	}

	public enum OnReturnKey
	{
		Default,
		Submit,
		NewLine,
	}

	public delegate char OnValidate(string text, int charIndex, char addedChar);

	/// <summary>The input whose onSubmit or onChange list is running.</summary>
	public static UIInputBase current;

	/// <summary>The input that has the focus.</summary>
	public static UIInputBase selection;

	public UILabel label;
	public InputType inputType = InputType.Standard;
	public OnReturnKey onReturnKey = OnReturnKey.Default;
	public KeyboardType keyboardType = KeyboardType.Default;
	public bool hideInput = false;
	public Validation validation = Validation.None;
	public int characterLimit = 0;
	public string savedAs;
	public Color activeTextColor = Color.white;
	public Color caretColor = new Color(1f, 1f, 1f, 0.8f);
	public Color selectionColor = new Color(1f, 223f / 255f, 141f / 255f, 0.5f);

	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public OnValidate onValidate;

	[SerializeField] protected string mValue;

	[System.NonSerialized] protected string mDefaultText = "";
	[System.NonSerialized] protected Color mDefaultColor = Color.white;
	[System.NonSerialized] protected bool mDoInit = true;

	/// <summary>The text the label shows while the input is empty and not selected.</summary>
	public virtual string defaultText
	{
		get { return mDefaultText; }
		set
		{
			mDefaultText = value;
			UpdateLabel();
		}
	}

	public string value
	{
		get
		{
			if (mDoInit) Init();
			return mValue;
		}
		set { Set(value, true); }
	}

	public bool isSelected
	{
		get { return selection == this; }
		set
		{
			if (!value)
			{
				if (selection == this)
				{
					selection = null;
					UpdateLabel();
				}
			}
			else if (selection != this)
			{
				UIInputBase before = selection;
				selection = this;
				if (before != null) before.UpdateLabel();
				UpdateLabel();
			}
		}
	}

	/// <summary>Sets the value through validation and the character limit; a change shows on the label and, if notify, runs onChange.</summary>
	public void Set(string value, bool notify)
	{
		if (mDoInit) Init();
		if (value == mValue) return;
		value = Validate(value);
		if (mValue != value)
		{
			mValue = value;
			UpdateLabel();
			if (notify) ExecuteOnChange();
		}
	}

	/// <summary>Reads the label's starting text as the default text.</summary>
	protected void Init()
	{
		if (mDoInit && label != null)
		{
			mDoInit = false;
			mDefaultText = label.text;
			mDefaultColor = label.color;
			if (mValue == null) mValue = "";
			UpdateLabel();
		}
	}

	/// <summary>Shows the value (stars for a password) on the label, or the default text while empty and not selected.</summary>
	public void UpdateLabel()
	{
		if (label == null) return;
		if (mDoInit) Init();
		bool selected = isSelected;
		string fullText = mValue;
		bool isEmpty = string.IsNullOrEmpty(fullText);
		string processed;
		if (isEmpty)
		{
			processed = selected ? "" : mDefaultText;
		}
		else if (inputType == InputType.Password)
		{
			processed = new string('*', fullText.Length);
		}
		else processed = fullText;
		label.color = (isEmpty && !selected) ? mDefaultColor : activeTextColor;
		label.text = processed;
	}

	/// <summary>Keeps the characters the validator allows, up to the character limit.</summary>
	public string Validate(string val)
	{
		if (string.IsNullOrEmpty(val)) return "";
		var sb = new StringBuilder(val.Length);
		for (int i = 0; i < val.Length; ++i)
		{
			char c = val[i];
			if (onValidate != null) c = onValidate(sb.ToString(), sb.Length, c);
			else if (validation != Validation.None) c = Validate(sb.ToString(), sb.Length, c);
			if (c != 0) sb.Append(c);
		}
		if (characterLimit > 0 && sb.Length > characterLimit) return sb.ToString(0, characterLimit);
		return sb.ToString();
	}

	protected char Validate(string text, int pos, char ch)
	{
		if (validation == Validation.None || !enabled) return ch;
		if (validation == Validation.Integer)
		{
			if (ch >= '0' && ch <= '9') return ch;
			if (ch == '-' && pos == 0 && !text.Contains("-")) return ch;
		}
		else if (validation == Validation.Float)
		{
			if (ch >= '0' && ch <= '9') return ch;
			if (ch == '-' && pos == 0 && !text.Contains("-")) return ch;
			if (ch == '.' && !text.Contains(".")) return ch;
		}
		else if (validation == Validation.Alphanumeric)
		{
			if (ch >= 'A' && ch <= 'Z') return ch;
			if (ch >= 'a' && ch <= 'z') return ch;
			if (ch >= '0' && ch <= '9') return ch;
		}
		else if (validation == Validation.Username)
		{
			if (ch >= 'A' && ch <= 'Z') return (char)(ch - 'A' + 'a');
			if (ch >= 'a' && ch <= 'z') return ch;
			if (ch >= '0' && ch <= '9') return ch;
		}
		else if (validation == Validation.Name)
		{
			char lastChar = (text.Length > 0) ? text[Mathf.Clamp(pos, 0, text.Length - 1)] : ' ';
			if (ch >= 'a' && ch <= 'z')
				return lastChar == ' ' ? (char)(ch - 'a' + 'A') : ch;
			if (ch >= 'A' && ch <= 'Z')
				return (lastChar != ' ' && lastChar != '\'') ? (char)(ch - 'A' + 'a') : ch;
			if (ch == '\'' && lastChar != ' ' && lastChar != '\'' && !text.Contains("'")) return ch;
			if (ch == ' ' && lastChar != ' ' && lastChar != '\'') return ch;
		}
		return (char)0;
	}

	/// <summary>Runs onSubmit with this input as current.</summary>
	public void Submit()
	{
		if (current == null)
		{
			current = this;
			EventDelegate.Execute(onSubmit);
			current = null;
		}
	}

	protected void ExecuteOnChange()
	{
		if (current == null)
		{
			current = this;
			EventDelegate.Execute(onChange);
			current = null;
		}
	}

	public void RemoveFocus()
	{
		isSelected = false;
	}

	protected virtual void Start()
	{
		if (mDoInit) Init();
	}
}
