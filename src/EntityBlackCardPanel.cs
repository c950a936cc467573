/*
 * Drives two NGUI panels for the black-card feature: an area-code picker and a black-card status
 * panel that hosts an account-binding panel. The status panel's bind button shows the binding
 * panel and passes itself to its Init. The picker is initialised with an AccountBindingPanel and,
 * on OK, hands the chosen 1-based row index to that panel's SetSelection. The status panel shows
 * one of three states from the unlock mission and the phone-binding flag. It also listens for a
 * phone-binding event whose JSON result can trigger OnBinded, and keeps a TimerManager timer that
 * rewrites a countdown label.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using LitJson;
using System.Collections;  

/// <summary>
/// Area-code picker whose rows are built once in Start; m_SelectID is the 1-based position of the
/// highlighted row and starts at the first row.
/// </summary>
public class CountryRegionPanel : ComponentBase
{
    GameObject ListItemPrefab;
    UIScrollView m_ScrollView;
    UIGrid m_Grid;
    GameObject itemRoot01;
    List<CountryRegionItem> m_ItemList = new List<CountryRegionItem>();
    int m_SelectID = 1;
    AccountBindingPanel m_AccountBindingPanel;

    void InitInspector()
    {
        AttributeList attributeList = GetAttrList();

        ListItemPrefab = attributeList.m_lstGameObj[0];
        m_ScrollView = attributeList.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_Grid = attributeList.m_lstGameObj[2].GetComponent<UIGrid>();

        attributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOK));
        attributeList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickCancel));
        attributeList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickClose));

        // Created only if absent, so a repeated call reuses the same node.
        if (null == itemRoot01)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }
    /// <summary>
    /// Runs inspector wiring, then OnEnable and Start directly, so the rows exist before a caller
    /// reaches Init.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        this.OnEnable();

        Start();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        this.OnDisable();
    }

    void Start()
    {
        // One row per area-code entry, in table order; a row's list position plus one becomes its
        // selection ID, so IDs follow this order.
        List<Tab_AreaCode> areaCofeItemList = DataInstance<Tab_AreaCode>.Instance.ListData;
        for (int i = 0; i < areaCofeItemList.Count; ++i)
        {
            Tab_AreaCode tdata = areaCofeItemList[i];

            GameObject go = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, ListItemPrefab);

            CountryRegionItem item = this.CheckAndAddComp<CountryRegionItem>(go);
            // The label is the name followed by the dialling prefix in full-width parentheses,
            // e.g. FrontNumber 86 gives "Name（+86）".
            item.Init(this, String.Format("{0}（+{1}）", tdata.Name, tdata.FrontNumber));

            m_ItemList.Add(item);
        }
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    /// <summary>
    /// Scrolls so the current selection sits near the top and re-highlights it, using a step of 45
    /// per row: m_SelectID 5 moves the view by (5-3)*45 = 90, while IDs 1 to 3 leave it at the
    /// reset position. Needs at least one row, since m_SelectID - 1 indexes m_ItemList.
    /// </summary>
    public void Init(AccountBindingPanel panel)
    {
        m_ScrollView.ResetPosition();
        m_ScrollView.MoveRelative(new Vector3(0, Math.Max(m_SelectID - 3, 0) * 45, 0));

        Select(m_ItemList[m_SelectID - 1]);

        m_AccountBindingPanel = panel;
    }

    void OnClickOK()
    {
        // Uses the panel stored by Init, so Init must have run before OK is clicked.
        this.m_AccountBindingPanel.SetSelection(m_SelectID);
        SetRootObjActive(false);
    }

    void OnClickCancel()
    {
        SetRootObjActive(false);
    }

    void OnClickClose()
    {
        SetRootObjActive(false);
    }

    /// <summary>
    /// Highlights only the row equal to o and records its 1-based position; if o is not in the list
    /// every row is cleared and m_SelectID keeps its previous value.
    /// </summary>
    public void Select(CountryRegionItem o)
    {
        for (int i = 0; i < m_ItemList.Count; i++)
        {
            m_ItemList[i].Select(m_ItemList[i] == o);
            if (m_ItemList[i] == o)
            {
                m_SelectID = i + 1;
            }
        }
    }
}

/// <summary>
/// Black-card status panel; its state objects, buttons, label and child binding panel come from
/// fixed slots of the attribute list.
/// </summary>
public class EntityBlackCardPanel : ComponentBase
{
    GameObject State_NotBound;
    GameObject State_Qualified;
    GameObject State_ClickMe;
    
    UIButton m_BtnNote;
    UIButton m_BtnBind;
    UIButton m_BtnOp;
    UILabel m_TimeLable;
 
    AccountBindingPanel m_AccountBindingPanel;
    string m_Str1;

    void InitInspector()
    {
        AttributeList attributeList = GetAttrList();

        State_NotBound = attributeList.m_lstGameObj[0];
        State_Qualified = attributeList.m_lstGameObj[1];
        State_ClickMe = attributeList.m_lstGameObj[2];
        m_AccountBindingPanel = this.CheckAndAddComp<AccountBindingPanel>(attributeList.m_lstGameObj[3]);

        m_BtnNote = attributeList.m_lstUIButton[0];
        m_BtnBind = attributeList.m_lstUIButton[1];
        m_BtnOp = attributeList.m_lstUIButton[2];

        m_TimeLable = attributeList.m_lstLabel[0];

        m_BtnNote.onClick.Add(new EventDelegate(OnClickNote));
        m_BtnBind.onClick.Add(new EventDelegate(OnClickBind));
        m_BtnOp.onClick.Add(new EventDelegate(OnClickOp));

        // Prefix placed before every countdown text in CountDown.
        m_Str1 = StrDictionary.GetClientDictionaryString(2003107);
    }
    public override void Awake()
    {
        InitInspector();
        this.OnEnable();

        Start();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        this.OnDisable();
    }

    void Start()
    {
        // The binding panel starts hidden and is shown by OnClickBind.
        m_AccountBindingPanel.SetRootObjActive(false);
    }

    public override void OnEnable()
    {
        // Any mission value above zero counts as unlocked.
        bool unlocked = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_UnlockBlackCard) > 0;
        
        bool validPhone = string.IsNullOrEmpty(GameManager.gameManager.PlayerDataPool.BlackCardData.Phone) ? false : true;
        // When the stored phone disagrees with the binding flag, the flag wins and the server is
        // asked to validate the phone number.
        if (validPhone != GameManager.gameManager.PlayerDataPool.IsPhoneBinded)
        {
            validPhone = GameManager.gameManager.PlayerDataPool.IsPhoneBinded;
            CG_BlackCard_Ask msg = new CG_BlackCard_Ask();
            msg.Action = (int)BlackCardOperation.ValidPhoneNumber;
            msg.ParamString = "ValidPhoneNumber";
            NetworkSystem.Instance.SendMessage(msg);
        }
        // Exactly one state object ends up active: ClickMe when locked, NotBound when unlocked
        // without a phone, Qualified when unlocked with one.
        m_BtnBind.gameObject.SetActive(!validPhone);
        State_ClickMe.SetActive(!unlocked);
        State_NotBound.SetActive(unlocked && !validPhone);
        State_Qualified.SetActive(unlocked && validPhone);

        // A timerID below zero means no timer exists, so repeated OnEnable calls do not stack
        // timers; CountDown is also called directly so the label is filled before the first tick.
        if (timerID < 0)
        {
            timerID = TimerManager.Inst.CreateTimer(0.0f, 1.0f, -1, false, CountDown);
            CountDown(null);
        }

        GfxLogicBrige.GfxEventManager.RegisterEvent<string>(GfxEventType.Gfx_OnBindPhoneAccount, OnBindPhoneAccount);
    }

    public override void OnDisable()
    {
        // Undoes OnEnable's registration and timer, and resets timerID so the next OnEnable
        // creates a new timer.
        GfxLogicBrige.GfxEventManager.UnRegisterEvent<string>(GfxEventType.Gfx_OnBindPhoneAccount, OnBindPhoneAccount);
        TimerManager.Inst.RemoveTimer(timerID);
        timerID = -1;
    }

    private int timerID = -1;
    
    void OnClickClose()
    {
        SetRootObjActive(false);
    }

    void OnClickNote()
    {
        Tab_UIInfo tabItem = DataInstance<Tab_UIInfo>.Instance.GetDataById(1645);
        string title = StrDictionary.GetClientDictionaryString(tabItem.MoreInfoTitleIdList[0]);
        string content = StrDictionary.GetClientDictionaryString(tabItem.MoreInfoContentIdList[0]);
        HelpTipsUI.OpenWaitBox(content, title, NGUIText.Alignment.Left);
    }

    void OnClickBind()
    {
        UIAnimationUtil.AddPopUIAnimation((int)ePopAnimationPrefab.POP_UI_70, m_AccountBindingPanel.gameObject, false, null);
        // Passing this panel lets the binding panel reach back to it.
        m_AccountBindingPanel.Init(this);
    }

    void OnClickOp()
    {
        // Acts only while the locked state is shown.
        if (State_ClickMe.activeSelf)
        {
            UIManager.ShowUI(UIInfo.NewFirstMainPanel, null);

        }
    }

    /// <summary>
    /// The "code" field is read as a string and parsed to int; a missing code stays 0, and only
    /// code 1 leads to OnBinded.
    /// </summary>
    public void OnBindPhoneAccount(string json)
    {
        JsonData data = JsonMapper.ToObject(json);

        IDictionary table = data;
        int code = 0;
        string msg = string.Empty;
        if (table.Contains("code"))
        {
            code = int.Parse((string)data["code"]);
        }
        if (table.Contains("msg"))
        {
            msg = (string)data["msg"];
        }

        if (code == 1)
        {
            OnBinded();
        }
    }

    /// <summary>
    /// Reports AccountBindingPanel.BindPhone to the server, hides the bind button and binding
    /// panel, switches to ClickMe or Qualified by unlock state, and stores the phone so the next
    /// OnEnable sees a non-empty value.
    /// </summary>
    public void OnBinded()
    {
        CG_BlackCard_Ask msg = new CG_BlackCard_Ask();
        msg.Action = (int)BlackCardOperation.ValidPhoneNumber;
        msg.ParamString = AccountBindingPanel.BindPhone;
        NetworkSystem.Instance.SendMessage(msg);

        m_BtnBind.gameObject.SetActive(false);
        m_AccountBindingPanel.SetRootObjActive(false);

        bool unlocked = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_UnlockBlackCard) > 0;
        m_BtnBind.gameObject.SetActive(false);
        State_ClickMe.SetActive(!unlocked);
        State_NotBound.SetActive(false);
        State_Qualified.SetActive(unlocked);
        GameManager.gameManager.PlayerDataPool.BlackCardData.Phone = AccountBindingPanel.BindPhone;
    }

    /// <summary>
    /// Shows time left until BlackCardTicketEndTime; with 1 day 2 h 3 min 4 s the text is m_Str1
    /// then 1, 2, 3, 4 each followed by its Utils unit, and under a day the day part is dropped.
    /// Once the end time passes the label is not updated and keeps its last text.
    /// </summary>
    public void CountDown(object obj)
    {
        DateTime startTime = GameManager.gameManager.ServerCfg.BlackCardTicketEndTime;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        if (now < startTime)
        {
            TimeSpan span = (startTime - now);
            if (span.Days > 0)
            {
                m_TimeLable.text = m_Str1
                    + span.Days + Utils.Day
                    + span.Hours + Utils.Hour
                    + span.Minutes + Utils.Minute
                    + span.Seconds + Utils.Second;
            }
            else
            {
                m_TimeLable.text = m_Str1
                    + span.Hours + Utils.Hour
                    + span.Minutes + Utils.Minute
                    + span.Seconds + Utils.Second;
            }
        }
    }
}
