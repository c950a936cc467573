/*
 * Lets the player choose how many copies of one owned card to break down, then sends the break
 * request. Init stores the card ID, sets the maximum to the owned count, and fills the name,
 * count, quality frame and model. It then sets the amount to 1. Every change to the amount goes
 * through the CurrentValue setter, which clamps it and refreshes the score and number labels.
 * Changes can come from the minus, plus and max buttons, held presses or the on-screen keyboard.
 * Keyboard events are registered in OnEnable and removed in OnDisable and OnDestroy.
 */
using UnityEngine;
using Games.GlobeDefine;
using System.Text;
using Games.Item;
using Games.Scene;
using Shark;

public class SingleKindBreakDialog : ComponentBase
{
    public UILabel m_numLable;
    public GameObject m_minusBtn;
    public GameObject m_keyBoardConter;
    public GameObject m_plusBtn;

    public UILabel m_cardNameLabel;
    public UISprite m_cardFrame;
    public UITexture m_cardTex;
    public UILabel m_cardNumLabel;
    public UILabel m_scoreLabel;

    public GameObject m_keyBoardPrfb;

    /// <summary>
    /// Digits typed so far on the keyboard. Null means the next key starts a new number.
    /// </summary>
    string m_numInput;
    ShopKeyBoardUI m_keyBoard;
    CardGameData.eCardQuanlity m_quanlity;
    BoxCollider m_keyBoardBoxCollider;
    public CardsExpandPanel m_parentPanel;

    int m_currentValue;
    int m_maxValue;

    int m_cardId;
 

    private CardGameData m_cardGameData;
    private UIModel m_cardModel = null;
    
 
    public override void Awake()
    {
        m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
		SetAttributes();
        OnEnable();
    }

    void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_numLable = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_minusBtn = attrList.m_lstGameObj[1];
        m_keyBoardConter = attrList.m_lstGameObj[2];
        m_plusBtn = attrList.m_lstGameObj[3];
        m_cardNameLabel = attrList.m_lstGameObj[4].GetComponent<UILabel>();
        m_cardFrame = attrList.m_lstGameObj[5].GetComponent<UISprite>();
        m_cardTex = attrList.m_lstGameObj[6].GetComponent<UITexture>();
        m_cardNumLabel = attrList.m_lstGameObj[7].GetComponent<UILabel>();
        m_scoreLabel = attrList.m_lstGameObj[8].GetComponent<UILabel>();
        m_keyBoardPrfb = attrList.m_lstGameObj[9];
        m_cardModel = CheckAndAddComp<UIModel>(attrList.m_lstGameObj[13]);

