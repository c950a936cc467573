using Games.FakeObject;
using Shark;

/// <summary>
/// The head-book (collection) page of the war-pet screen. It shares the war-pet screen's model (FakeObj) and heads the page with the pet
/// out fighting (WarPetData.SelectId): its name and level.
/// </summary>
public class CombatPetHeadBookLogic : ComponentBase
{

    public FakeObject FakeObj = null;

    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;

    private WarPetData WarPetData { get { return GameManager.gameManager.PlayerDataPool.WarPetData; } }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_NameLabel = attrList.m_lstLabel[0];
        m_LevelLabel = attrList.m_lstLabel[1];
    }

    public override void OnEnable()
    {
        long guid = WarPetData.SelectId;
        Tab_WarPetBase data = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(guid));
        m_NameLabel.text = data != null ? data.Name : string.Empty;
        m_LevelLabel.text = data != null ? WarPetData.GetWarPetLevelByGuid(guid).ToString() : string.Empty;
        if (FakeObj != null)
        {
            FakeObj.ShowFakeObjModel(data != null);
        }
    }
}
