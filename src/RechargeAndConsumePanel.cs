using System.Text;
using Shark;

/// <summary>
/// One recharge-or-consume activity page (101 single recharge, 102 single consume, 103 total
/// recharge, 104 total consume, as PlayerDataPool.RechargeAndConsume names it when the page is
/// made): the name of the current reward row (label 0) and its gold goals (label 1).
/// </summary>
public class RechargeAndConsumePanel : ComponentBase
{
    private int m_nActivityId = -1;
    private UILabel m_NameLabel;
    private UILabel m_GoalLabel;

    public override void Awake()
    {
        m_nActivityId = GameManager.gameManager.PlayerDataPool.RechargeAndConsume;
        AttributeList attr = GetAttrList();
        m_NameLabel = attr.m_lstLabel[0];
        m_GoalLabel = attr.m_lstLabel[1];
    }

    public override void OnEnable()
    {
        Tab_RechargeAndConsumeBase baseTab = DataInstance<Tab_RechargeAndConsumeBase>.Instance.GetDataById(m_nActivityId);
        if (baseTab == null)
        {
            return;
        }
        int nRewardId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)baseTab.RewardMD);
        Tab_SYHRechargeAndConsumeReward reward = DataInstance<Tab_SYHRechargeAndConsumeReward>.Instance.GetDataById(nRewardId);
        if (reward == null)
        {
            return;
        }
        UIManager.SetLabel(m_NameLabel, StrDictionary.GetClientDictionaryString(reward.NameStrId));
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < reward.GoldList.Count; i++)
        {
            if (reward.GoldList[i] <= 0)
            {
                continue;
            }
            if (sb.Length > 0)
            {
                sb.Append("\n");
            }
            sb.Append(reward.GoldList[i]);
        }
        UIManager.SetLabel(m_GoalLabel, sb.ToString());
    }
}
