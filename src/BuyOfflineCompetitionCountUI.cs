/*
 * Runs a dialog where the player picks how many extra offline-competition challenges to buy, then
 * sends the purchase request. Awake reads the inspector lists, fills the labels from player data
 * and registers handlers for the three events that the keypad on m_BuyKeyBoard fires. The plus and
 * minus buttons and typed digits all change PayItemNum, which stays at least 1 and never rises
 * above m_canBuyNum when that is positive. SetNeedMoneyLabel refreshes the count and cost labels
 * after each change, and mbuyNumInput holds the digits typed since the last submit.
 */
using Games.GlobeDefine;
using Shark;
using UnityEngine;

public class BuyOfflineCompetitionCountUI : ComponentBase
{
    /// <summary>
    /// Count the player is buying; InitPanel sets it to 1, and OnOKBtnClick sends it as the request
    /// parameter.
    /// </summary>
    private int PayItemNum =0;
    private UICommonTitle m_title;
    public GameObject m_BuyKeyBoard;
    public GameObject m_BuyInputNum;

    private UILabel m_RestCount;
    private UILabel m_CanBuyCount;// 可购买次数
    private UILabel m_BuyCount;// 购买次数
    private UILabel m_BuyNeedMoney;//所需金额


    /// <summary>
    /// Purchases still allowed, set in InitPanel as 5 minus tickets already bought; when that is 0
    /// or less the count stays at 1.
    /// </summary>
    private int m_canBuyNum = 1;
    /// <summary>
    /// Unit price used only when the client config row read in InitPanel is missing.
    /// </summary>
    private int m_costMoneyOne = 10;//单价
    /// <summary>
    /// Digits typed so far, or null for a fresh entry; null concatenated with a digit string yields
    /// just that digit.
    /// </summary>
    private string mbuyNumInput;

    /// <summary>
    /// Every lookup here depends on the order of objects, labels and buttons in the AttributeList,
    /// so reordering them in the prefab rebinds the handlers.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = this.GetAttrList();
        var goTemp = attrList.m_lstGameObj;
        m_title = this.CheckAndAddComp<UICommonTitle>(goTemp[0]);
        m_title.Init(847, true, false, MONEYTYPE.MoneyType_BindUnion, MONEYTYPE.MoneyType_Diamond, MONEYTYPE.MoneyType_Bind, MONEYTYPE.MONEYTYPE_UNKNOW);
        m_BuyKeyBoard = goTemp[1];
        this.CheckAndAddComp<OfflineCompetitionKeyBoard>(m_BuyKeyBoard);
        m_BuyInputNum = goTemp[2];
        
        // The plus and minus objects also get a RepeatPressEventTrigger whose onPress calls the
        // same handlers as the click bindings below.
        RepeatPressEventTrigger rptetrigger1 = this.CheckAndAddComp<RepeatPressEventTrigger>(goTemp[3]);
        rptetrigger1.onPress.AddListener(OnPlusBtnClick);
        RepeatPressEventTrigger rptetrigger2 = this.CheckAndAddComp<RepeatPressEventTrigger>(goTemp[4]);
        rptetrigger2.onPress.AddListener(OnMinusBtnClick);
        
        var lbList = attrList.m_lstLabel;
        m_RestCount = lbList[0];
        m_CanBuyCount = lbList[1];
        m_BuyCount = lbList[2];
        m_BuyNeedMoney = lbList[3];

