/*
 * A numeric keypad that builds an integer from digit presses, shows it in the label given to Init,
 * and reports it through the delegate set with SetDel. SetMaxMinNum seeds the value and range.
 * Digits then append, Clear removes the last digit, and OK clamps into the range, reports the
 * value and hides the keypad. Close reports -1 instead. The value -1 marks an empty entry between
 * a Clear that reaches zero and the next digit.
 */
using UnityEngine;
using Shark;

public class TeamTargetKeyBoardUI : ComponentBase
{
    /// <summary>
    /// Selects how UpdateLabel renders the value. LevelNum formats it through a dictionary string
    /// and is blank when empty. CountNum shows the plain number and falls back to the minimum.
    /// </summary>
    public enum NumType
    {
        LevelNum,
        CountNum,
    }

    private UILabel m_Label = null;

    private NumType m_CurNumType = NumType.LevelNum;

    public delegate void OnEndDel(int nLevel);
    /// <summary>
    /// Receives the clamped value from OK, or -1 from Close. When unset, both buttons only hide the
    /// keypad.
    /// </summary>
    private OnEndDel OnEnd = null;

    private UIButton m_Btn;
    private UIButton m_Btn1 = null;
    private UIButton m_Btn2 = null;
    private UIButton m_Btn3 = null;
    private UIButton m_Btn4 = null;
    private UIButton m_Btn5 = null;
    private UIButton m_Btn6 = null;
    private UIButton m_Btn7 = null;
    private UIButton m_Btn8 = null;
    private UIButton m_Btn9 = null;
    private UIButton m_BtnClear = null;
    private UIButton m_BtnOk = null;
    private UIButton m_BtnClose = null;

    private int m_Level = 1;

    private int m_MaxLevel = 600;

    private int m_MinLevel = 1;

    /// <summary>
    /// While false, the next digit replaces the value instead of appending to it. SetMaxMinNum and
    /// an empty entry (-1) put it back to false.
    /// </summary>
    private bool m_Flag = false;

    // 初始化
    public override void Awake()
    {
        // Buttons are bound by position: digits 1 to 9 at indices 0 to 8, zero at 9, then Clear,
        // OK and Close. A different order in the attribute list rebinds the keys.
        AttributeList AttrList = GetAttrList();

        m_Btn1 = AttrList.m_lstUIButton[0];
        m_Btn1.onClick.Add(new EventDelegate(OnOneBtnClick));

        m_Btn2 = AttrList.m_lstUIButton[1];
        m_Btn2.onClick.Add(new EventDelegate(OnTowBtnClick));

        m_Btn3 = AttrList.m_lstUIButton[2];
        m_Btn3.onClick.Add(new EventDelegate(OnThreeBtnClick));

        m_Btn4 = AttrList.m_lstUIButton[3];
        m_Btn4.onClick.Add(new EventDelegate(OnFourBtnClick));

        m_Btn5 = AttrList.m_lstUIButton[4];
        m_Btn5.onClick.Add(new EventDelegate(OnFiveBtnClick));

        m_Btn6 = AttrList.m_lstUIButton[5];
        m_Btn6.onClick.Add(new EventDelegate(OnSixBtnClick));

        m_Btn7 = AttrList.m_lstUIButton[6];
        m_Btn7.onClick.Add(new EventDelegate(OnSevenBtnClick));

        m_Btn8 = AttrList.m_lstUIButton[7];
        m_Btn8.onClick.Add(new EventDelegate(OnEightBtnClick));

        m_Btn9 = AttrList.m_lstUIButton[8];
        m_Btn9.onClick.Add(new EventDelegate(OnNineBtnClick));

        m_Btn = AttrList.m_lstUIButton[9];
        m_Btn.onClick.Add(new EventDelegate(OnZeroBtnClick));

        m_BtnClear = AttrList.m_lstUIButton[10];
        m_BtnClear.onClick.Add(new EventDelegate(OnClearBtnClick));
        
        m_BtnOk = AttrList.m_lstUIButton[11];
        m_BtnOk.onClick.Add(new EventDelegate(OnOkBtnClicK));

        m_BtnClose = AttrList.m_lstUIButton[12];
        m_BtnClose.onClick.Add(new EventDelegate(OnCloseBtnClick));
    }


    /// <summary>
    /// With no label set, UpdateLabel does nothing, but the value is still tracked.
    /// </summary>
    public void Init(UILabel nShowNum, NumType CurType = NumType.LevelNum)
    {
        m_Label = nShowNum;
        m_CurNumType = CurType;
    }


    public int Level
    {
        get { return m_Level; }
        // Only the upper bound applies here, so typing past it sticks at the maximum. With a
        // maximum of 600, 60 then 5 gives 605, stored as 600. The minimum waits until OK.
        set
        {
            m_Level = value;
            if (m_Level > m_MaxLevel)
            {
                m_Level = m_MaxLevel;
            }

            UpdateLabel();
        }
    }
    //按钮事件
    private void OnNumberBtnClick(int num)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        // An empty entry left by Clear restarts input, so the next digit becomes the whole value.
        if (m_Level < 0)
        {
            m_Flag = false;
        }

        if (m_Flag == false)
        {
            m_Flag = true;
            Level = num;
            return;
        }

        // Appends in decimal: 4 then 7 gives 4 * 10 + 7 = 47.
        Level = Level * 10 + num;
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
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        if (m_Level < 0)
        {
            return;
        }

        // Drops the last digit through the setter so the label refreshes: 47 becomes 4, and 4
        // becomes 0.
        Level = Level / 10;

        // Zero is stored as -1 without a label refresh, because the label already shows the empty
        // form for 0. This makes the next digit start fresh and a further Clear do nothing.
        if (m_Level == 0)
        {
            m_Level = -1;
        }
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);

        if (null != OnEnd)
        {
            OnEnd(-1);
        }

        this.gameObject.SetActive(false);
    }

    public void OnOkBtnClicK()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);

        // Clamps into [min, max], so an empty entry (-1) is reported as the minimum.
        if (m_Level < m_MinLevel)
        {
            m_Level = m_MinLevel;
        }

        if (m_Level > m_MaxLevel)
        {
            m_Level = m_MaxLevel;
        }

        if (null != OnEnd)
        {
            OnEnd(m_Level);
        }

        this.gameObject.SetActive(false);
    }

    public void SetMaxMinNum(int nMinLevel, int nMaxLevel, int nCurLevel)
    {
        // Fields are written directly, so the label is not refreshed and the seeded value is not
        // clamped until OK.
        m_Level = nCurLevel;
        m_MinLevel = nMinLevel;
        m_MaxLevel = nMaxLevel;
        m_Flag = false;
    }

    public void SetDel(OnEndDel onEndDel)
    {
        OnEnd = onEndDel;
    }

    private void UpdateLabel()
    {
        if (m_Label != null)
        {
            switch (m_CurNumType)
            {
                case NumType.LevelNum:
                    // Values of 0 or below, including the -1 marker, give an empty label.
                    UIManager.SetLabel(m_Label, m_Level <= 0 ? "" : StrDictionary.GetClientDictionaryString(1672035, m_Level));
                    break;
                case NumType.CountNum:
                    // Listeners get the number parsed back from the label, so they see the minimum
                    // while the entry is empty.
                    UIManager.SetLabel(m_Label, m_Level <= 0 ? m_MinLevel.ToString() : m_Level.ToString());
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_KeyBoardValueChange, int.Parse(m_Label.text));
                    break;
            }
        }
    }
}
