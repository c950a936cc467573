using Shark;

/// <summary>
/// The mission tip of the chat windows: a mission link clicked in chat shows the mission's name
/// and how far the player is with it (not taken, in progress, done); the close button hides it.
/// </summary>
public class ChatMissionTipUILogic : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_StateLabel;

    public int CurMissionId { get; private set; }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_NameLabel = attrList.m_lstLabel[0];
        m_StateLabel = attrList.m_lstLabel[1];
        if (attrList.m_lstUIButton.Count > 0)
        {
            attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(() => SetRootObjActive(false)));
        }
        CurMissionId = -1;
    }

    public void ShowChatMissionPanel(int nMissionId)
    {
        CurMissionId = nMissionId;
        SetRootObjActive(true);
        Tab_MissionDictionary data = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(nMissionId);
        m_NameLabel.text = data != null ? data.MissionName : nMissionId.ToString();
        m_StateLabel.text = GameManager.gameManager.MissionManager.GetMissionState(nMissionId).ToString();
    }
}
