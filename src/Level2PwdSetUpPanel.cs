/*
 * Lets the user fill two inputs and pick one of three questions, then sends them to the server as
 * a Set4PasswordAndQuestion request. The question picker is a small drop-down whose entries are
 * children named 1 to 3 under LabelList; clicking one parses its name into the question id.
 * Enabling resets the choice to question 1, and disabling clears both inputs.
 */
using UnityEngine;
using Shark;

public class Level2PwdSetUpPanel : ComponentBase
{
    private UIInput m_Input_1;
    private UIInput m_Input_2;

    private UILabel m_QuestionLabel;
    private UILabel m_DescLabel;

    private GameObject m_SmallPanel;
    private GameObject m_UpIcon;
    private GameObject m_DownIcon;

    /// <summary>
    /// Question id from 1 to 3; its dictionary id is 1669404 + id − 1, so id 2 maps to 1669405.
    /// </summary>
    private int nCurQuestionId;

    public override void Awake()
    {
        SetAttributes();
        OnEnable();
    }

    private void SetAttributes()
    {
        AttributeList RefParams = GetAttrList();
        m_Input_1 = RefParams.m_lstGameObj[0].GetComponent<UIInput>();
        m_Input_2 = RefParams.m_lstGameObj[1].GetComponent<UIInput>();
        m_DescLabel = RefParams.m_lstGameObj[2].GetComponent<UILabel>();
        m_QuestionLabel = RefParams.m_lstGameObj[3].GetComponent<UILabel>();
        m_SmallPanel = RefParams.m_lstGameObj[4];
        m_UpIcon = RefParams.m_lstGameObj[5];
        m_DownIcon = RefParams.m_lstGameObj[6];

        // Buttons 0–3 are cleared before handlers are added. Buttons 2 and 5 both open the
        // drop-down, while 3 closes it silently and 4 closes it with a sound.
        RefParams.m_lstUIButton[0].onClick.Clear();
        RefParams.m_lstUIButton[1].onClick.Clear();
        RefParams.m_lstUIButton[2].onClick.Clear();
        RefParams.m_lstUIButton[3].onClick.Clear();
        RefParams.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        RefParams.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickTrue));
        RefParams.m_lstUIButton[2].onClick.Add(new EventDelegate(ShowQuestionPanel));
        RefParams.m_lstUIButton[3].onClick.Add(new EventDelegate(CloseQuestionPanel));
        RefParams.m_lstUIButton[5].onClick.Add(new EventDelegate(ShowQuestionPanel));
        RefParams.m_lstUIButton[4].onClick.Add(new EventDelegate(CloseQuestionPanelWithSound));
        
        // Static labels take consecutive ids starting at 1669327, so label 2 gets 1669329.
        for (int iIndex = 0; iIndex < RefParams.m_lstLabel.Count; iIndex++)
        {
            RefParams.m_lstLabel[iIndex].text = StrDictionary.GetClientDictionaryString(1669327 + iIndex);
        }

        m_DescLabel.text = StrDictionary.GetClientDictionaryString(1669334);
    }

    public override void OnEnable()
    {
        // Assigning onClick replaces any earlier listener on each entry, so repeated enables do
        // not stack handlers; SetQuestionId(1) also collapses the drop-down.
        InitSmallPanel();

        SetQuestionId(1);
    }

    public override void OnDisable()
    {
        m_Input_1.value = "";
        m_Input_2.value = "";
        // Only the id is reset here; the question label keeps its text until OnEnable calls
        // SetQuestionId(1).
        nCurQuestionId = 1;
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitSmallPanel()
    {
        for (int iIndex = 1; iIndex <= 3; iIndex++)
        {
            UIEventListener.Get(m_SmallPanel.transform.Find("LabelList/" + iIndex).gameObject).onClick = OnClickTag;
        }
    }

    private void OnClickTag(GameObject m_Go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // int.Parse throws unless the entry's object name is an integer, so the entries must stay
        // named 1, 2 and 3.
        SetQuestionId(int.Parse(m_Go.name));
    }

    private void SetQuestionId(int nId)
    {
        nCurQuestionId = nId;

        // The [1851a6] markup is stripped for the selected-question label, while the drop-down
        // list in ShowQuestionPanel keeps the full string.
        m_QuestionLabel.text = StrDictionary.GetClientDictionaryString(1669404 + nId - 1).Replace("[1851a6]","");

        CloseQuestionPanel();
    }

    private void CloseQuestionPanelWithSound()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CloseQuestionPanel();
    }

    private void CloseQuestionPanel()
    {
        m_SmallPanel.SetActive(false);
        m_UpIcon.SetActive(false);
        m_DownIcon.SetActive(true);
    }

    private void ShowQuestionPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_UpIcon.SetActive(true);
        m_DownIcon.SetActive(false);
        m_SmallPanel.SetActive(true);
        for (int iIndex = 1; iIndex <= 3; iIndex++)
        {
            m_SmallPanel.transform.Find("LabelList/" + iIndex).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1669404 + iIndex - 1);
        }
    }

    public void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        // Inputs are cleared before the close animation, and FinishCallBack deactivates the object
        // when the animation ends.
        OnDisable();
        UIAnimationUtil.CommonCloseUI(gameObject, new EventDelegate.Callback(FinishCallBack), null, false);
    }

    private void FinishCallBack()
    {
        gameObject.SetActive(false);
    }

    public void OnClickTrue()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Sends both inputs and the question id without closing the panel; the main panel closes
        // it when Event_UpdateLevel2PwdPanel is raised.
        CG_SetLevel2Pwd_Ask msg = new CG_SetLevel2Pwd_Ask();
        msg.Level2PwdType = (int)Level2PwdType.Set4PasswordAndQuestion;
        msg.strParam_1 = m_Input_1.value;
        msg.strParam_2 = m_Input_2.value;
        msg.intParam_1 = nCurQuestionId;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
