/*
 * Numeric keypad that builds a number from digit presses, clamps it to an optional maximum and to
 * a minimum, and broadcasts it through CEventManager instead of writing the label itself. The Num
 * setter is the path for every change: it clamps, ends digit entry whenever it clamps, and calls
 * UpdateLabel to fire the event. m_Flag records whether the next digit appends to Num or starts a
 * new number.
 */
using UnityEngine;
using Shark;
public class NumBoardUI : ComponentBase
{
    private int m_Num = 1;
    private int m_MaxNum = 99;
    private int m_MixNum = 0;
    /// <summary>
    /// No maximum applies until SetMaxMinNum is called; the minimum starts at 0.
    /// </summary>
    private bool m_HasMaxNum = false;
    private bool m_Flag = false;
    private UILabel m_Label;
    private UILabel m_PageLabel;


    public UILabel mLabel
    {
        get
        {
            return m_Label;
        }

        set
        {
            m_Label = value;
        }
    }
    public int Num
    {
        get
        {
            return m_Num;
        }

        // Values below the minimum, or above the maximum set by SetMaxMinNum, are clamped
        // and end digit entry.
        set
        {
            m_Num = value;
            if (m_HasMaxNum && m_Num > m_MaxNum)
            {
                m_Num = m_MaxNum;
                m_Flag = false;
            }
            if (m_Num < m_MixNum)
            {
                m_Num = m_MixNum;
                m_Flag = false;
            }
            UpdateLabel();
        }
    }
    public override void Awake()
    {
        AttributeList attrlist = GetAttrList();
        attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnOneBtnClick));
        attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(OnTowBtnClick));
        attrlist.m_lstUIButton[2].onClick.Add(new EventDelegate(OnThreeBtnClick));
        attrlist.m_lstUIButton[3].onClick.Add(new EventDelegate(OnFourBtnClick));
        attrlist.m_lstUIButton[4].onClick.Add(new EventDelegate(OnFiveBtnClick));
        attrlist.m_lstUIButton[5].onClick.Add(new EventDelegate(OnSixBtnClick));
        attrlist.m_lstUIButton[6].onClick.Add(new EventDelegate(OnSevenBtnClick));
        attrlist.m_lstUIButton[7].onClick.Add(new EventDelegate(OnEightBtnClick));
        attrlist.m_lstUIButton[8].onClick.Add(new EventDelegate(OnNineBtnClick));
        attrlist.m_lstUIButton[9].onClick.Add(new EventDelegate(OnZeroBtnClick));
        attrlist.m_lstUIButton[10].onClick.Add(new EventDelegate(OnClearBtnClick));
        attrlist.m_lstUIButton[11].onClick.Add(new EventDelegate(OnCloseBtnClick));
        if(attrlist.m_lstUIButton.Count >= 13)
        {
            attrlist.m_lstUIButton[12].onClick.Add(new EventDelegate(OnCloseBtnClick));
        }

        OnEnable();
    }

    /// <summary>
    /// A digit appends while entry is in progress and otherwise starts a new number; if the label
    /// text no longer parses to Num, entry restarts. For example, with Num 12 and entry in
    /// progress, pressing 3 gives 123. With a maximum of 100 that clamps to 100 and ends entry, so
    /// pressing 5 next gives 5.
    /// </summary>
    private void OnNumberBtnClick(int num)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        int oldvalue = 0;
        int.TryParse(m_Label.text, out oldvalue);
        if (Num != oldvalue)
        {
            m_Flag = false;
        }
        if (!m_Flag)
        {
            m_Flag = true;
            Num = num;
        }
        else
        {
            Num = Num * 10 + num;
        }
    }
    public void OnOneBtnClick()
    {
        OnNumberBtnClick(1);
    }

    public void OnTowBtnClick()
    {
        OnNumberBtnClick(2);
    }

    public void OnThreeBtnClick()
    {
        OnNumberBtnClick(3);
    }

    public void OnFourBtnClick()
    {
        OnNumberBtnClick(4);
    }

    public void OnFiveBtnClick()
    {
        OnNumberBtnClick(5);
    }

    public void OnSixBtnClick()
    {
        OnNumberBtnClick(6);
    }

    public void OnSevenBtnClick()
    {
        OnNumberBtnClick(7);
    }

    public void OnEightBtnClick()
    {
        OnNumberBtnClick(8);
    }

    public void OnNineBtnClick()
    {
        OnNumberBtnClick(9);
    }

    public void OnZeroBtnClick()
    {
        OnNumberBtnClick(0);
    }

    public void OnClearBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        // Drops the last digit: 123 becomes 12 and 5 becomes 0, and the setter then raises the
        // value to the minimum if needed.
        Num = Num / 10;
        if (Num == 0)
        {
            Num = 0;
        }
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Takes effect from the next assignment to Num; the current value is not re-clamped here.
    /// </summary>
    public void SetMaxMinNum(int max,int min)
    {
        this.m_MaxNum = max;
        this.m_HasMaxNum = true;
        this.m_MixNum = min;
    }
    /// <summary>
    /// Sends nothing while m_Label is null. Without m_PageLabel, the value is capped at 999999 and
    /// sent as Event_ChoseNumBoard; with it, only non-zero values are sent, as
    /// Event_NumBoardForPage.
    /// </summary>
    void UpdateLabel()
    {
        if (m_Label != null)
        {
            if (m_PageLabel == null)
            {
                if (Num > 999999)
                {
                    Num = 999999;
                }
                CEventManager.Instance.FireEvent<int>(EEventType.Event_ChoseNumBoard, Num);
            }
            else
            {
                if (Num != 0)
                {
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_NumBoardForPage, Num);
                }
            }
        }            
    }
}
