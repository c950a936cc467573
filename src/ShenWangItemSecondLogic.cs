/*
 * Drives one row of a second-level list that shows a name on the left and a status text on the
 * right. InitItem stores up to four ids and fills both labels from one of two config tables,
 * depending on the show type. For MainObject it counts the active heroes in a group. For SubObject
 * it shows whether the equip entry given by the JiBan id is active for the hero. SetEffect
 * attaches a UI effect chosen the same way, and a click fires Event_ShenWangSecondItemSelect with
 * this component, so the listener can read Index and the ids.
 */
using Shark;
using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// 神王殿-item
/// </summary>
public class ShenWangItemSecondLogic : ComponentBase
{
    private int m_WorldId;
    private int m_GroupId;
    private int m_HeroId;
    private int m_JiBanId;

    /// <summary>
    /// Indexed by Tab_HuanTelvarelBase.Type in SetEffect. Index 0 is empty, so the valid types are 1 to
    /// 6, and a type outside 0 to 6 throws.
    /// </summary>
    private string[] m_HeroType = { "", "WS_UI_huanjing_x_zhujue", "WS_UI_huanjing_x_zuoqi", "WS_UI_huanjing_x_pucong", "WS_UI_huanjing_x_chongwu", "WS_UI_huanjing_x_wuqi", "WS_UI_huanjing_x_chibang" };

    public ShenWangDianCameraShowItemType ShowItemType;

    private ShenWangDianData m_ShenWangDianData;

    private GameObject m_Obj_Split;
    private UILabel m_Lb_Name;
    private UILabel m_Lb_Desc;
    private UIButton m_Btn_Item;

    public bool IsSelect { get; set; }

    public int Index { get; set; }

    public int WorldId
    {
        get { return m_WorldId; }
        set { m_WorldId = value; }
    }
    public int GroupId
    {
        get { return m_GroupId; }
        set { m_GroupId = value; }
    }
    public int HeroId
    {
        get { return m_HeroId; }
        set { m_HeroId = value; }
    }
    public int JiBanId
    {
        get { return m_JiBanId; }
        set { m_JiBanId = value; }
    }

    public override void Awake()
    {
        InitAttributes();
        InitData();
        BindEvents();
        OnEnable();
        Start();
    }

    /// <summary>
    /// All ids start at -1, meaning unset. The player data reference cached here is what InitItem
    /// reads for active checks.
    /// </summary>
    private void InitData()
    {
        m_WorldId = -1;
        m_GroupId = -1;
        m_HeroId = -1;
        m_JiBanId = -1;
        ShowItemType = ShenWangDianCameraShowItemType.MainObject;
        m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
    }

    private void Start()
    {

    }

