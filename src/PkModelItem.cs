/*
 * One entry in a PK-mode list. Awake loads four names from client string ids 2003268–2003271.
 * InitItem shows the name at an index. A click sends CG_ChangePkModel with the matching id (0, 13,
 * 14 or 15) and fires Event_ClosePkPanel.
 */
using Shark;
using UnityEngine;


public class PkModelItem : ComponentBase {
    public UILabel m_PkName;

    private int[] m_PkModelId;
    private string[] m_PkModelName;
    int m_Index;
    // Use this for initialization
    public override void Awake()
    {
        m_PkName =transform.Find("Label").GetComponent<UILabel>();

        m_PkModelId=new[] {0,13,14,15};
        m_PkModelName=new string[4];
        for (int i = 0; i < m_PkModelName.Length; i++)
        {
            m_PkModelName[i] = StrDictionary.GetClientDictionaryString(2003268 + i);
        }
    }
    public void InitItem(int nIndex)
    {
        m_PkName = transform.Find("Label").GetComponent<UILabel>();
        // nIndex must be 0–3 and is reused by ItemBtnOnClick; any other value throws here.
        m_Index = nIndex;
        m_PkName.text = m_PkModelName[nIndex];
    }

    public void ItemBtnOnClick()
    {
        CG_ChangePkModel msg=new CG_ChangePkModel();
        msg.PkModelId = m_PkModelId[m_Index];
        NetworkSystem.Instance.SendMessage(msg);
        CEventManager.Instance.FireEvent(EEventType.Event_ClosePkPanel);
    }
}
