/*
 * Divorce panel with two options picked by exclusive toggles. With nType 1, an ordinary divorce
 * request is sent at once. With nType 2, a confirmation box opens and only its OK sends a forced
 * divorce request. The toggle handlers keep the markers m_True_1 and m_True_2 in step with nType,
 * and OnClickBtn reads nType to choose the path. Both paths first require PartnerGuid above zero
 * and show tip 34519 otherwise.
 */
using UnityEngine;
using Games;
using Games.GlobeDefine;
using Shark;

public class JieChuGuanXi : ComponentBase
{
    public UILabel m_Label_1;
    public UILabel m_Label_2;
    public UILabel m_Label_3;

    public GameObject m_True_1;
    public GameObject m_True_2;

    /// <summary>
    /// This field holds only 1 or 2, set by OnClick_True_1 and OnClickTrue_2, and starts at 1.
    /// </summary>
    private int nType = 1;

    public override void Awake()
    {
        AttributeList tAttrList = transform.GetComponent<AttributeList>();
        m_Label_1 = tAttrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_Label_2 = tAttrList.m_lstGameObj[1].GetComponent<UILabel>();
        m_Label_3 = tAttrList.m_lstGameObj[2].GetComponent<UILabel>();

        m_True_1 = tAttrList.m_lstGameObj[3];
        m_True_2 = tAttrList.m_lstGameObj[4];

        tAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        tAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClick_True_1));
        tAttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickTrue_2));
        tAttrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickBtn));

        Start();
    }

    public void Start()
    {
        InitPanel();
    }

    void InitPanel()
    {
        InitLabelInfo();
    }

    void InitLabelInfo()
    {
        m_Label_1.text = StrDictionary.GetClientDictionaryString(34550);
        // The value 100 is passed into this text, and the same value goes into the forced-divorce
        // confirmation text in OnClickBtn.
        m_Label_2.text = StrDictionary.GetClientDictionaryString(34551, 100);
        m_Label_3.text = StrDictionary.GetClientDictionaryString(34552);
    }

    public void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eType.COMMON_BUTTON_CLICK);
        UIManager.CloseUI(UIInfo.JieChuGuanXiPanel);
    }

    public void OnClickBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eType.COMMON_BUTTON_CLICK);
        if (nType == 1)
        {
            if (GameManager.gameManager.PlayerDataPool.PartnerGuid <= 0)
            {
                MessageTipManager.ShowTips(34519);
                return;
            }

            // The ordinary request goes out without any confirmation box.
            CG_RequestDivorce_Ask tMsg = new CG_RequestDivorce_Ask();
            NetworkSystem.Instance.SendMessage(tMsg);
        }
        else
        {
            if (GameManager.gameManager.PlayerDataPool.PartnerGuid > 0)
            {
                string tStr = StrDictionary.GetClientDictionaryString(34524, 100);
                // Cancel is an empty handler, so closing the box any way other than OK sends
                // nothing.
                MessageBoxLogic.OpenOKCancelBox(tStr, null, OK, Cancel, null, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(2030359), StrDictionary.GetClientDictionaryString(2030358));
            }
            else
            {
                MessageTipManager.ShowTips(34519);
            }
        }
    }
    
    void Cancel(object param)
    {
    }

    void OK(object param)
    {
        CG_ForceDivorce_Ask tMsg = new CG_ForceDivorce_Ask();
        NetworkSystem.Instance.SendMessage(tMsg);
    }

    public void OnClick_True_1()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eType.COMMON_BUTTON_CLICK);
        // Clicking the option that is already selected returns early. Otherwise the markers are
        // swapped so that only the chosen one is active, and nType follows.
        if (nType == 1)
        {
            return;
        }
        else
        {
            if (!m_True_1.activeSelf)
                m_True_1.SetActive(true);
            if (m_True_2.activeSelf)
                m_True_2.SetActive(false);

            nType = 1;
        }
    }

    public void OnClickTrue_2()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundTable.eType.COMMON_BUTTON_CLICK);
        if (nType == 2)
        {
            return;
        }
        else
        {
            if (m_True_1.activeSelf)
                m_True_1.SetActive(false);
            if (!m_True_2.activeSelf)
                m_True_2.SetActive(true);

            nType = 2;
        }
    }
}