    /// <summary>
    /// Every id defaults to -1, so callers pass only the ids their show type reads: MainObject
    /// reads the world and group ids, and SubObject reads the hero and JiBan ids.
    /// </summary>
    public void InitItem(ShenWangDianCameraShowItemType vShowItemType, int vIndex, int vWorldId = -1,
        int vGroupId = -1, int vHeroId = -1, int vJiBanId = -1)
    {
        Index = vIndex;
        m_WorldId = vWorldId;
        m_GroupId = vGroupId;
        m_HeroId = vHeroId;
        m_JiBanId = vJiBanId;

        ShowItemType = vShowItemType;

        string leftItemStr = string.Empty;
        string rightItemStr = string.Empty;
        if (vShowItemType == ShenWangDianCameraShowItemType.MainObject)
        {
            Tab_HuanTelvarelType groupAttri = DataInstance<Tab_HuanTelvarelType>.Instance.GetDataById(m_GroupId);
            // A missing group, or one whose WorldId differs from the stored world, returns early
            // and leaves both labels with their previous text.
            if (groupAttri == null || groupAttri.WorldId != m_WorldId)
            {
                return;
            }

            leftItemStr = groupAttri.Name;
            // The right label reads active/total: with 3 of 5 heroes in the group active it shows
            // "3/5", and a null list gives "0/0".
            var sameGroupList = m_ShenWangDianData.GetHerosByType(m_GroupId);
            int count = 0;
            if (sameGroupList != null)
            {
                for (int i = 0; i < sameGroupList.Count; i++)
                {
                    if (m_ShenWangDianData.CheckShenWangHeroIsActive(sameGroupList[i].Id)) count++;
                }
            }
            // The builder is taken from a shared pool and handed back right after ToString, so it
            // must not be touched after Recycle.
            var sb = MyStrBuilder.Get();
            sb.Append(count);
            sb.Append("/");
            sb.Append(sameGroupList != null ? sameGroupList.Count : 0);
            var str = sb.ToString();
            MyStrBuilder.Recycle(sb);
            rightItemStr = ChatTool.SetTextColor("[8DABD3]", str);
        }
        else if (vShowItemType == ShenWangDianCameraShowItemType.SubObject)
        {
            Tab_HuanTelvarelEquip jiBanEquip = DataInstance<Tab_HuanTelvarelEquip>.Instance.GetDataById(m_JiBanId);
            // A missing equip row returns early with both labels unchanged.
            if (jiBanEquip == null) return;

            // The right label shows one of two dictionary strings in one of two quality colours,
            // depending on whether the entry is active.
            bool isActive = m_ShenWangDianData.CheckShenWangEquipIsActive(m_HeroId, m_JiBanId);
            string tmpColor;
            if (isActive)
            {
                tmpColor = ChatTool.SetTextColor(ColorManager.ItemQualityColor[1],
                   StrDictionary.GetClientDictionaryString(108305));
            }
            else
            {
                tmpColor = ChatTool.SetTextColor(ColorManager.ItemQualityColor[5],
                   StrDictionary.GetClientDictionaryString(108306));
            }

            // Keeps only the first four characters of the title; a title shorter than four
            // characters makes Remove throw.
            leftItemStr = jiBanEquip.TitleEquip.Remove(4);
            rightItemStr = tmpColor;
        }
        UIManager.SetLabel(m_Lb_Name, leftItemStr);
        UIManager.SetLabel(m_Lb_Desc, rightItemStr);
    }

    public void SetSelect(bool isSelect)
    {
        // Only records the flag; unlike the other item types, this row changes nothing visible on
        // selection.
        IsSelect = isSelect;
    }

    /// <summary>
    /// Uses the show type and ids from the last InitItem. MainObject takes the group's LeftEffect
    /// name, and SubObject maps the hero's Type through m_HeroType. A missing row means no effect
    /// is created, and any other show type leaves the name empty, so the path is just the folder
    /// prefix.
    /// </summary>
    public void SetEffect()
    {
        string effectName = string.Empty;
        if (ShowItemType == ShenWangDianCameraShowItemType.MainObject)
        {
            Tab_HuanTelvarelType groupAttri = DataInstance<Tab_HuanTelvarelType>.Instance.GetDataById(m_GroupId);
            if (groupAttri == null)
            {
                return;
            }
            effectName = groupAttri.LeftEffect;
        }
        else if (ShowItemType == ShenWangDianCameraShowItemType.SubObject)
        {
            Tab_HuanTelvarelBase heroAttri = DataInstance<Tab_HuanTelvarelBase>.Instance.GetDataById(m_HeroId);
            if (heroAttri == null)
            {
                return;
            }
            effectName = m_HeroType[heroAttri.Type];
        }
        // Builds the resource path by prefixing the folder: a hero Type of 2 gives
        // "WSUIeffect/WS_UI_huanjing_x_zuoqi".
        var sb = MyStrBuilder.Get();
        sb.Append("WSUIeffect/");
        sb.Append(effectName);
        var uiEffectName = sb.ToString();
        MyStrBuilder.Recycle(sb);
        EffectManager.Instance.CreateEffect(uiEffectName, this.gameObject,
            0, "SecEffect", 1000);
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
        CEventManager.Instance.FireEvent(EEventType.Event_ShenWangSecondItemSelect, this);
    }

    private void InitAttributes()
    {
        // Child references are taken by position from the AttributeList, so the prefab's order
        // must match these indices; BindEvents relies on m_Btn_Item being set here first.
        AttributeList list = transform.GetComponent<AttributeList>();
        m_Obj_Split = list.m_lstGameObj[0];
        m_Lb_Name = list.m_lstLabel[0];
        m_Lb_Desc = list.m_lstLabel[1];
        m_Btn_Item = list.m_lstUIButton[0];
    }
    private void BindEvents()
    {
        m_Btn_Item.onClick.Add(new EventDelegate(Btn_Item_OnClick));
    }
    private void PartMemberDispose()
    {
        m_Obj_Split = null;
        m_Lb_Name = null;
        m_Lb_Desc = null;
        m_Btn_Item = null;

    }
}
