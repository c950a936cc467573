using Shark;

/// <summary>
/// The free-VIP tip on the main UI's left: while the free VIP time runs (mission flag
/// BOOL_VIP_TIME) it shows the minutes and seconds left (PlayerData.VipTime is in seconds),
/// and hides itself once the time is up.
/// </summary>
public class FreeVipTipUI : ComponentBase
{
    private UILabel m_TimeLabel;
    private long m_LastSecond = long.MinValue;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_TimeLabel = attrList != null && attrList.m_lstLabel.Count > 0
            ? attrList.m_lstLabel[0]
            : gameObject.GetComponentInChildren<UILabel>(true);
    }

    public override void Update()
    {
        bool bFreeVip = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.BOOL_VIP_TIME);
        long left = GameManager.gameManager.PlayerDataPool.VipTime - ServerTimeHelper.CurServerTime / 1000;
        if (!bFreeVip || left < 0)
        {
            if (gameObject.activeSelf)
            {
                gameObject.SetActive(false);
            }
            return;
        }
        if (left == m_LastSecond || m_TimeLabel == null)
        {
            return;
        }
        m_LastSecond = left;
        m_TimeLabel.text = (left / 60).ToString("00") + ":" + (left % 60).ToString("00");
    }
}
