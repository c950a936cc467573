/*
 * Lets the player choose how many copies of one card to compound with card score, then sends the
 * request. Init must run first: it loads the card row, the owned count and the score, and derives
 * the allowed maximum. Every quantity change goes through the CurrentValue setter, whether it
 * comes from plus, minus, max, held buttons or numeric keyboard events. That setter clamps the
 * value, updates the number label and sets ScoreConsume, whose setter recolors the cost label.
 * Confirm closes the dialog and, if the count cap and the score allow, sends a compound request
 * for CardId and CurrentValue.
 */
using System.Collections.Generic;
using System.Text;
using Common;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;

/// <summary>
/// 点击卡片的合成按钮之后，主界面之上的弹出界面
/// </summary>
public class CardCompoundDialog : ComponentBase
{
    UIModel m_cardModel = null;

    public UILabel m_numLable;
    public GameObject m_minusBtn;
    public GameObject m_keyBoardConter;
    public GameObject m_plusBtn;
    public GameObject m_keyBoardPrfb;
    public UILabel m_scoreConsumeLabel;
    public UILabel m_scoreOwnedLabel;
    public BoxCollider m_confirmBoxCollider;
    public GameObject m_confirmEnableBtn;
    public GameObject m_confirmDisableBtn;

    public UILabel m_cardNameLabel;
    public UISprite m_cardFrame;
    public UITexture m_cardTex;
    public UILabel m_cardNumLabel;

    public Tab_CardBase m_cardBase;

    /// <summary>
    /// Digits typed on the keyboard so far; null means no typing is in progress, so the next digit
    /// starts a new number.
    /// </summary>
    string m_numInput;
    ShopKeyBoardUI m_keyBoard = null;
    CardGameData.eCardQuanlity m_quanlity;
    BoxCollider m_keyBoardBoxCollider;
    public CardsExpandPanel m_parentPanel;

    private int m_scoreOwnedNum;
    private int m_scoreConsumeNum;
    private int m_currentValue;
    private int m_maxValue;
    /// <summary>
    /// Maximum before it is raised to 1; it may be 0 when the score cannot pay for a single card.
    /// </summary>
    private int m_trueMaxValue;

    private int m_cardId;

    public override void Awake()
    {
        SetAttributes();
        OnEnable();//增加动态注册功能
    }

