/*
 * Numeric pad for a bet amount. Digit keys append to a buffer clamped to the credit limit, the
 * back key drops the last digit, and submit checks a minimum before firing
 * Event_WorldCupKeyboardSubmit with the value. Init sets the limits and labels before use.
 */
using Shark;
using System;
using UnityEngine;

//一文钱欧洲杯玩法, 投注键盘
public class WorldCupKeyboard : ComponentBase
{
    private int OnClickItemNum = -1;
    /// <summary>
    /// Digits typed so far; null means nothing is typed, so the first digit starts a fresh number.
    /// </summary>
    private string mbuyNumInput = null;

    private UILabel m_InfoLabel;
    private UILabel m_InputLabel;
    private UILabel m_MaxCreditLabel;

    private int m_CurrentBetPoint;
    private int m_CreditLimit;
    private int m_MaxCredit;

    public override void Awake()
    {
        InitInspector();
    }

    void InitInspector()
    {
        AttributeList attr = transform.GetComponent<AttributeList>();
        var gos = attr.m_lstGameObj;
        var lbs = attr.m_lstLabel;

        m_InfoLabel = lbs[0];
        m_InputLabel = lbs[1];
        m_MaxCreditLabel = lbs[2];
    }

    public void Init(bool isFirst, int maxCredit, int limit, int current)
    {
        if (isFirst)
        {
            m_InfoLabel.text = StrDictionary.GetClientDictionaryString(1663038);
        }
        else
        {
            m_InfoLabel.text = StrDictionary.GetClientDictionaryString(1663039);
        }

        m_CreditLimit = limit;
        m_CurrentBetPoint = current;
        m_MaxCredit = maxCredit;
        m_MaxCreditLabel.text = StrDictionary.GetClientDictionaryString(1663040, m_MaxCredit);
    }

    /// <summary>
    /// Appends the digit, then clamps. With limit 500, "45" then 9 gives "459", and a further 7
    /// gives "4597", which becomes "500". A limit of 0 or less yields "1", and a result of 0 also
    /// becomes "1".
    /// </summary>
    void GetBuyKeyBoardNum(int clickedKeyNum)
    {
        string strClickNum = clickedKeyNum.ToString();

        string result = mbuyNumInput + strClickNum;
        if (int.Parse(result) > m_CreditLimit)
        {
            result = m_CreditLimit.ToString();
            if (m_CreditLimit <= 0)
            {
                result = "1";
            }
        }

        if (int.Parse(result) == 0)
        {
            result = "1";
        }

        mbuyNumInput = result;

        UpdateCreditLabel(result);
    }

    public void GetKeyboardNum(GameObject go)
    {
        var numLabel = go.transform.Find("Label").GetComponent<UILabel>();
        string numStr = numLabel.text;
        OnClickItemNum = Int32.Parse(numStr);

        GetBuyKeyBoardNum(OnClickItemNum);
    }

    /// <summary>
    /// Works from the label rather than the buffer, so "123" becomes "12". When the result reaches
    /// 0 it shows "1" and clears the buffer so the next digit starts anew; a null buffer stays
    /// null.
    /// </summary>
    public void BuyKeyBoardBack()
    {
        string result = m_InputLabel.text;
        result = (int.Parse(result) / 10).ToString();
        if (int.Parse(result) == 0)
        {
            result = "1";
            mbuyNumInput = null;
        }
        if (mbuyNumInput != null)
        {
            mbuyNumInput = result;
        }

        UpdateCreditLabel(result);
    }

    public void BuyKeyBoardSubmit()
    {
        if (!string.IsNullOrEmpty(m_InputLabel.text))
        {
            int result;
            if (int.TryParse(m_InputLabel.text, out result))
            {
                // Amounts of 100 or more are sent directly. Smaller ones are refused with a tip
                // when the limit is 0 or less or the current bet point is below 100.
                if (result < 100)
                {
                    if (m_CreditLimit <= 0)
                    {
                        MessageTipManager.ShowTips(13513);
                        return;
                    }
                    if(m_CurrentBetPoint < 100)
                    {
                        MessageTipManager.ShowTips(1663041);
                        return;
                    }
                }

                CEventManager.Instance.FireEvent(EEventType.Event_WorldCupKeyboardSubmit, result);
            }
        }
    }

    public void BuyKeyBoardMashOnClick()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_WorldCupKeyboardMaskClick);
    }

    void UpdateCreditLabel(string result)
    {
        m_InputLabel.text = result;
    }
}
