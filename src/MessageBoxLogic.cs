/*
 * Builds a BoxData for each request and has UIManager show the shared message-box UI. Once it
 * loads, the data goes to the MessageBoxLogic on it; an already open box takes the new data and
 * restarts its timer. Button clicks and expired count-downs follow one path: take the current
 * data, close the box (which clears m_Data), then run the callbacks from the taken copy. The
 * static m_Instance, set in Awake and cleared in OnDestroy, lets the static CloseBox reach the
 * live box.
 */
using System;
using UnityEngine;

/// <summary>
/// The common message box (UI 88): a text, an optional title, OK and Cancel buttons with their
/// callbacks, an optional check box ("option") and count-downs that press a button when they run
/// out. Only one box is up at a time; opening another replaces its content.
/// </summary>
public class MessageBoxLogic : ComponentBase
{
    public delegate void OnOKClick();
    public delegate void OnCancelClick();
    /// <summary>
    /// The Param variants receive OkObj or CancelObj, or the check-box state when the box shows an
    /// option.
    /// </summary>
    public delegate void OnOKClickParam(object param);
    public delegate void OnCancelClickParam(object param);
    public delegate void OnExitlClick();

    private static MessageBoxLogic m_Instance = null;

    private UILabel m_Title;
    private UILabel m_Content;
    private GameObject m_OKBtn;
    private GameObject m_CancelBtn;
    private GameObject m_CloseBtn;
    private UILabel m_OKLabel;
    private UILabel m_CancelLabel;
    private UIToggle m_Option;
    private UILabel m_OptionLabel;

    // What the box shows and does, set before it opens.
    private class BoxData
    {
        public string Text;
        public string Title;
        public bool HasCancel;
        public OnOKClick Ok;
        public OnCancelClick Cancel;
        public OnOKClickParam OkParam;
        public OnCancelClickParam CancelParam;
        public object OkObj;
        public object CancelObj;
        public OnExitlClick Exit;
        public OnOKClick TimeOut;
        public NGUIText.Alignment Align = NGUIText.Alignment.Center;
        /// <summary>
        /// A count-down of 0 or less is off; a positive value is seconds of real time from opening.
        /// </summary>
        public float OkCountDown = -1;
        public float CancelCountDown = -1;
        public string OkText;
        public string CancelText;
        /// <summary>
        /// A non-null OptionText shows the check box and makes both Param callbacks receive its
        /// tick state.
        /// </summary>
        public string OptionText;
        public bool ShowClose;
    }

    private BoxData m_Data = null;
    private float m_OpenTime = 0;

