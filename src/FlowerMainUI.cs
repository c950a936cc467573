/// <summary>
/// The flower screen's root: it hands who to give to and which flower to the giving page
/// (FlowerUI). It is opened for a chosen player (chat, the "got flowers" tip) or for a flower
/// item used from the bag (no player yet), and takes Event_FlowerUIOpen while it is open.
/// </summary>
public class FlowerMainUI : ComponentBase
{
    private FlowerUI m_FlowerUI;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_FlowerUI = attrList != null && attrList.m_lstGameObj.Count > 0
            ? CheckAndAddComp<FlowerUI>(attrList.m_lstGameObj[0])
            : CheckAndAddComp<FlowerUI>(gameObject);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<string, long, int>(EEventType.Event_FlowerUIOpen, OnFlowerUI);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<string, long, int>(EEventType.Event_FlowerUIOpen, OnFlowerUI);
    }

    /// <summary>A null name leaves the receiver to be picked on the page; the flower item is always set.</summary>
    public void OnFlowerUI(string playerName, long playerId, int itemId)
    {
        if (m_FlowerUI == null)
        {
            return;
        }
        if (playerName != null)
        {
            m_FlowerUI.InitName(playerName, playerId);
        }
        m_FlowerUI.InitType(itemId);
    }
}
