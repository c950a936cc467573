/*
 * Shows the results of a roll. Events carry the reward list, per-item star values and currency
 * gains into Init or Init2, which copy them and reset the grid and scroll view. The entries are
 * then either revealed one per timer tick through ShowItem or, when the option toggle is on,
 * filled all at once in UpdateAwardList. Entries are pooled children of m_Grid, hidden under
 * itemRoot01 between rolls. The buttons send CG_TimeLimitActivity_Ask for activity 26, with
 * ReqType 3 for the high variant or 2 for the low one, and SelectIndex 1, 2 or 3 for single, ten
 * or fifty rolls.
 */
using UnityEngine;
using Shark;
using System.Collections.Generic;
using Games.Item;

public class LuckyRollShowPanel : ComponentBase
{
    public UIGrid m_Grid;
    public GameObject m_TreasureShowItem;
    /// <summary>
    /// Index of the next entry ShowItem reveals; each Init resets it to 0.
    /// </summary>
    private int nIndex = 0;
    public UILabel m_TreasureMoney;
    public UILabel m_RuneMoney;
    public GameObject m_TreasureInfo;
    public GameObject m_RuneInfo;
    public bool IsHigh = false;//是否为高级寻宝
    List<CItem> vItemList = new List<CItem>();
    /// <summary>
    /// Star values parallel to vItemList; it must be at least as long, since entries index both
    /// lists by the same position.
    /// </summary>
    List<int> vStrNum = new List<int>();

    int nStage = 0;//特效阶段，0 蓝 紫 , 1 橙 红 , 2 神器
    int m_TimerNum = -1;//计时器
    /// <summary>
    /// Reset by CreateShowTimer and incremented once per revealed entry.
    /// </summary>
    int count = 0;
    GameObject itemRoot01 = null;//空节点
    GameObject FiftyGroup;
    GameObject OtherGroup;
    UIScrollView m_ScrollView;
    GameObject m_OptionIcon;

    /// <summary>
    /// Lets SetBtnGroup run only on the first Init, so the button layout follows the first result
    /// count.
    /// </summary>
    bool isSetBtn = false;
    /// <summary>
    /// When true, the next Init skips the timed reveal and fills the grid in one pass.
    /// </summary>
    bool m_OptionEnable = false;

    UILabel m_BtnLabel1;
    UILabel m_BtnLabel2;
    UILabel m_BtnLabel50;

    /// <summary>
    /// Ten-roll size from UITool; a result list larger than this switches to the fifty-roll button
    /// group.
    /// </summary>
    int m_TenTimes = 0;
    #region Awake 相关

    /// <summary>
    /// 初始化组件
    /// </summary>
    public override void Awake()
    {
        m_TenTimes = UITool.GetTenDrawTimes();
        AttributeList trAttr = GetAttrList();
        m_Grid = trAttr.m_lstGameObj[0].GetComponent<UIGrid>();
        m_TreasureShowItem = trAttr.m_lstGameObj[1];
        m_TreasureMoney = trAttr.m_lstGameObj[2].GetComponent<UILabel>();
        m_RuneMoney = trAttr.m_lstGameObj[3].GetComponent<UILabel>();

        m_TreasureInfo = trAttr.m_lstGameObj[4];
        m_RuneInfo = trAttr.m_lstGameObj[5];
        OtherGroup = trAttr.m_lstGameObj[6];
        FiftyGroup = trAttr.m_lstGameObj[7];
        m_ScrollView = trAttr.m_lstGameObj[8].GetComponent<UIScrollView>();
        m_OptionIcon = trAttr.m_lstGameObj[9];

        m_BtnLabel50 = trAttr.m_lstLabel[0];
        m_BtnLabel1 = trAttr.m_lstLabel[1];
        m_BtnLabel2 = trAttr.m_lstLabel[2];

        // Buttons 1 and 3 both route to OnClickTen.
        trAttr.m_lstUIButton[0].onClick.Add(new EventDelegate(this.OnClickOne));
        trAttr.m_lstUIButton[1].onClick.Add(new EventDelegate(this.OnClickTen));
        trAttr.m_lstUIButton[2].onClick.Add(new EventDelegate(this.OnClickOk));
        trAttr.m_lstUIButton[3].onClick.Add(new EventDelegate(this.OnClickTen));
        trAttr.m_lstUIButton[4].onClick.Add(new EventDelegate(this.OnClickFifty));
        trAttr.m_lstUIButton[5].onClick.Add(new EventDelegate(this.OnOptionClick));

        // Hidden entries are parked under this node, so it must exist before Init calls
        // NGUITools.HideChildren.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        count = 0;
        OnEnable();
    }

