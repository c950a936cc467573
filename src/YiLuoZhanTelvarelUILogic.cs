/// <summary>
/// The YiLuo battle page of the world server window: its stage panel (object 0) is set up each
/// time the page is shown.
/// </summary>
public class YiLuoZhanTelvarelUILogic : ComponentBase
{
    private YiLuoZhanTelvarelStageUILogic m_Stage;

    public override void Awake()
    {
        m_Stage = CheckAndAddComp<YiLuoZhanTelvarelStageUILogic>(GetAttrList().m_lstGameObj[0]);
    }

    public override void OnEnable()
    {
        m_Stage.Init();
    }
}