        attrList.m_lstGameObj[10].GetComponent<UIButton>().onClick.Add(new EventDelegate(MaxBtnOnclick));
        attrList.m_lstGameObj[11].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseBtnOnClick));
        attrList.m_lstGameObj[12].GetComponent<UIButton>().onClick.Add(new EventDelegate(ConfirmBreakBtnOnClick));

        // For held presses, the UIEventTrigger forwards press and release to the
        // RepeatPressEventTrigger, whose onPress listener changes the amount. The button's onClick
        // also changes it.
        RepeatPressEventTrigger repeatTrigger = CheckAndAddComp<RepeatPressEventTrigger>(m_minusBtn);
        repeatTrigger.onPress.AddListener(MinusBtnOnPress);
    
        UIEventTrigger eventTrigger = m_minusBtn.GetComponent<UIEventTrigger>();
        eventTrigger.onPress.Add(new EventDelegate(repeatTrigger.OnPointerDown));
        eventTrigger.onRelease.Add(new EventDelegate(repeatTrigger.OnPointerUp));

        m_minusBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(MinusBtnOnClick));

        repeatTrigger = CheckAndAddComp<RepeatPressEventTrigger>(m_plusBtn);
        repeatTrigger.onPress.AddListener(PlusBtnOnPress);

        eventTrigger = m_plusBtn.GetComponent<UIEventTrigger>();
        eventTrigger.onPress.Add(new EventDelegate(repeatTrigger.OnPointerDown));
        eventTrigger.onRelease.Add(new EventDelegate(repeatTrigger.OnPointerUp));

        m_plusBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(PlusBtnOnClick));
    }

    public void Init(CardsExpandPanel cardGamePanel, CardTableItem vCti)
    {
        CardId = vCti.lci.Id;
        MaxValue = m_cardGameData.GetCardCount(vCti.lci.Id);
        Quanlity = vCti.lci.Quanlity;

        int quanlity = (int)m_cardGameData.GetCardQuality(CardId);

        m_parentPanel = cardGamePanel;

        Tab_ChapterCardBase cardTable = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(vCti.lci.Id);
        m_cardNameLabel.text = cardTable.CardName;

        int num = m_cardGameData.GetCardCount(vCti.lci.Id);
        StringBuilder str = MyStrBuilder.Get();
        str.Append("X");
        str.Append(num);
        string numStr = str.ToString();
        MyStrBuilder.Recycle(str);
        m_cardNumLabel.text = numStr;
        
        // Replaces the frame bound in SetAttributes with the sprite found at Card/QuanlityFrame.
        Transform trans = this.gameObject.transform.Find("Card/QuanlityFrame");
        m_cardFrame = trans.GetComponent<UISprite>();
        m_cardFrame.spriteName = CardGameData.GetQualityFrameName(quanlity);
        
        Tab_CharModel charModelData = DataInstance<Tab_CharModel>.Instance.GetDataById(cardTable.UIModelID);
        if (charModelData != null)
        {
            m_cardModel.ShowUIModel(charModelData.ResPath, cardTable.UIModelID);
        }
        // This is set last because the setter reads the Tab_CardBase row for CardId and clamps
        // against MaxValue, and both are assigned above.
        CurrentValue = 1;
    }

    #region property
    public int CardId
    {
        get
        {
            return m_cardId;
        }
        set
        {
            m_cardId = value;
        }
    }

    public CardGameData.eCardQuanlity Quanlity
    {
        get
        {
            return m_quanlity;
        }
        set
        {
            m_quanlity = value;
        }

    }

    public int CurrentValue
    {
        get
        {
            return m_currentValue;
        }
        set
        {
            m_currentValue = value;
            // Clamps to 1..MaxValue, raising values below 1 first. With MaxValue 5, a 7 becomes 5
            // and shows tip 11330, and a 0 becomes 1. With MaxValue 0 the result is 0, also with
            // the tip.
            if (m_currentValue < 1)
                m_currentValue = 1;

            if (m_currentValue > MaxValue)
            {
                m_currentValue = MaxValue;

                MessageTipManager.ShowTips(11330);
            }

            Tab_CardBase data = DataInstance<Tab_CardBase>.Instance.GetDataById(m_cardId);
            StringBuilder scoreStrBuild = new StringBuilder();
            // The score is the client string followed by DecomposeId times the amount, so 20 × 3
            // gives 60. Both labels refresh on every set, even when the value is unchanged.
            scoreStrBuild.Append(StrDictionary.GetClientDictionaryString(1667008)).Append(data.DecomposeId * m_currentValue);
            m_scoreLabel.text = scoreStrBuild.ToString();

            // The builder is cleared and reused for the number label.
            scoreStrBuild.Remove(0, scoreStrBuild.Length);
            scoreStrBuild.Append(m_currentValue);
            m_numLable.text = scoreStrBuild.ToString();

        }
    }

    public int MaxValue
    {
        get
        {
            return m_maxValue;
        }
        set
        {
            // Changing the maximum does not re-clamp the current amount.
            m_maxValue = value;
        }
    }



    #endregion
    public void MinusBtnOnClick()
    {
        CurrentValue--;
     
    }

    public void PlusBtnOnClick()
    {
        CurrentValue++;
    }

    public void MaxBtnOnclick()
    {
        // When the amount is already at the maximum, this shows only the same tip the setter shows
        // on overflow.
        if (CurrentValue != MaxValue)
        {
            CurrentValue = MaxValue;
        }
        else
        {
            MessageTipManager.ShowTips(11330);
        }


    }

    public void MinusBtnOnPress()
    {
       
        CurrentValue--;
    }
    public void PlusBtnOnPress()
    {
        CurrentValue++;
    }
    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIAnimationUtil.CommonCloseUI(this.gameObject, OnCloseFinished);
    }

    /// <summary>
    /// Runs when the close animation ends. Deactivating the object triggers OnDisable, which
    /// removes the keyboard event handlers.
    /// </summary>
    void OnCloseFinished()
    {
        m_cardTex.mainTexture = null;
        if (gameObject.activeSelf)
            gameObject.SetActive(false);

    }

    public void ConfirmBreakBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CloseBtnOnClick();
        // The amount is read after closing starts, and OnCloseFinished does not reset it. Card IDs
        // and amounts are parallel lists, here with one entry each, and the request is flagged as
        // a break rather than a compound.
        CG_Card_Break_Ask info = new CG_Card_Break_Ask();
        info.isCardCompound = false;
        info.cardsId.Add(CardId);
        info.cardsAmount.Add(CurrentValue);
        NetworkSystem.Instance.SendMessage(info);
    }

    public void InputOnChange()
    {

    }

    public void OnClickChangeLabel(GameObject vGo1)
    {
        // The keyboard is built from the prefab on the first click. Its type is set to
        // Type_ChangeToMoney so the handlers below accept its events. Later clicks only reactivate
        // it.
        if (m_keyBoard == null)
        {
            GameObject go = NGUITools.AddChild(m_keyBoardConter, m_keyBoardPrfb);
            m_keyBoard = CheckAndAddComp<ShopKeyBoardUI>(go);
            m_keyBoard.keyBoardType = Games.GlobeDefine.EKeyBoardType.Type_ChangeToMoney;
            go.transform.localPosition = new Vector3(100, 230, 0);
            Transform spirt = go.transform.Find("SpriteBg");
            if (spirt != null)
            {
                m_keyBoardBoxCollider = spirt.GetComponent<BoxCollider>();
                if (m_keyBoardBoxCollider != null)
                {
                    m_keyBoardBoxCollider.center = new Vector3(386, -84, 0);
                }

            }
        }
        else
        {
            if (!m_keyBoard.gameObject.activeSelf)
                m_keyBoard.gameObject.SetActive(true);
        }
    }

    public void GetBuyKeyBoardNum(int clickedKeyNum, EKeyBoardType keyBoardType)
    {
        // Events from keyboards of any other type are ignored.
        if (keyBoardType != EKeyBoardType.Type_ChangeToMoney)
            return;

        // Appends the digit to the typed text, and a null string concatenates as empty, so a first
        // key of 4 gives "4". The clamped result is written back: with MaxValue 5, typing 1 then 2
        // gives "12", which clamps to 5, and the next digit builds on "5".
        string num = m_numInput + clickedKeyNum;
        int value = int.Parse(num);


        CurrentValue = value;

        m_numInput = CurrentValue.ToString();
    }

    public void BuyKeyBoardSubmit(EKeyBoardType keyBoardType)
    {
        if (keyBoardType != EKeyBoardType.Type_ChangeToMoney)
            return;

        if (m_keyBoard != null)
        {
            if (m_keyBoard.gameObject.activeSelf)
                m_keyBoard.gameObject.SetActive(false);
        }
        // Clearing the input makes the next key start a fresh number.
        m_numInput = null;
    }

    public void BuyKeyBoardBack(EKeyBoardType keyBoardType)
    {
        if (keyBoardType != EKeyBoardType.Type_ChangeToMoney)
            return;

        // Deletes the last digit by integer division of the shown number, so 47 becomes 4. From a
        // single digit, the amount falls back to 1 and the input is cleared.
        int num = int.Parse(m_numLable.text);

        int value = num / 10;
        if (value == 0)
        {
            CurrentValue = 1;
            m_numInput = null;
        }
        else
        {
            CurrentValue = value;
        }


        // The typed text is resynced only while typing is in progress, so a Back after Submit does
        // not build on the old number.
        if (m_numInput != null)
        {
            m_numInput = CurrentValue.ToString();
        }
    }

    public override void OnEnable()
    {
        // Tapping the number label opens the keyboard, and the three keyboard events go to the
        // handlers above while the dialog is enabled.
        UIEventListener.Get(m_numLable.gameObject).onClick = OnClickChangeLabel;
        CEventManager.Instance.RegisterEvent<int, Games.GlobeDefine.EKeyBoardType>(EEventType.Event_GetKeyBoardNum, GetBuyKeyBoardNum);
        CEventManager.Instance.RegisterEvent<Games.GlobeDefine.EKeyBoardType>(EEventType.Event_GetKeyBoardBack, BuyKeyBoardBack);
        CEventManager.Instance.RegisterEvent<Games.GlobeDefine.EKeyBoardType>(EEventType.Event_GetKeyBoardSumbit, BuyKeyBoardSubmit);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, Games.GlobeDefine.EKeyBoardType>(EEventType.Event_GetKeyBoardNum, GetBuyKeyBoardNum);
        CEventManager.Instance.UnRegisterEvent<Games.GlobeDefine.EKeyBoardType>(EEventType.Event_GetKeyBoardBack, BuyKeyBoardBack);
        CEventManager.Instance.UnRegisterEvent<Games.GlobeDefine.EKeyBoardType>(EEventType.Event_GetKeyBoardSumbit, BuyKeyBoardSubmit);

    }

    /// <summary>
    /// Calls OnDisable so the keyboard event handlers are unregistered when the object is
    /// destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }
}
