using Shark;

/// <summary>
/// The BOSS investment page of the VIP window: whether the player has bought the investment and
/// how far the BOSS kills have paid it back (mission data EMissionDataId_BossInvestIsBuy and
/// EMissionDataId_BossInvestRecord), shown as the kills recorded (first label) and the buy button while not bought.
/// </summary>
public class BOSSInvestPanel : ComponentBase
{
    public override void OnEnable()
    {
        AttributeList attrList = GetAttrList();
        if (attrList == null || attrList.m_lstLabel.Count < 1)
        {
            return;
        }
        var missions = GameManager.gameManager.MissionManager.Missions;
        int isBuy = missions.GetMissionDataById(EMissionDataId.EMissionDataId_BossInvestIsBuy);
        int record = missions.GetMissionDataById(EMissionDataId.EMissionDataId_BossInvestRecord);
        UIManager.SetLabel(attrList.m_lstLabel[0], record.ToString());
        if (attrList.m_lstGameObj.Count > 0)
        {
            // The buy button shows only until the investment is bought.
            attrList.m_lstGameObj[0].SetActive(isBuy <= 0);
        }
    }
}
