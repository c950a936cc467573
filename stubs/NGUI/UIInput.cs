// Stand-in for NGUI's UIInput (not the real plug-in)
using System.Collections.Generic;
using UnityEngine;

/// A text field. Typing (the host's Type action, OnHostType) sets the value, runs onChange, then
/// onSubmit as the return key would.
public class UIInput : MonoBehaviour
{
    public enum InputType { Standard, AutoCorrect, Password }
    public enum Validation { None, Integer, Float, Alphanumeric, Username, Name, Filename }

    public delegate char OnValidate(string text, int charIndex, char addedChar);

    public static UIInput current;
    public static UIInput selection;

    public UILabel label;
    public InputType inputType = InputType.Standard;
    public Validation validation = Validation.None;
    public int characterLimit = 0;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public OnValidate onValidate;

    [SerializeField] protected string mValue;
    protected string mDefaultText = "";
    protected Color mDefaultColor = Color.white;
    protected bool mDoInit = true;

    public string defaultText
    {
        get { if (mDoInit) Init(); return mDefaultText; }
        set
        {
            if (mDoInit) Init();
            mDefaultText = value;
            UpdateLabel();
        }
    }

    public string value
    {
        get { if (mDoInit) Init(); return mValue ?? ""; }
        set { Set(value, true); }
    }

    public string text
    {
        get { return value; }
        set { this.value = value; }
    }

    public bool isSelected
    {
        get { return selection == this; }
        set { if (!value) { if (isSelected) UICamera.selectedObject = null; } else UICamera.selectedObject = gameObject; }
    }

    public override string ScreenText => value;

    protected void Init()
    {
        if (!mDoInit) return;
        mDoInit = false;
        if (label == null) label = GetComponentInChildren<UILabel>();
        if (label != null)
        {
            mDefaultText = label.text;
            mDefaultColor = label.color;
        }
    }

    public void Set(string value, bool notify = true)
    {
        if (mDoInit) Init();
        value = Validate(value ?? "");
        if (mValue == value) return;
        mValue = value;
        UpdateLabel();
        if (notify) ExecuteOnChange();
    }

    public string Validate(string val)
    {
        if (string.IsNullOrEmpty(val)) return "";
        System.Text.StringBuilder sb = new System.Text.StringBuilder(val.Length);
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
        switch (validation)
        {
            case Validation.Integer:
                if (ch >= '0' && ch <= '9') return ch;
                if (ch == '-' && pos == 0 && !text.Contains("-")) return ch;
                return (char)0;
            case Validation.Float:
                if (ch >= '0' && ch <= '9') return ch;
                if (ch == '-' && pos == 0 && !text.Contains("-")) return ch;
                if (ch == '.' && !text.Contains(".")) return ch;
                return (char)0;
            case Validation.Alphanumeric:
            case Validation.Username:
                if (ch >= 'A' && ch <= 'Z') return validation == Validation.Username ? (char)(ch - 'A' + 'a') : ch;
                if ((ch >= 'a' && ch <= 'z') || (ch >= '0' && ch <= '9')) return ch;
                return (char)0;
            case Validation.Filename:
                if (ch == ':' || ch == '/' || ch == '\\' || ch == '<' || ch == '>' || ch == '|' || ch == '^' || ch == '*' || ch == ';' || ch == '"' || ch == '`' || ch == '\t' || ch == '\n') return (char)0;
                return ch;
            case Validation.Name:
                // Any letter, space or apostrophe is kept as typed; NGUI's UIInput takes only the
                // letters a to z, capitalises the first letter of each word, lowers the rest and
                // refuses doubled spaces or apostrophes.
                if (char.IsLetter(ch) || ch == ' ' || ch == '\'') return ch;
                return (char)0;
        }
        return ch;
    }

    public void UpdateLabel()
    {
        if (label == null) return;
        // An empty value shows the default text even while the field is selected, and a non-empty
        // value keeps the label's current colour; NGUI's UIInput clears the label while selected
        // and tints typed text with activeTextColor.
        if (string.IsNullOrEmpty(mValue))
        {
            label.text = mDefaultText;
            label.color = mDefaultColor;
        }
        else
        {
            label.text = inputType == InputType.Password ? new string('*', mValue.Length) : mValue;
        }
    }

    protected void ExecuteOnChange()
    {
        if (current != null || !EventDelegate.IsValid(onChange)) return;
        current = this;
        try { EventDelegate.Execute(onChange); }
        finally { current = null; }
    }

    public void Submit()
    {
        if (current != null || !EventDelegate.IsValid(onSubmit)) return;
        current = this;
        try { EventDelegate.Execute(onSubmit); }
        finally { current = null; }
    }

    /// The host's Type action: the text typed replaces the value, then return is pressed.
    public void OnHostType(string text)
    {
        if (!isSelected) UICamera.selectedObject = gameObject;
        Set(text, true);
        Submit();
    }

    protected virtual void OnSelect(bool isSelected)
    {
        if (isSelected)
        {
            if (mDoInit) Init();
            selection = this;
        }
        else if (selection == this)
        {
            selection = null;
            UpdateLabel();
        }
    }

    protected virtual void Awake()
    {
        if (mDoInit) Init();
    }

    protected virtual void Update() { }
}
