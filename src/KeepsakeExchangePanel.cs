/*
 * Lists the entries of an exchange shop and keeps them current. Init stores the owning UI, reads
 * the shop list from the player data pool and builds one FestivalShopItem row per entry. While the
 * event is registered, the activity update event makes UpdateShopInfo rerun OnEcharge on each grid
 * child. OnDisable unregisters it and, only if Init has set parentLogic, asks the owner to refresh
 * its red dot.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using Games.GlobeDefine;
using Games.Item;
using Games.FakeObject;


public class KeepsakeExchangePanel : ComponentBase
{

    private GameObject ItemPrefab;
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;

    private void InitInspector()
    {
        AttributeList list = GetAttrList();

        //按钮Event
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));

        ItemPrefab = list.m_lstGameObj[1];

        m_ScrollView = list.m_lstGameObj[2].GetComponent<UIScrollView>();

        m_Grid = list.m_lstGameObj[3].GetComponent<UIGrid>();

    }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
        Start();
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    private void Start()
    {

    }

    public override void OnEnable()
    {
        // The template row is deactivated on each enable so that it does not appear among the
        // entries.
        ItemPrefab.SetActive(false);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, UpdateShopInfo);

    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, UpdateShopInfo);

        if (parentLogic != null)
            parentLogic.UpdateXinWuRedPoint();
    }


    private GameObject itemRoot01;

    void OnClickClose()
    {
        SetRootObjActive(false);
    }
    private QiYuanBaoGeUILogic parentLogic;
    /// <summary>
    /// Rows are rebuilt only if the activity's base table entry exists; if it is missing, the
    /// previous rows stay as they were.
    /// </summary>
    public void Init(QiYuanBaoGeUILogic logic)
    {
        parentLogic = logic;

        List<FestivalShopItemInfo> Info = GameManager.gameManager.PlayerDataPool.FestivalShopInfo6;

        Tab_SYHXianYuShengHuiBase LogicInfo = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById((int)ETriggerActivityype.ETAT_XianYu_Shenghui);
        if (LogicInfo == null)
        {
            return;
        }

        NGUITools.HideChildren(m_Grid.gameObject, itemRoot01);
        for (int i = 0; i < Info.Count; i++)
        {
            GameObject obj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, ItemPrefab);

            CheckAndAddComp<FestivalShopItem>(obj).InitItem(Info[i], ETriggerActivityype.ETAT_XianYu_Shenghui, EMissionDataId.EMDI_Festival_6_1);
        }
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    /// <summary>
    /// Refreshes only each row's button state and cost text; it does not rebuild rows, so changes
    /// to the shop list itself need Init.
    /// </summary>
    public void UpdateShopInfo()
    {
        for (int i = 0; i < m_Grid.GetChildList().Count; i++)
        {
            CheckAndAddComp<FestivalShopItem>(m_Grid.GetChildList()[i].gameObject).OnEcharge();
        }
    }

}