    #endregion

    #region OnDestroy
    public override void OnDestroy()
    {
        // Unregisters both events before the fields are cleared, so a late event cannot reach the
        // nulled lists.
        OnDisable();
        m_Grid = null;
        m_TreasureShowItem = null;
        vItemList = null;
        vStrNum = null;
        m_TreasureMoney = null;
        m_RuneMoney = null;
        m_TreasureInfo = null;
        m_RuneInfo = null;
    }

    #endregion

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<CItem>, List<int>, int, int, bool>(EEventType.Event_InitLuckyRollShowPanel, Init);
        CEventManager.Instance.RegisterEvent<List<CItem>, List<int>, int, int>(EEventType.Event_InitLuckyRollShowPanelNoType, Init2);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<CItem>, List<int>, int, int, bool>(EEventType.Event_InitLuckyRollShowPanel, Init);
        CEventManager.Instance.UnRegisterEvent<List<CItem>, List<int>, int, int>(EEventType.Event_InitLuckyRollShowPanelNoType, Init2);
    }

    /// <summary>
    /// Handler for the typed event. Item must be non-empty because Item[0] decides the layout, and
    /// the IsHigh value stored here decides which variant the replay buttons request.
    /// </summary>
    public void Init(List<CItem> Item, List<int> StrNum, int AddTreasureMoney, int AddRuneMoney, bool bIsHigh)
    {
        if(!isSetBtn)
        {
            SetBtnGroup(Item.Count);
            isSetBtn = true;
        }
        IsHigh = bIsHigh;
        vItemList.Clear();
        vStrNum.Clear();

        NGUITools.HideChildren(m_Grid, itemRoot01);
        nIndex = 0;

        vItemList.AddRange(Item);
        // If the first reward's ClassID is not 16, the rune info is hidden and the treasure info
        // is moved; otherwise an item tip for that reward is shown.
        if (Item[0].GetCommonItemTab.ClassID != 16)
        {
            m_RuneInfo.SetActive(false);
            m_TreasureInfo.transform.localPosition = new Vector3(60, -152, 0);
        }
        else
        {
            MessageTipManager.ShowItemTips(Item[0].ItemId, 1);
        }

        vStrNum.AddRange(StrNum);
        m_TreasureMoney.text = AddTreasureMoney.ToString();
        m_RuneMoney.text = AddRuneMoney.ToString();

        ResetScrollView();

        // The timer is removed first so a reveal still running from a previous roll cannot keep
        // adding entries.
        if (m_OptionEnable)
        {
            RemoveTimer(m_TimerNum);
            UpdateAwardList();
        }
        else
        {
            // Lists of 30 or more take the faster timer in CreateShowTimer.
            CreateShowTimer(Item.Count >= 30);//ShowItem
        }
    }

    /// <summary>
    /// Same flow as Init, but it leaves the button group, IsHigh and the treasure-money label
    /// untouched.
    /// </summary>
    public void Init2(List<CItem> Item, List<int> StrNum, int AddTreasureMoney, int AddRuneMoney)
    {
        vItemList.Clear();
        vStrNum.Clear();
        NGUITools.HideChildren(m_Grid, itemRoot01);
        nIndex = 0;

        vItemList.AddRange(Item);
        if (Item[0].GetCommonItemTab.ClassID != 16)
        {
            m_RuneInfo.SetActive(false);
            m_TreasureInfo.transform.localPosition = new Vector3(60, -152, 0);
        }
        else
        {
            MessageTipManager.ShowItemTips(Item[0].ItemId, 1);
        }

        vStrNum.AddRange(StrNum);
        m_RuneMoney.text = AddRuneMoney.ToString();

        ResetScrollView();

        if (m_OptionEnable)
        {
            RemoveTimer(m_TimerNum);
            UpdateAwardList();
        }
        else
        {
            CreateShowTimer(Item.Count >= 30);//ShowItem
        }
        // Item and StrNum go back to MyListPool only after AddRange has copied their contents; the
        // sender must not reuse them.
        MyListPool<CItem>.Recycle(Item);
        MyListPool<int>.Recycle(StrNum);
    }

    private void SetBtnGroup(int count)
    {
        // Exactly one group is shown. With m_TenTimes 10, for example, 50 results show the fifty
        // group labelled for 50 and 10, while 10 results show the other group.
        FiftyGroup.SetActive(count > m_TenTimes);
        OtherGroup.SetActive(count <= m_TenTimes);
        if(FiftyGroup.activeSelf)
        {
            m_BtnLabel50.text = StrDictionary.GetClientDictionaryString(60000059, count);
            m_BtnLabel2.text = StrDictionary.GetClientDictionaryString(60000059, m_TenTimes);
        }
        else
        {
            m_BtnLabel1.text = StrDictionary.GetClientDictionaryString(60000059, m_TenTimes);
        }
    }

    private void ResetScrollView()
    {
        // A single result sits at the grid origin; any other count starts from a fixed offset.
        if (vItemList.Count == 1)
        {
            m_Grid.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            m_Grid.transform.localPosition = new Vector3(-288, 82, 0);
        }

        m_ScrollView.transform.localPosition = Vector3.zero;
        m_ScrollView.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        // Scrolling stays off during a timed reveal; ShowItem turns it back on after the last
        // entry, while UpdateAwardList turns it on at once.
        m_ScrollView.enabled = false;
        m_OptionIcon.SetActive(m_OptionEnable);
    }
    //特效计时器
    private void CreateShowTimer(bool isFast)
    {
        // Removing the old timer first keeps only one reveal timer alive per panel.
        RemoveTimer(m_TimerNum);
        count = 0;
        if (isFast)
        {
            m_TimerNum = CreateAndAddTimer(0, 0.1f, -1, false, ShowItem);
        }
        else
        {
            m_TimerNum = CreateAndAddTimer(0, 0.2f, -1, false, ShowItem);
        }
    }

    public void ShowItem(object o)
    {
        // Returns early once OnDestroy has nulled the list.
        if (vItemList == null)
            return;
        // Stops the repeating timer once every entry has been shown.
        if (nIndex >= vItemList.Count)
        {
            RemoveTimer(m_TimerNum);
            return;
        }
        GameObject showItemObj1;

        showItemObj1 = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_TreasureShowItem);
        count++;
        LuckyRollShowItem m_luckyRollShowItem = CheckAndAddComp<LuckyRollShowItem>(showItemObj1);
        if (vItemList[nIndex].GetCommonItemTab.ClassID == 16)
        {
            nStage = 2;
        }
        else
            nStage = 0;
        // vStrNum[nIndex] supplies the star value that LuckyRollShowItem uses to toggle its effect
        // node.
        m_luckyRollShowItem.Init(vItemList[nIndex], vStrNum[nIndex]);
        m_Grid.Reposition();
        nIndex++;
        // nIndex has already been incremented, so this fires after the 11th, 21st, 31st entry and
        // so on. The grid then moves up 264 units so each new row of ten stays in view.
        if (nIndex % 10 == 1 && nIndex > 10)
        {
            m_Grid.transform.localPosition += new Vector3(0, 264, 0);
        }
        if (nIndex >= vItemList.Count)
        {
            m_ScrollView.enabled = true;
        }
        // The entry prefab must have an EffectPoint child; the effect is created only when that
        // point is empty, so reused entries do not stack effects.
        GameObject effect = showItemObj1.transform.Find("EffectPoint").gameObject;
        if (effect.transform.childCount == 0)
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_tip", effect, 0, "BG_UI_baoxiang_03", 5000);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22013, 1f);

    }


    /// <summary>
    /// Populates every entry in one pass, then hands the number filled to
    /// UITool.SetChildActiveFalse before Reposition.
    /// </summary>
    private void UpdateAwardList()
    {
        m_ScrollView.enabled = true;
        GameObject showitemTemp;
        int index = 0;
        for (int i = 0; i < vItemList.Count; i++)
        {
            showitemTemp = NGUITools.GetChild(m_Grid.transform, itemRoot01, m_TreasureShowItem);
            LuckyRollShowItem m_luckyRollShowItem = CheckAndAddComp<LuckyRollShowItem>(showitemTemp);
            if (vItemList[i].GetCommonItemTab.ClassID == 16)
            {
                nStage = 2;
            }
            else
                nStage = 0;
            m_luckyRollShowItem.Init(vItemList[i], vStrNum[i]);
            index++;
        }
        UITool.SetChildActiveFalse(index, m_Grid.transform);
        m_Grid.Reposition();
    }

    public void OnClickOk()
    {
        // Closes this panel together with the roll and main panels.
        UIManager.CloseUI(UIInfo.LuckyRollShowPanel);
        UIManager.CloseUI(UIInfo.LuckyRollHighRollPanel);
        UIManager.CloseUI(UIInfo.LuckyRollLowRollPanel);
        UIManager.CloseUI(UIInfo.LuckyRollMainPanel);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
    }

    /// <summary>
    /// The panel closes only when the request was actually sent.
    /// </summary>
    public void OnClickOne()
    {
        if (IsHigh)
        {
            if(OnClickHighOne())
            {
                OnClickOk();
            }
        }
        else
        {
            if(OnClickLowOne())
            {
                OnClickOk();
            }
        }
    }
    public void OnClickTen()
    {
        // The roll and main panels close first, but this panel stays open so the next result event
        // can refill it.
        UIManager.CloseUI(UIInfo.LuckyRollHighRollPanel);
        UIManager.CloseUI(UIInfo.LuckyRollLowRollPanel);
        UIManager.CloseUI(UIInfo.LuckyRollMainPanel);

        if (IsHigh)
        {
            OnClickHighTen();
        }
        else
        {
            OnClickLowTen();
        }
    }

    public bool OnClickHighTen()
    {
        // LuckyRoll is only null-checked; the ticket item id comes from LuckyRoll_High.Param.
        Shark.Tab_ClientConfig LuckyRoll = DataInstance<Tab_ClientConfig>.Instance.GetDataById(TabClientConfigId.LuckyReoll_ID);
        Shark.Tab_ClientConfig LuckyRoll_High = DataInstance<Tab_ClientConfig>.Instance.GetDataById(TabClientConfigId.LuckyReoll_Set_High);
        if (LuckyRoll == null || LuckyRoll_High == null)
        {
            return false;
        }

        int nTicket = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(LuckyRoll_High.Param);

        // Fewer than 8 tickets shows the no-ticket tip and sends nothing.
        if (nTicket < 8)
        {
            MessageTipManager.ShowTips(GlobalTips.NoHighTicket);
            return false;
        }
        CG_TimeLimitActivity_Ask trTimeLimit = new CG_TimeLimitActivity_Ask();
        trTimeLimit.TimeLimitActivityId = 26;
        trTimeLimit.ReqType = 3;
        trTimeLimit.SelectIndex = 2;
        NetworkSystem.Instance.SendMessage(trTimeLimit);
        return true;
    }

    /// <summary>
    /// 高级寻宝
    /// </summary>
    public bool OnClickHighOne()
    {
        Shark.Tab_ClientConfig LuckyRoll = DataInstance<Tab_ClientConfig>.Instance.GetDataById(TabClientConfigId.LuckyReoll_ID);
        Shark.Tab_ClientConfig LuckyRoll_High = DataInstance<Tab_ClientConfig>.Instance.GetDataById(TabClientConfigId.LuckyReoll_Set_High);
        if (LuckyRoll == null || LuckyRoll_High == null)
        {
            return false;
        }

        int nTicket = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(LuckyRoll_High.Param);

        // A single high roll needs at least one ticket.
        if (nTicket < 1)
        {
            MessageTipManager.ShowTips(GlobalTips.NoHighTicket);
            return false;
        }
        CG_TimeLimitActivity_Ask trTimeLimit = new CG_TimeLimitActivity_Ask();
        trTimeLimit.TimeLimitActivityId = 26;
        trTimeLimit.ReqType = 3;
        trTimeLimit.SelectIndex = 1;
        NetworkSystem.Instance.SendMessage(trTimeLimit);
        return true;
    }
    /// <summary> 
    /// 低级寻宝
    /// </summary>
    public bool OnClickLowOne()
    {
        Shark.Tab_ClientConfig LuckyRoll = DataInstance<Tab_ClientConfig>.Instance.GetDataById(TabClientConfigId.LuckyReoll_ID);
        Shark.Tab_ClientConfig LuckyRoll_High = DataInstance<Tab_ClientConfig>.Instance.GetDataById(TabClientConfigId.LuckyReoll_Set_High);
        if (LuckyRoll == null || LuckyRoll_High == null)
        {
            return false;
        }
        // The low variant checks only that both config rows exist, with no ticket count.
        CG_TimeLimitActivity_Ask trTimeLimit = new CG_TimeLimitActivity_Ask();
        trTimeLimit.TimeLimitActivityId = 26;
        trTimeLimit.ReqType = 2;
        trTimeLimit.SelectIndex = 1;
        NetworkSystem.Instance.SendMessage(trTimeLimit);
        return true;
    }

    public bool OnClickLowTen()
    {
        Shark.Tab_ClientConfig LuckyRoll = DataInstance<Tab_ClientConfig>.Instance.GetDataById(TabClientConfigId.LuckyReoll_ID);
        Shark.Tab_ClientConfig LuckyRoll_High = DataInstance<Tab_ClientConfig>.Instance.GetDataById(TabClientConfigId.LuckyReoll_Set_High);
        if (LuckyRoll == null || LuckyRoll_High == null)
        {
            return false;
        }
        CG_TimeLimitActivity_Ask trTimeLimit = new CG_TimeLimitActivity_Ask();
        trTimeLimit.TimeLimitActivityId = 26;
        trTimeLimit.ReqType = 2;
        trTimeLimit.SelectIndex = 2;
        NetworkSystem.Instance.SendMessage(trTimeLimit);
        return true;
    }

    /// <summary>
    /// Unlike OnClickTen, it does not branch on IsHigh and always sends ReqType 2.
    /// </summary>
    public void OnClickFifty()
    {
        UIManager.CloseUI(UIInfo.LuckyRollHighRollPanel);
        UIManager.CloseUI(UIInfo.LuckyRollLowRollPanel);
        UIManager.CloseUI(UIInfo.LuckyRollMainPanel);

        Shark.Tab_ClientConfig LuckyRoll = DataInstance<Tab_ClientConfig>.Instance.GetDataById(TabClientConfigId.LuckyReoll_ID);
        Shark.Tab_ClientConfig LuckyRoll_High = DataInstance<Tab_ClientConfig>.Instance.GetDataById(TabClientConfigId.LuckyReoll_Set_High);
        if (LuckyRoll == null || LuckyRoll_High == null)
        {
            return;
        }

        CG_TimeLimitActivity_Ask trTimeLimit = new CG_TimeLimitActivity_Ask();
        trTimeLimit.TimeLimitActivityId = 26;
        trTimeLimit.ReqType = 2;
        trTimeLimit.SelectIndex = 3;
        NetworkSystem.Instance.SendMessage(trTimeLimit);
    }

    private void OnOptionClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // The toggle takes effect on the next Init; a reveal already running keeps going.
        m_OptionEnable = !m_OptionEnable;
        m_OptionIcon.SetActive(m_OptionEnable);
    }
}