    public override void Awake()
    {
        m_Instance = this;
        m_Title = FindComp<UILabel>("Title");
        m_Content = FindComp<UILabel>("Content");
        m_OKBtn = FindObj("OKBtn");
        m_CancelBtn = FindObj("CancelBtn");
        m_CloseBtn = FindObj("CloseBtn");
        m_OKLabel = FindComp<UILabel>("OKBtn/Label");
        m_CancelLabel = FindComp<UILabel>("CancelBtn/Label");
        m_Option = FindComp<UIToggle>("Option");
        m_OptionLabel = FindComp<UILabel>("Option/Label");
        // Children are found by path, so a prefab lacking one leaves that part unbound; the null
        // checks keep Awake from failing.
        if (m_OKBtn != null) UIEventListener.Get(m_OKBtn).onClick = OnClickOK;
        if (m_CancelBtn != null) UIEventListener.Get(m_CancelBtn).onClick = OnClickCancel;
        if (m_CloseBtn != null) UIEventListener.Get(m_CloseBtn).onClick = OnClickClose;
        // Runs every frame, so count-down labels and expiry are checked continuously.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnDestroy()
    {
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }

    private GameObject FindObj(string name)
    {
        Transform t = transform.Find(name);
        return t != null ? t.gameObject : null;
    }

    private T FindComp<T>(string name) where T : Component
    {
        Transform t = transform.Find(name);
        return t != null ? t.GetComponent<T>() : null;
    }

    #region open

    private static void Open(BoxData data)
    {
        // Showing is asynchronous: the data is applied only in the callback, and a failed load
        // drops the request.
        UIManager.ShowUI(UIInfo.MessageBox, (bSuccess, param) =>
        {
            if (!bSuccess)
            {
                return;
            }
            GameObject go = UIManager.GetUIByUIInfo(UIInfo.MessageBox);
            if (go == null)
            {
                return;
            }
            // Show runs on the component returned here and replaces any earlier data.
            MessageBoxLogic box = ComponentFactory.Inst.CheckAndCreateComponent<MessageBoxLogic>(go);
            box.Show(data);
        });
    }

    private void Show(BoxData data)
    {
        m_Data = data;
        // Real time is used so the count-down is not affected by Time.timeScale.
        m_OpenTime = Time.realtimeSinceStartup;
        UIManager.SetLabel(m_Title, data.Title ?? "");
        UIManager.SetLabel(m_Content, data.Text ?? "");
        if (m_Content != null)
        {
            m_Content.alignment = data.Align;
        }
        if (m_CancelBtn != null) m_CancelBtn.SetActive(data.HasCancel);
        // The close button appears when requested, or whenever an exit callback exists.
        if (m_CloseBtn != null) m_CloseBtn.SetActive(data.ShowClose || data.Exit != null);
        if (m_Option != null)
        {
            m_Option.gameObject.SetActive(data.OptionText != null);
            // Each opening starts with the box unticked.
            m_Option.value = false;
        }
        UIManager.SetLabel(m_OptionLabel, data.OptionText ?? "");
        UpdateButtonLabels();
    }

    private void UpdateButtonLabels()
    {
        if (m_Data == null)
        {
            return;
        }
        float passed = Time.realtimeSinceStartup - m_OpenTime;
        // When no text is given, the button label falls back to a client dictionary string.
        string ok = m_Data.OkText ?? StrDictionary.GetClientDictionaryString(1672000);
        string cancel = m_Data.CancelText ?? StrDictionary.GetClientDictionaryString(1672001);
        if (m_Data.OkCountDown > 0)
        {
            // Example: OkCountDown 10 with 3.2 s passed shows (7), since 6.8 rounds up; the Max
            // keeps the figure at 0 instead of going negative in the last frame.
            ok += "(" + Mathf.CeilToInt(Mathf.Max(0, m_Data.OkCountDown - passed)) + ")";
        }
        if (m_Data.CancelCountDown > 0)
        {
            cancel += "(" + Mathf.CeilToInt(Mathf.Max(0, m_Data.CancelCountDown - passed)) + ")";
        }
        UIManager.SetLabel(m_OKLabel, ok);
        UIManager.SetLabel(m_CancelLabel, cancel);
    }

    public override void Update()
    {
        if (m_Data == null)
        {
            return;
        }
        float passed = Time.realtimeSinceStartup - m_OpenTime;
        // OK is tested first, so if both count-downs expire in the same frame, only the OK path
        // runs.
        if (m_Data.OkCountDown > 0 && passed >= m_Data.OkCountDown)
        {
            // With a TimeOut callback, expiry runs it instead of the OK callbacks; otherwise
            // expiry acts as an OK click.
            if (m_Data.TimeOut != null)
            {
                // The data is kept aside because CloseBox sets m_Data to null.
                BoxData data = m_Data;
                CloseBox();
                data.TimeOut();
            }
            else
            {
                OnClickOK(null);
            }
            return;
        }
        if (m_Data.CancelCountDown > 0 && passed >= m_Data.CancelCountDown)
        {
            OnClickCancel(null);
            return;
        }
        // Labels are refreshed only on frames where nothing expired, since an expiry closes the
        // box.
        UpdateButtonLabels();
    }

    public static void OpenOKBox(string text, string title = null, OnOKClick onOkClick = null, NGUIText.Alignment align = NGUIText.Alignment.Center,
        string okText = null, float countDown = -1f, OnOKClick onTimeOut = null)
    {
        // HasCancel stays false here, so the cancel button is hidden.
        BoxData data = new BoxData();
        data.Text = text;
        data.Title = title;
        data.Ok = onOkClick;
        data.Align = align;
        data.OkText = okText;
        data.OkCountDown = countDown;
        data.TimeOut = onTimeOut;
        Open(data);
    }

    public static void OpenOKCancelBox(string text, string title = null, OnOKClick onOkClick = null, OnCancelClick onCancelClick = null,
        NGUIText.Alignment alignment = NGUIText.Alignment.Center, int okCountDown = -1, int cancelCountDown = -1, string okText = null,
        string cancelText = null, OnExitlClick onExitClick = null, bool bShowClose = false)
    {
        BoxData data = new BoxData();
        data.Text = text;
        data.Title = title;
        data.HasCancel = true;
        data.Ok = onOkClick;
        data.Cancel = onCancelClick;
        data.Align = alignment;
        data.OkCountDown = okCountDown;
        data.CancelCountDown = cancelCountDown;
        data.OkText = okText;
        data.CancelText = cancelText;
        data.Exit = onExitClick;
        data.ShowClose = bShowClose;
        Open(data);
    }

    public static void OpenOKCancelBox(string text, string title = null, OnOKClickParam param = null, OnCancelClickParam cancelParam = null,
        object okObj = null, object cancelObj = null, NGUIText.Alignment align = NGUIText.Alignment.Center, int okCountDown = -1,
        int cancelCountDown = -1, string okText = null, string cancelText = null, OnExitlClick onExitClick = null, object reserve1 = null,
        object reserve2 = null, int reserve3 = -1)
    {
        BoxData data = new BoxData();
        data.Text = text;
        data.Title = title;
        data.HasCancel = true;
        // This overload fills only the Param callbacks, which receive okObj and cancelObj; the
        // plain Ok and Cancel stay null.
        data.OkParam = param;
        data.CancelParam = cancelParam;
        data.OkObj = okObj;
        data.CancelObj = cancelObj;
        data.Align = align;
        data.OkCountDown = okCountDown;
        data.CancelCountDown = cancelCountDown;
        data.OkText = okText;
        data.CancelText = cancelText;
        data.Exit = onExitClick;
        Open(data);
    }

    /// <summary>
    /// The text and the title are dictionary ids; a title id below 0 means no title.
    /// </summary>
    public static void OpenOKCancelBox(int nTextId, int nTitleId, OnOKClick onOkClick = null, OnCancelClick onCancelClick = null,
        NGUIText.Alignment align = NGUIText.Alignment.Center)
    {
        // Resolves to the string overload with plain callbacks, since the parameter types fix the
        // delegate types.
        OpenOKCancelBox(StrDictionary.GetClientDictionaryString(nTextId), nTitleId >= 0 ? StrDictionary.GetClientDictionaryString(nTitleId) : null,
            onOkClick, onCancelClick, align);
    }

    public static void OpenOKCancelCountDownBox(string text, string title, OnOKClick onOkClick, OnCancelClick onCancelClick = null,
        NGUIText.Alignment align = NGUIText.Alignment.Center, int countDown = 10)
    {
        // Counts down 10 seconds on OK only by default. At zero the OK callback runs as if
        // clicked, because this path sets no TimeOut.
        OpenOKCancelBox(text, title, onOkClick, onCancelClick, align, countDown, -1);
    }

    /// <summary>
    /// A box with a check box labelled optionText ("don't ask again" and the like).
    /// </summary>
    public static void OpenOptionOkCancelBox(string text, string title, OnOKClick onOkClick, OnCancelClick onCancelClick = null,
        string optionText = "", NGUIText.Alignment align = NGUIText.Alignment.Center, int okCountDown = -1, int cancelCountDown = -1,
        string okText = null, string cancelText = null, bool bShowButNotice = false)
    {
        BoxData data = new BoxData();
        data.Text = text;
        data.Title = title;
        data.HasCancel = true;
        data.Ok = onOkClick;
        data.Cancel = onCancelClick;
        // Null becomes an empty label, so these boxes always show the check box.
        data.OptionText = optionText ?? "";
        data.Align = align;
        data.OkCountDown = okCountDown;
        data.CancelCountDown = cancelCountDown;
        data.OkText = okText;
        data.CancelText = cancelText;
        Open(data);
    }

    /// <summary>
    /// The OK callback gets whether the check box is ticked.
    /// </summary>
    public static void OpenOptionOkCancelBox(string text, string title, OnOKClickParam onOkClick, OnCancelClickParam onCancelClick = null,
        string optionText = "", NGUIText.Alignment align = NGUIText.Alignment.Center, int okCountDown = -1, int cancelCountDown = -1,
        string okText = null, string cancelText = null, bool bShowButNotice = false)
    {
        BoxData data = new BoxData();
        data.Text = text;
        data.Title = title;
        data.HasCancel = true;
        // Here the OK and Cancel callbacks get the tick state as a boxed bool in place of any
        // object.
        data.OkParam = onOkClick;
        data.CancelParam = onCancelClick;
        data.OptionText = optionText ?? "";
        data.Align = align;
        data.OkCountDown = okCountDown;
        data.CancelCountDown = cancelCountDown;
        data.OkText = okText;
        data.CancelText = cancelText;
        Open(data);
    }

    public static void CloseBox()
    {
        // Clearing m_Data first means later clicks or Update frames on the closing box do nothing.
        if (m_Instance != null)
        {
            m_Instance.m_Data = null;
        }
        UIManager.CloseUI(UIInfo.MessageBox);
    }

    #endregion

    #region buttons

    private object OptionValue(object given)
    {
        // The tick state replaces the given object whenever the box was opened with option text.
        return m_Data.OptionText != null && m_Option != null ? (object)m_Option.value : given;
    }

    private void OnClickOK(GameObject go)
    {
        BoxData data = m_Data;
        if (data == null)
        {
            return;
        }
        // Read before CloseBox, while the check box still holds the user's choice.
        object okObj = OptionValue(data.OkObj);
        // Closing comes before the callbacks, so a callback that opens another box does so after
        // this one has closed.
        CloseBox();
        if (data.Ok != null)
        {
            // If both kinds of OK callback are set, both run, the plain one first.
            data.Ok();
        }
        if (data.OkParam != null)
        {
            data.OkParam(okObj);
        }
    }

    private void OnClickCancel(GameObject go)
    {
        BoxData data = m_Data;
        if (data == null)
        {
            return;
        }
        object cancelObj = OptionValue(data.CancelObj);
        CloseBox();
        if (data.Cancel != null)
        {
            data.Cancel();
        }
        if (data.CancelParam != null)
        {
            data.CancelParam(cancelObj);
        }
    }

    private void OnClickClose(GameObject go)
    {
        BoxData data = m_Data;
        CloseBox();
        // The close button never runs the OK or Cancel callbacks, only Exit if one was given.
        if (data != null && data.Exit != null)
        {
            data.Exit();
        }
    }

    #endregion
}
