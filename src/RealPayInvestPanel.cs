/// <summary>
/// The real-pay investment page: the days of the investment left (label 0), shown once bought,
/// refreshed whenever the page is shown.
/// </summary>
public class RealPayInvestPanel : ComponentBase
{
    private UILabel m_DaysLabel;

    public override void Awake()
    {
        m_DaysLabel = GetAttrList().m_lstLabel[0];
    }

    public override void OnEnable()
    {
        RealPayInvestData data = GameManager.gameManager.PlayerDataPool.RealPayInvestData;
        bool bHave = data != null && data.IsHaveRealPayInvest();
        m_DaysLabel.gameObject.SetActive(bHave);
        if (bHave)
        {
            UIManager.SetLabel(m_DaysLabel, data.ResidueInvestDays.ToString());
        }
    }
}
