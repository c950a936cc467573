/*
 * Handles one fill-in survey question that shows either a long or a short ChatUIInput under a
 * dictionary-driven title. Awake wires both inputs: their change handlers remove newlines and, in
 * most cases, spaces. Selecting an input plays a sound and fires Event_SurveyInputSelect with this
 * item so the page can update. Init picks the visible input from its flag, and GetContent,
 * ClearContent and CancleFocus then act only on that input. Awake therefore has to run before
 * Init.
 */
using UnityEngine;

public class SurveyGapFillItem : ComponentBase
{
    private GameObject m_LengthObj;
    private GameObject m_ShortObj;
    private UILabel m_Title;

    ChatUIInput m_LengthInput;
    ChatUIInput m_ShortInput;
    UILabel m_LengthLabel;
    UILabel m_ShortLabel;

    /// <summary>
    /// Set by Init; chooses which input the other public methods act on.
    /// </summary>
    private bool m_IsLength = false;
    private int m_TitleId;
    /// <summary>
    /// Starts empty and is compared with the pre-edit text in both change handlers.
    /// </summary>
    private string mInputStr = "";

    public override void Awake()
    {
        var attrList  = GetAttrList();
        m_LengthObj   = attrList.m_lstGameObj[0];
        m_ShortObj    = attrList.m_lstGameObj[1];
        m_Title       = attrList.m_lstGameObj[2].GetComponent<UILabel>();

        m_LengthInput = m_LengthObj.GetComponent<ChatUIInput>();
        m_ShortInput  = m_ShortObj.GetComponent<ChatUIInput>();
        m_ShortLabel  = m_ShortInput.label;
        m_LengthLabel = m_LengthInput.label;

        // The lists are cleared first so each holds only this item's handler.
        m_LengthInput.onChange.Clear();
        
        m_LengthInput.onChange.Add(new EventDelegate(OnLengthInputChange));
        
        m_ShortInput.onChange.Clear();
        m_ShortInput.onChange.Add(new EventDelegate(OnShortInputChange));
        
        UIEventListener.Get(m_LengthInput.gameObject).onSelect = OnInputSelect;
        UIEventListener.Get(m_ShortInput.gameObject).onSelect = OnInputSelect;
    }

    private void OnInputSelect(GameObject go, bool state)
    {
        // Only gaining selection matters; losing focus does nothing.
        if (!state)
            return;
        
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        
        //抛出消息 设置页面的选中效果
        CEventManager.Instance.FireEvent<SurveyGapFillItem>(EEventType.Event_SurveyInputSelect, this);
    }
    
    public void CancleFocus()
    {
        if (m_IsLength)
        {
            m_LengthInput.isSelected = false;
        }
        else
        {
            m_ShortInput.isSelected = false;
        }
    }
    
    private void OnLengthInputChange()
    {
        // The text is captured before newlines are removed. Spaces are removed only when this
        // captured text differs from mInputStr. With mInputStr empty, typing "a b" leaves "ab".
        string temp = m_LengthInput.value;
        if (m_LengthInput.value.Contains("\n"))
        {
            m_LengthInput.value = m_LengthInput.value.Replace("\n", "");
        }

        if (temp.Equals(mInputStr))
        {
        }
        else
        {
            if (m_LengthInput.value.Contains(" "))
            {
                m_LengthInput.value = m_LengthInput.value.Replace(" ", "");
            }
        }
    }

    private void OnShortInputChange()
    {
        // Same rules as the long input: newlines are always removed, and spaces are removed when
        // the text differs from mInputStr.
        string temp = m_ShortInput.value;
        if (m_ShortInput.value.Contains("\n"))
        {
            m_ShortInput.value = m_ShortInput.value.Replace("\n", "");
        }

        if (temp.Equals(mInputStr))
        {
        }
        else
        {
            if (m_ShortInput.value.Contains(" "))
            {
                m_ShortInput.value = m_ShortInput.value.Replace(" ", "");
            }
        }

    }

    
    public void ClearContent()
    {
        if (m_IsLength)
        {
            m_LengthInput.value = "";
        }
        else
        {
            m_ShortInput.value = "";
        }
    }
    
    
    public void Init(int isLength, int titleId)
    {
        // Only the value 1 selects the long input; any other value selects the short one.
        m_IsLength = isLength == 1 ? true : false;
        if (m_IsLength)
        {
            m_LengthObj.SetActive(true);
            m_ShortObj.SetActive(false);
        }
        else
        {
            m_LengthObj.SetActive(false);
            m_ShortObj.SetActive(true);
        }
        
        m_Title.text        = StrDictionary.GetClientDictionaryString(titleId);
        m_TitleId           = titleId;
        // Both inputs are emptied, whichever one is visible.
        m_ShortInput.value  = "";
        m_LengthInput.value    = "";
    }
    
    public string GetContent()
    {
        if (m_IsLength)
        {
            return m_LengthInput.value;
        }
        else
        {
            return m_ShortInput.value;
        }
    }
}