        var uiBtnList = attrList.m_lstUIButton;
        uiBtnList[0].onClick.Add(new EventDelegate(OnCancleBtnClick));
        uiBtnList[1].onClick.Add(new EventDelegate(OnOKBtnClick));
        uiBtnList[2].onClick.Add(new EventDelegate(OnPlusBtnClick));
        uiBtnList[3].onClick.Add(new EventDelegate(OnMinusBtnClick));
        uiBtnList[4].onClick.Add(new EventDelegate(BuyNumInputButton));
    }
    public override void Awake()
    {
        InitInspector();
        InitPanel();
        // Registers the keypad events as soon as the panel is built, so the keypad works on first
        // open.
        OnEnable();
    }

    public override void OnEnable()
    {
        // These events come from OfflineCompetitionKeyBoard; OnDisable removes the same three
        // handlers.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OfflineCompetitionGetKeyBoardNum, GetBuyKeyBoardNum);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OfflineCompetitionGetKeyBoardBack, BuyKeyBoardBack);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OfflineCompetitionGetKeyBoardSumbit, BuyKeyBoardSubmit);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OfflineCompetitionGetKeyBoardNum, GetBuyKeyBoardNum);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OfflineCompetitionGetKeyBoardBack, BuyKeyBoardBack);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OfflineCompetitionGetKeyBoardSumbit, BuyKeyBoardSubmit);
    }

    private void InitPanel()
    {
        // Total equals 5 plus tickets bought, and the label shows total minus challenges used;
        // with Ticket 2 and Challenges 3 it reads "4/7" and m_canBuyNum becomes 3.
        int LadderTicket = 5 + GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData.Ticket;
        m_RestCount.text = (LadderTicket - GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData.Challenges) + "/" + LadderTicket;
        m_canBuyNum = 5 - GameManager.gameManager.PlayerDataPool.OfflineCompetionUserData.Ticket;
        m_CanBuyCount.text = m_canBuyNum.ToString();
        Tab_ClientConfig tab = DataInstance<Tab_ClientConfig>.Instance.GetDataById(70001);
        if (tab != null)
            m_costMoneyOne = tab.Param;
        PayItemNum = 1;
        SetNeedMoneyLabel();
    }
    private void OnCancleBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        UIManager.CloseUI(UIInfo.BuyOfflineCompetitionCountUI);
    }
    private void OnOKBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        CG_Arena_Ask msg = new CG_Arena_Ask();
        // The panel stays open after sending; closing happens only through the cancel button.
        msg.Action = 2;
        msg.Param = PayItemNum;
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void OnPlusBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        // When at most one purchase is allowed, plus does nothing.
        if (m_canBuyNum<=1)
        {
            return;
        }
        if (PayItemNum < m_canBuyNum)
        {
            ++PayItemNum;
            SetNeedMoneyLabel();
        }
    }
    private void OnMinusBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        // Minus stops at 1, so the count never reaches zero.
        if (PayItemNum == 1)
        {
            return;
        }
        if (PayItemNum > 1)
        {            
            --PayItemNum;
            SetNeedMoneyLabel();
        }
    }

    public void BuyNumInputButton()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        m_BuyKeyBoard.SetActive(true);
    }

    /// <summary>
    /// Each digit is appended to the buffer, clamped, and written back to it. With m_canBuyNum 3,
    /// typing 1 then 2 gives "12", which is clamped to 3, so the buffer becomes "3". A leading 0 is
    /// turned into 1.
    /// </summary>
    public void GetBuyKeyBoardNum(int clickedKeyNum)
    {
        string strNum = clickedKeyNum.ToString();
        string strBuyinputNum = mbuyNumInput + strNum;

        if (int.Parse(strBuyinputNum) == 0)
        {
            strBuyinputNum = "1";
        }
        int intBuyinputNum = int.Parse(strBuyinputNum);
        if (intBuyinputNum > m_canBuyNum)
        {
            PayItemNum = Mathf.Max(1, m_canBuyNum);
        }
        else
        {
            PayItemNum = intBuyinputNum;
        }
        mbuyNumInput = PayItemNum.ToString();
        SetNeedMoneyLabel();
    }

    /// <summary>
    /// Back drops the last digit by integer-dividing the shown count by 10: "12" becomes 1, and "3"
    /// becomes 0, which is shown as 1 and clears the buffer so the next digit starts a new number.
    /// </summary>
    public void BuyKeyBoardBack()
    {
        string strBuyinputNum = m_BuyCount.text;
        strBuyinputNum = (int.Parse(strBuyinputNum) / 10).ToString();

        if (int.Parse(strBuyinputNum) == 0)
        {
            strBuyinputNum = "1";
            mbuyNumInput = null;
        }
        
        int intBuyinputNum = int.Parse(strBuyinputNum);
        if (intBuyinputNum > m_canBuyNum)
        {
          PayItemNum = Mathf.Max(1, m_canBuyNum);
          SetNeedMoneyLabel();
        }
        else
        {
            PayItemNum = intBuyinputNum;
            SetNeedMoneyLabel();
        }
        // The buffer is only synced while a digit remains; after a reset to null it stays empty.
        if (mbuyNumInput != null)
        {
            mbuyNumInput = PayItemNum.ToString();
        }
    }
    /// <summary>
    /// Hides the keypad and clears the buffer, so the next typing replaces the count instead of
    /// appending to it.
    /// </summary>
    public void BuyKeyBoardSubmit()
    {
        if (this.m_BuyKeyBoard != null)
            this.m_BuyKeyBoard.SetActive(false);
        mbuyNumInput = null;
    }
    /// <summary>
    /// Cost equals unit price times count, for example 10 × 3 = 30, formatted through client
    /// dictionary string 71422.
    /// </summary>
    private void SetNeedMoneyLabel()
    {
        m_BuyCount.text = PayItemNum.ToString();
        m_BuyNeedMoney.text = StrDictionary.GetClientDictionaryString(71422,m_costMoneyOne * PayItemNum);
    }
}
