/*
 * A numeric keypad panel that builds a whole number from digit buttons, keeps it between a
 * settable minimum and maximum, and shows it on a label. Awake wires the buttons by list position
 * to the handlers. Every change to the value goes through the Num setter, which clamps it,
 * refreshes the label and fires a shop-value update event.
 */
using UnityEngine;

public class KeyBoardUI : ComponentBase
{
   

    private int m_Num = 1;
    private int m_MaxNum = 99;
    private int m_MinNum = 1;
    /// <summary>
    /// True once a digit has been typed, so the next digit is appended instead of starting a new
    /// number.
    /// </summary>
    private bool m_Flag = false;
    private UILabel m_Label;
    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList temAttributeList = GetAttrList();
        m_Label = temAttributeList.m_lstLabel[0];
        // The button list order is fixed: 0-2 are digits one to three, 3 is clear, 4-6 are four to
        // six, 7 is zero, 8-10 are seven to nine, and 11 and 12 both close.
        temAttributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnOneBtnClick));
        temAttributeList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnTowBtnClick));
        temAttributeList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnThreeBtnClick));
        temAttributeList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClearBtnClick));
        temAttributeList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnFourBtnClick));
        temAttributeList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnFiveBtnClick));
        temAttributeList.m_lstUIButton[6].onClick.Add(new EventDelegate(OnSixBtnClick));
        temAttributeList.m_lstUIButton[7].onClick.Add(new EventDelegate(OnZeroBtnClick));
        temAttributeList.m_lstUIButton[8].onClick.Add(new EventDelegate(OnSevenBtnClick));
        temAttributeList.m_lstUIButton[9].onClick.Add(new EventDelegate(OnEightBtnClick));
        temAttributeList.m_lstUIButton[10].onClick.Add(new EventDelegate(OnNineBtnClick));
        temAttributeList.m_lstUIButton[11].onClick.Add(new EventDelegate(OnCloseBtnClick));
        temAttributeList.m_lstUIButton[12].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    public int Num
    {
        get { return m_Num; }
        set
        {
            m_Num = value;
            // Falling below the minimum also clears m_Flag, so the next digit replaces the value.
            // With max 99, typing 9, 9, 9 gives 9, then 99, then 999, which is clamped to 99.
            if (m_Num < m_MinNum)
            {
                m_Num = m_MinNum;
                m_Flag = false;
            }
            if (m_Num > m_MaxNum)
            {
                 m_Num = m_MaxNum;
            }

            UpdateLabel();
        }
    }

    void OnNumberBtnClick(int num)
    {
        UIButton.lastClickTime = 0;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // int.Parse needs the label to hold integer text. When the label differs from Num, the
        // next digit starts a new number.
        if (Num != int.Parse(m_Label.text)) m_Flag = false;

        if (m_Flag)
        {
            Num = Num * 10 + num;         
        }
        else
        {
            m_Flag =true;
            Num = num; 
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
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Drops the last digit: 47 becomes 4. 4 becomes 0, which a minimum of 1 raises to 1 and
        // resets m_Flag.
        Num /= 10;        
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        gameObject.SetActive(false);
    }

    public void SetMaxMinNum(int max, int min)
    {
        // Num is not re-clamped here; the new limits apply from the next assignment.
        m_MaxNum = max;
        m_MinNum = min;
    }

    private void UpdateLabel()
    {
        // m_Label is only set in Awake, so before then no label update or event happens.
        if (m_Label != null)
        {
            UIManager.SetLabel(m_Label, Num.ToString());
            CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateShopValue, Num, null);  
        }

    }
}
