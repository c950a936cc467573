/*
 * Drives one third-level list entry that shows either a group or a single hero, chosen by the show
 * type passed to InitItem. InitItem stores the id, fills the name and level labels from the
 * matching config table, and then resets the entry to unselected. SetSelect swaps between the
 * normal and selected name labels and between two icon variants. UpdateRedPoint is a separate call
 * that shows or hides the hint marker from the player's data. Clicks fire a group or hero click
 * event carrying the id and false. Awake must run first, so that the labels and the cached player
 * data exist.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 神王殿-第三级-Item
/// </summary>
public class ShenWangItemThirdLogic : ComponentBase
{
    public int Id { get; set; }

    public bool Select { get; set; }

    private ShenWangDianData m_ShenWangDianData;

    private ShenWangDianCameraShowItemType m_ShowType;

    private GameObject m_Obj_RedPoint;
    private UILabel m_Lb_NormalName;
    private UILabel m_Lb_SelectName;
    private UILabel m_Lb_Level;
    private UIButton m_Btn_Item;
    private UISprite m_Sp_Icon;

    public override void Awake()
    {
        InitAttributes();
        InitData();
        BindEvents();
        OnEnable();
        Start();
    }

    private void InitData()
    {
        m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
    }

    private void Start()
    {

    }

    public void InitItem(ShenWangDianCameraShowItemType showType, int id)
    {
        Id = id;
        m_ShowType = showType;
        // A show type other than the two handled leaves the labels untouched, yet SetSelect then
        // takes its hero branch.
        switch (showType)
        {
            case ShenWangDianCameraShowItemType.MainObject:
                UpdateGroupInfo();
                break;
            case ShenWangDianCameraShowItemType.SubObject:
                UpdateHeroInfo();
                break;
        }
        // Resetting the selection here also sets the icon, because SetSelect is the only place the
        // icon sprite is chosen.
        SetSelect(false);
    }

    //更新神王殿物种信息
    private void UpdateGroupInfo()
    {
        Tab_HuanTelvarelType tabGroup = DataInstance<Tab_HuanTelvarelType>.Instance.GetDataById(Id);
        if(tabGroup == null) return;
        
        UIManager.SetLabel(m_Lb_NormalName,tabGroup.Name);
        UIManager.SetLabel(m_Lb_SelectName,tabGroup.Name);

        // The group's level key is its id times 1000: group 3 is looked up as 3000.
        int lv = m_ShenWangDianData.GetGroupFetterLevel(Id * 1000); //羁绊等级
        UIManager.SetLabel(m_Lb_Level,StrDictionary.GetClientDictionaryString(66021,lv));
    }

    //更新神王殿神王信息
    private void UpdateHeroInfo()
    {
        Tab_HuanTelvarelBase tabHero = DataInstance<Tab_HuanTelvarelBase>.Instance.GetDataById(Id);
        if(tabHero == null) return;
        
        UIManager.SetLabel(m_Lb_NormalName,tabHero.Name);
        UIManager.SetLabel(m_Lb_SelectName,tabHero.Name);

        int lv = m_ShenWangDianData.GetGroupHeroBaseLevel(Id);  //神王等级
        // Level 0 means the hero is not yet active, so a dictionary string in a quality colour is
        // shown instead of a number.
        if (lv == 0)
        {
            //显示未激活
            var expItem = ChatTool.SetTextColor(ColorManager.ItemQualityColor[5] , StrDictionary.GetClientDictionaryString(2040449));
            UIManager.SetLabel(m_Lb_Level , expItem);
        }
        else
        {
            // The next level's row id is the hero id times 1000, plus the level, plus 1: hero 12
            // at level 4 probes 12005. If that row is absent, the hero is at its top level and
            // shows MAX.
            var nextLvTab = DataInstance<Tab_HuanTelvarelLevel>.Instance.GetDataById(Id*1000+lv+1);
            string lvColor;
            if (nextLvTab == null)
            {
                lvColor = ChatTool.SetTextColor(ColorManager.ItemQualityColor[1] , "MAX");
            }
            else
            {
                lvColor = ChatTool.SetTextColor("[efe5acff]", lv.ToString());
            }
            UIManager.SetLabel(m_Lb_Level , StrDictionary.GetClientDictionaryString(66021,lvColor));
        }
    }

    public void SetSelect(bool isSelect)
    {
        Select = isSelect;

        UIChecker.SetActive(m_Lb_NormalName.gameObject, !isSelect);
        UIChecker.SetActive(m_Lb_SelectName.gameObject, isSelect);

        // Anything that is not MainObject falls to the hero branch below.
        if (m_ShowType == ShenWangDianCameraShowItemType.MainObject)    //更新神王殿物种信息
        {
            Tab_HuanTelvarelType tabGroup = DataInstance<Tab_HuanTelvarelType>.Instance.GetDataById(Id);
            if(tabGroup == null) return;
            // Index 0 of IconList and of IconButtonList is used when selected, and index 1 when
            // not.
            var iconName = isSelect ? tabGroup.IconList[0] : tabGroup.IconList[1];
            UIManager.SetSprite(m_Sp_Icon , iconName);
        }
        else                                                            //更新神王殿神王信息
        {
            Tab_HuanTelvarelBase tabHero = DataInstance<Tab_HuanTelvarelBase>.Instance.GetDataById(Id);
            if(tabHero == null) return;
            var iconName = isSelect ? tabHero.IconButtonList[0] : tabHero.IconButtonList[1];
            UIManager.SetSprite(m_Sp_Icon , iconName);
        }
        
    }

    public void UpdateRedPoint()
    {
        bool active;
        if (m_ShowType == ShenWangDianCameraShowItemType.MainObject)    //更新神王殿物种信息
        {
            // For a hero, the marker also shows when the fetter check for the hero's Type times
            // 1000 returns 0. Every hero sharing that Type therefore gets the same group-level
            // hint.
            active = m_ShenWangDianData.CheckGroupHeroHint(Id);
            UIChecker.SetActive(m_Obj_RedPoint , active);
        }
        else                                                            //更新神王殿神王信息
        {
            Tab_HuanTelvarelBase tabHero = DataInstance<Tab_HuanTelvarelBase>.Instance.GetDataById(Id);
            active = m_ShenWangDianData.CheckOneHeroRedPoint(Id) || m_ShenWangDianData.CheckGroupFetterHint(tabHero.Type*1000) == 0;
            UIChecker.SetActive(m_Obj_RedPoint , active);
        }
    }

    public override void OnDestroy()
    {
        PartMemberDispose();
        OnDisable();
    }

    public override void OnEnable()
    {

    }

    public override void OnDisable()
    {

    }

    private void Btn_Item_OnClick()
    {
        switch (m_ShowType)
        {
            //物种
            case ShenWangDianCameraShowItemType.MainObject:
                // The trailing false is passed on unchanged to the listeners of both click events.
                CEventManager.Instance.FireEvent(EEventType.Event_ShenWangDianMainObjClick, Id, false);
                break;
            //神王
            case ShenWangDianCameraShowItemType.SubObject:
                CEventManager.Instance.FireEvent(EEventType.Event_ShenWangDianSubObjClick, Id, false);
                break;
        }
    }

    private void InitAttributes()
    {
        // Child references are taken by position from the AttributeList, so the prefab's order
        // must match these indices.
        AttributeList list = transform.GetComponent<AttributeList>();
        m_Obj_RedPoint = list.m_lstGameObj[0];
        m_Lb_NormalName = list.m_lstLabel[0];
        m_Lb_SelectName = list.m_lstLabel[1];
        m_Lb_Level = list.m_lstLabel[2];
        m_Btn_Item = list.m_lstUIButton[0];
        m_Sp_Icon = list.m_lstSprite[0];
    }
    private void BindEvents()
    {
        m_Btn_Item.onClick.Add(new EventDelegate(Btn_Item_OnClick));
    }
    private void PartMemberDispose()
    {
        m_Obj_RedPoint = null;
        m_Lb_NormalName = null;
        m_Lb_SelectName = null;
        m_Lb_Level = null;
        m_Btn_Item = null;
        m_Sp_Icon = null;

    }
}
