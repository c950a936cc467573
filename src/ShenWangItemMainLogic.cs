/*
 * Drives one selectable entry in a list. InitItem stores a world id and a hero id, then picks one
 * of two background sprite pairs by show type. SetSelect swaps which of two child objects is
 * visible. A click fires Event_ShenWangMainItemSelect carrying this component, so the listener can
 * read its ids. Awake must run first, because it wires the child references that InitItem and
 * SetSelect use.
 */
using UnityEngine;
using Shark;
/// <summary>
/// 神王殿-物种主体item
/// </summary>
public class ShenWangItemMainLogic : ComponentBase
{
    private int m_WorldId;
    private int m_HeroId;

    /// <summary>
    /// Sprite names stored as normal and selected pairs: indices 0 and 1 serve MainObject, and
    /// indices 2 and 3 serve SubObject.
    /// </summary>
    private string[] m_SpBgName = { "Btn_01_01", "Btn_01_02", "Btn_02_01", "Btn_02_02" };
    public ShenWangDianCameraShowItemType ShowItemType;

    private GameObject m_Obj_Narmal;
    private GameObject m_Obj_Select;

    private UIButton m_Btn_Item;
    private UISprite m_Sp_BgN;
    private UISprite m_Sp_BgS;

    public bool IsSelect { get; set; }


    public int WorldId
    {
        get { return m_WorldId; }
        set { m_WorldId = value; }
    }
    public int HeroId
    {
        get { return m_HeroId; }
        set { m_HeroId = value; }
    }

    /// <summary>
    /// -1 marks an id that InitItem has not yet assigned.
    /// </summary>
    private void InitData()
    {
        m_WorldId = -1;
        m_HeroId = -1;

        ShowItemType = ShenWangDianCameraShowItemType.MainObject;
    }

    public override void Awake()
    {
        // InitAttributes must come before BindEvents, since BindEvents adds its handler to the
        // m_Btn_Item that InitAttributes fills.
        InitAttributes();
        InitData();
        BindEvents();
        OnEnable();
        Start();
    }

    private void Start()
    {

    }

    public void InitItem(ShenWangDianCameraShowItemType vShowItemType, int vIndex, int vWorldId, int vHeroId = -1)
    {
        m_WorldId = vWorldId;
        m_HeroId = vHeroId;

        ShowItemType = vShowItemType;
        // For a show type other than MainObject or SubObject, the ids are still stored but both
        // sprites keep whatever they showed before.
        if (ShowItemType == ShenWangDianCameraShowItemType.MainObject)
        {
            UIManager.SetSprite(m_Sp_BgN, m_SpBgName[0]);
            UIManager.SetSprite(m_Sp_BgS, m_SpBgName[1]);
        }
        else if (ShowItemType == ShenWangDianCameraShowItemType.SubObject)
        {
            UIManager.SetSprite(m_Sp_BgN, m_SpBgName[2]);
            UIManager.SetSprite(m_Sp_BgS, m_SpBgName[3]);
        }
    }

    public void SetSelect(bool isSelect)
    {
        IsSelect = isSelect;

        // Exactly one of the two state objects is shown at a time.
        UIChecker.SetActive(m_Obj_Narmal, !isSelect);
        UIChecker.SetActive(m_Obj_Select, isSelect);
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
        CEventManager.Instance.FireEvent(EEventType.Event_ShenWangMainItemSelect, this);
    }

    private void InitAttributes()
    {
        // Child references are taken by position from the AttributeList on this object, so the
        // prefab's list order must match these indices.
        AttributeList list = transform.GetComponent<AttributeList>();
        m_Obj_Narmal = list.m_lstGameObj[0];
        m_Obj_Select = list.m_lstGameObj[1];
        m_Btn_Item = list.m_lstUIButton[0];
        m_Sp_BgN = list.m_lstSprite[0];
        m_Sp_BgS = list.m_lstSprite[1];
    }
    private void BindEvents()
    {
        m_Btn_Item.onClick.Add(new EventDelegate(Btn_Item_OnClick));
    }
    private void PartMemberDispose()
    {
        m_Obj_Narmal = null;
        m_Obj_Select = null;
        m_Btn_Item = null;
        m_Sp_BgN = null;
        m_Sp_BgS = null;

    }
}