    private void SetAttributes()
    {
        AttributeList tAttrList = GetAttrList();
        // Widget slots come from fixed attribute-list indices 0 to 17, so the prefab's list order
        // must match.
        m_numLable = tAttrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_minusBtn = tAttrList.m_lstGameObj[1];
        m_keyBoardConter = tAttrList.m_lstGameObj[2];
        m_plusBtn = tAttrList.m_lstGameObj[3];
        m_keyBoardPrfb = tAttrList.m_lstGameObj[4];
        m_scoreConsumeLabel = tAttrList.m_lstGameObj[5].GetComponent<UILabel>();
        m_scoreOwnedLabel = tAttrList.m_lstGameObj[6].GetComponent<UILabel>();
        m_confirmBoxCollider = tAttrList.m_lstGameObj[7].GetComponent<BoxCollider>();
        m_confirmEnableBtn = tAttrList.m_lstGameObj[8];
        m_confirmDisableBtn = tAttrList.m_lstGameObj[9];
        m_cardNameLabel = tAttrList.m_lstGameObj[10].GetComponent<UILabel>();
        m_cardFrame = tAttrList.m_lstGameObj[11].GetComponent<UISprite>();
        m_cardTex = tAttrList.m_lstGameObj[12].GetComponent<UITexture>();
        m_cardNumLabel = tAttrList.m_lstGameObj[13].GetComponent<UILabel>();
        m_cardModel = CheckAndAddComp<UIModel>(tAttrList.m_lstGameObj[17]);

        tAttrList.m_lstGameObj[14].GetComponent<UIButton>().onClick.Add(new EventDelegate(MaxBtnOnclick));
        tAttrList.m_lstGameObj[15].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseBtnOnClick));
        tAttrList.m_lstGameObj[16].GetComponent<UIButton>().onClick.Add(new EventDelegate(ConfirmCompoundBtnOnClick));


        // The minus and plus buttons must already carry UIEventTrigger and UIButton; press and
        // release are forwarded to the RepeatPressEventTrigger, whose onPress listener changes the
        // value by one, and a normal click also changes it through MinusBtnOnClick or
        // PlusBtnOnClick.
        RepeatPressEventTrigger NECTrigger = CheckAndAddComp<RepeatPressEventTrigger>(m_minusBtn);
        NECTrigger.onPress.AddListener(CompoundMinusBtnOnPress);

        UIEventTrigger NEUIEventTrigger = m_minusBtn.GetComponent<UIEventTrigger>();
        NEUIEventTrigger.onPress.Add(new EventDelegate(NECTrigger.OnPointerDown));
        NEUIEventTrigger.onRelease.Add(new EventDelegate(NECTrigger.OnPointerUp));
        m_minusBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(MinusBtnOnClick));

        NECTrigger = CheckAndAddComp<RepeatPressEventTrigger>(m_plusBtn);
        NECTrigger.onPress.AddListener(CompoundPlusBtnOnPress);

        NEUIEventTrigger = m_plusBtn.GetComponent<UIEventTrigger>();
        NEUIEventTrigger.onPress.Add(new EventDelegate(NECTrigger.OnPointerDown));
        NEUIEventTrigger.onRelease.Add(new EventDelegate(NECTrigger.OnPointerUp));
        m_plusBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(PlusBtnOnClick));
    }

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

    /// <summary>
    /// Copies of the card already owned, set by Init and compared with the 31000 cap on confirm.
    /// </summary>
    public int CardCount
    {
        get;
        set;
    }

    public int ScoreConsume
    {
        get
        {
            return m_scoreConsumeNum;
        }
        set
        {
            // Setting the cost also refreshes its label text and color.
            m_scoreConsumeNum = value;
            SetScoreConsumeCount(m_scoreConsumeNum);
        }
    }

    public int ScoreOwned
    {
        get
        {
            return m_scoreOwnedNum;
        }
        set
        {
            m_scoreOwnedNum = value;
            m_scoreOwnedLabel.text = m_scoreOwnedNum.ToString(); 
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
            // Clamps to at least 1 first, then to MaxValue with a tip; Init keeps MaxValue at 1 or
            // more, so the result lies in 1..MaxValue.
            m_currentValue = value;
            if (m_currentValue < 1)
                m_currentValue = 1;
            if (m_currentValue > MaxValue)
            {
                m_currentValue = MaxValue;
                MessageTipManager.ShowTips(11330);
            }


            // Without a card row the clamped value is stored, but the label and the cost are not
            // updated.
            Tab_CardBase cardBase = DataInstance<Tab_CardBase>.Instance.GetDataById(m_cardId);
            if (null == cardBase)
                return;

            StringBuilder tempSB = new StringBuilder();
            // Cost is the value times CompoundId, e.g. 3 copies at 50 cost 150.
            ScoreConsume = m_currentValue * cardBase.CompoundId;

            tempSB.Remove(0, tempSB.Length);

            tempSB.Append(m_currentValue);

            m_numLable.text = tempSB.ToString();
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
            m_maxValue = value;
        }
    }
    public int TrueMaxValue
    {
        get
        {
            return m_trueMaxValue;
        }
        set
        {
            m_trueMaxValue = value;
        }
    }

    public void MinusBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CurrentValue--;
    }

    public void PlusBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CurrentValue++;
    } 

    public void MaxBtnOnclick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Pressing max when the value is already at max only shows the limit tip.
        if (CurrentValue != MaxValue)
        {
            CurrentValue = MaxValue;
        }
        else
        {
            MessageTipManager.ShowTips(11330);
        }
    }

    public void CompoundMinusBtnOnPress()
    {
        CurrentValue--;
    }

    public void CompoundPlusBtnOnPress()
    {
        CurrentValue++;
    }

    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIAnimationUtil.CommonCloseUI(gameObject, OnCloseFinished);
    }
    private void OnCloseFinished()
    {
        m_cardTex.mainTexture = null;
        if (gameObject.activeSelf)
            gameObject.SetActive(false);
    }
    public void ConfirmCompoundBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The close animation starts before validation, so the dialog closes whichever branch
        // runs.
        UIAnimationUtil.CommonCloseUI(gameObject, OnCloseFinished);

        if (CurrentValue <= 0)
        {
            return;
        }

        // An owned count at or above 31000 blocks compounding; otherwise the score must cover
        // CompoundId times CurrentValue, which fails when MaxValue was raised from 0 to 1.
        if (CardCount >= 31000)
        {
            MessageTipManager.ShowTips(11549);
        }
        else if (ScoreOwned >= m_cardBase.CompoundId * CurrentValue)
        {
            // 向服务器请求合成卡片
            CG_Card_Break_Ask ask = new CG_Card_Break_Ask();
            // The break request message is reused for compounding through isCardCompound, with
            // parallel id and amount lists.
            ask.isCardCompound = true;
            ask.cardsId.Add(CardId);
            ask.cardsAmount.Add(CurrentValue);

            NetworkSystem.Instance.SendMessage(ask);
        }
        else
        {
            MessageTipManager.ShowTips(11548);
        }
    }

    public void InputOnChange()
    {

    }

    public void OnClickChangeLabel(GameObject vGo1)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The keyboard prefab is instantiated once under m_keyBoardConter on the first click and
        // only reactivated after that.
        if (m_keyBoard == null)
        {
            GameObject keyBoardPrfb = NGUITools.AddChild(m_keyBoardConter, m_keyBoardPrfb);
            m_keyBoard = CheckAndAddComp<ShopKeyBoardUI>(keyBoardPrfb);
            m_keyBoard.keyBoardType = EKeyBoardType.Type_ChangeToMoney;

            keyBoardPrfb.transform.localPosition = new Vector3(100, 230, 0);
            Transform trans = keyBoardPrfb.transform.Find("SpriteBg");
            if (trans != null)
            {
                m_keyBoardBoxCollider = trans.GetComponent<BoxCollider>();
                if (m_keyBoardBoxCollider != null)
                {
                    // Moves the SpriteBg collider center, if that child and its collider exist.
                    m_keyBoardBoxCollider.center = new Vector3(386, -84, 0);
                }
            }
        }
        else
        {
            if(!m_keyBoard.gameObject.activeSelf)
                m_keyBoard.gameObject.SetActive(true);
        }
    }

    public void GetBuyKeyBoardNum(int clickedKeyNum, EKeyBoardType keyBoardType)
    {
        // Keyboard events are shared, so each handler ignores types other than Type_ChangeToMoney.
        if (keyBoardType != EKeyBoardType.Type_ChangeToMoney)
            return;

        // Appends the digit to the typed text, and null text starts fresh; e.g. with MaxValue 12,
        // text 1 plus key 5 parses 15, clamps to 12, and the text becomes 12 so further digits
        // build on the clamped value.
        string tempNum = m_numInput + clickedKeyNum;
        int num = int.Parse(tempNum);
        CurrentValue = num;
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
        // Clearing the text makes the next digit start a new number.
        m_numInput = null;
    }

    public void BuyKeyBoardBack(EKeyBoardType keyBoardType)
    {
        if (keyBoardType != EKeyBoardType.Type_ChangeToMoney)
            return;

        // Drops the last digit of the shown number by integer division, so 125 becomes 12; a
        // single digit gives 0, which resets the value to 1 and ends typing.
        int currentItemCount = int.Parse(m_numLable.text);

        int temp = currentItemCount / 10;
        if (temp == 0)
        {
            CurrentValue = 1;
            m_numInput = null;
        }
        else
        {
            CurrentValue = temp;
        }

        // The typed text is resynced only while typing is in progress.
        if (m_numInput != null)
        {
            m_numInput = CurrentValue.ToString();
        }
    }

    void SetScoreConsumeCount(int nCount)
    {
        StringBuilder tempSB = MyStrBuilder.Get();

        // The color depends on the current total cost against the owned score, not on nCount:
        // light when affordable, red when short.
        if (m_cardBase.CompoundId * CurrentValue <= ScoreOwned)//充足
        {
            tempSB.Append("[FBFFFF]");
            tempSB.Append(nCount);
        }
        else//不足
        {
            tempSB.Append("[F93F4C]");
            tempSB.Append(nCount);
        }

        string consumeStr = tempSB.ToString();
        MyStrBuilder.Recycle(tempSB);
        m_scoreConsumeLabel.text = consumeStr;

    }

    public void Init(CardsExpandPanel cardGamePanel, int nCardId)
    {
        // Order matters: the card row and ScoreOwned must be set before MaxValue, and MaxValue
        // before CurrentValue, whose setter clamps against it and reads m_cardBase.
        int count = GameManager.gameManager.PlayerDataPool.CardGameData.GetCardCount(nCardId);
        CardGameData.eCardQuanlity quanlity = GameManager.gameManager.PlayerDataPool.CardGameData.GetCardQuality(nCardId);

        m_cardBase = DataInstance<Tab_CardBase>.Instance.GetDataById(nCardId);

        CardId = nCardId;
        CardCount = count;
        m_cardNameLabel.text = m_cardBase.CardName;

        StringBuilder tempSB = MyStrBuilder.Get();
        tempSB.Append("X");
        tempSB.Append(count);
        string preStr = tempSB.ToString();
        MyStrBuilder.Recycle(tempSB);

        m_cardNumLabel.text = preStr;
        ScoreOwned = GameManager.gameManager.PlayerDataPool.Money.GetMoney_CardScore();

        // Integer division: a score of 230 at CompoundId 50 gives 4; with 30998 owned, 4 + 30998
        // exceeds 31000, so the max becomes 2.
        MaxValue = ScoreOwned / m_cardBase.CompoundId;

        if (MaxValue + count > 31000)
        {
            MaxValue = 31000 - count;
        }

        TrueMaxValue = MaxValue;

        // A zero max becomes 1 so the picker can show a value, while TrueMaxValue keeps the 0.
        if(MaxValue == 0)
            MaxValue = 1;

        m_cardFrame.spriteName = CardGameData.GetQualityFrameName((int)quanlity);
        m_parentPanel = cardGamePanel;
        CurrentValue = 1;
        SetScoreConsumeCount(ScoreConsume);
    }

    public override void OnEnable()
    {
        // Clicking the number label opens the keyboard; this also runs from Awake.
        UIEventListener.Get(m_numLable.gameObject).onClick = OnClickChangeLabel;
        CEventManager.Instance.RegisterEvent<int, EKeyBoardType>(EEventType.Event_GetKeyBoardNum, GetBuyKeyBoardNum);
        CEventManager.Instance.RegisterEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardBack, BuyKeyBoardBack);
        CEventManager.Instance.RegisterEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardSumbit, BuyKeyBoardSubmit);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, EKeyBoardType>(EEventType.Event_GetKeyBoardNum, GetBuyKeyBoardNum);
        CEventManager.Instance.UnRegisterEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardBack, BuyKeyBoardBack);
        CEventManager.Instance.UnRegisterEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardSumbit, BuyKeyBoardSubmit);
    }

    public override void OnDestroy()
    {
        // Unregisters the keyboard events on destroy.
        OnDisable();//增加动态注册功能
    }

}
