/*
 * Maps a UI scrollbar position from 0 to 1 onto an integer from -15 to 15, shows that integer in a
 * label and fires it with this row's data type through the event manager. Awake finds the label
 * and scrollbar and hooks ChangeData to the bar's change callback. SetData and SetRandomData move
 * the bar from outside and reset the sound flag.
 */
using UnityEngine;

public class KneadFaceChangeItemCtr : ComponentBase
{
    public KneadFaceDataType DataType
    {
        get { return m_DataType; }
        set { m_DataType = value; }
    }

    private UILabel m_ValueLab;
    private UIScrollBar m_ScrollBar;
    private KneadFaceDataType m_DataType;
    private AttributeList attrilist = null;

    private float m_CurrNum = 0;
    private bool m_bChange = false;
    private bool m_bSound = false;

    public override void Awake()
    {
        attrilist = this.transform.GetComponent<AttributeList>();
        m_ValueLab = attrilist.m_lstLabel[0];
        m_ScrollBar = attrilist.m_lstGameObj[0].GetComponent<UIScrollBar>();
        m_ScrollBar.onChange.Add(new EventDelegate(ChangeData));
    }

    private void ChangeData()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
        }
        else
        {
            // Outside the editor and standalone builds, a two-finger touch keeps the bar at the
            // value it had on the first such change.
            if (Input.touchCount == 2)
            {
                if (!m_bChange)
                {
                    m_bChange = true;
                    m_CurrNum = m_ScrollBar.value;
                }
                else
                {
                    m_ScrollBar.value = m_CurrNum;
                }
            }
            else
            {
                m_bChange = false;
            }
        }

        // The first change after SetData or SetRandomData plays no sound; later changes do.
        if (m_bSound)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(23030, 1f);
        }
        else
        {
            m_bSound = true;
        }

        float temp = (m_ScrollBar.value - 0.5f) * 30;
        int num = 0;
        // Rounds half away from zero, e.g. value 0.52 gives temp 0.6 and num 1, value 0.48 gives
        // -0.6 and -1.
        if (temp >= 0)
        {
            num = (int)(temp + 0.5f);
        }
        else
        {
            num = (int)(temp - 0.5f);
        }

        m_ValueLab.text = num.ToString();
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeKneadFaceData, m_DataType, num);
    }

    public void SetData(float num)
    {
        m_bSound = false;
        // Inverse of ChangeData's mapping: num 15 gives value 1, num -15 gives 0.
        float temp = (num / 30) + 0.5f;
        m_ScrollBar.value = temp;
        m_ValueLab.text = num.ToString();
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeKneadFaceData, m_DataType, (int)num);
    }

    public void SetRandomData(float num)
    {
        m_bSound = false;
        // Truncates toward zero, unlike ChangeData's rounding: num 0.52 gives 0 here.
        int tempNum = (int)((num - 0.5f) * 30);
        m_ScrollBar.value = num;
        m_ValueLab.text = tempNum.ToString();
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeKneadFaceData, m_DataType, tempNum);
    }
}
