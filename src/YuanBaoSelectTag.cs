using Shark;
using UnityEngine;

/// <summary>
/// One option of the YuanBao investment's tier list: the tier's cost (label 0); a click picks
/// the tier (Event_SelectYuanBao with its id).
/// </summary>
public class YuanBaoSelectTag : ComponentBase
{
    private UILabel m_NameLabel;
    private int m_nId = -1;

    public override void Awake()
    {
        m_NameLabel = GetAttrList().m_lstLabel[0];
        UIEventListener.Get(gameObject).onClick = OnClick;
    }

    public void InitItem(Tab_SYHYuanBaoInvestType data, int nId)
    {
        m_nId = nId;
        UIManager.SetLabel(m_NameLabel, data.MoneyConsum.ToString());
    }

    private void OnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_NORMAL_BTN_AUDIO);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_SelectYuanBao, m_nId);
    }
}
