/*
 * Shows a scrolling list of backpack items that can be given up together, lets the player filter
 * it with three drop-down menus (quality cap, JieLvl cap and star cap), and pre-selects every
 * entry that passes. Awake binds the layout objects, restores the last filter choice from
 * PlayerPreferenceData, builds the item slots and then runs DoSelectBySort. The selected items
 * live in m_CacheSelectList. Clicks on slots and filter changes update that list, and SetExp
 * totals it. On confirm, the GUIDs are sent in a CG_EquipTunShi_Ask message once a short tween
 * finishes, and then the panel closes. The three sort fields are shared by every handler and are
 * kept consistent: a Cancel in any one menu clears all three.
 */
using UnityEngine;
using System.Collections.Generic;

public class TipEquipTunShi : ComponentBase
{
    /// <summary>
    /// Quality drop-down objects. The panel, the closed arrow and the opened arrow are flipped
    /// together by QualitySelectBtnOnClick and put back to closed by CloseSelectPanel, so the
    /// arrows always mirror the panel's state.
    /// </summary>
    private GameObject m_QualityPanel;
    private GameObject m_QualityBtn;
    private GameObject m_RedBtn;
    private GameObject m_OrangeBtn;
    private GameObject m_PurpleBtn;
    private GameObject m_QualityCancleBtn;
    private GameObject m_QualityArrow;
    private GameObject m_QualityArrowOpened;

    /// <summary>
    /// JieLvl drop-down objects. They follow the same open/close pattern as the quality menu,
    /// driven by JieSelectBtnOnClick and CloseSelectPanel.
    /// </summary>
    private GameObject m_JiePanel;
    private GameObject m_JieBtn;
    private GameObject m_TwoAndDownJieBtn;
    private GameObject m_OneJieBtn;
    private GameObject m_AnyBtn;
    private GameObject m_JieCancelBtn;
    private GameObject m_JieArrow;
    private GameObject m_JieArrowOpened;
    /// <summary>
    /// Scroll view whose panel corners IsVisible uses to decide which selected slots get an effect
    /// when sending.
    /// </summary>
    private UIScrollView m_ItemScrollView;
    private UIGrid m_ItemGrid;
    /// <summary>
    /// Created by InitBing only when still null, so repeated binding does not add extra empty
    /// nodes.
    /// </summary>
    private GameObject itemRoot01;

    /// <summary>
    /// Slot template. CreateItemObj clones it InitCount times under WrapSVContent.
    /// </summary>
    private GameObject m_ItemObj;
    /// <summary>
    /// One controller per created slot, in creation order. ResetSelect indexes it by child position
    /// of WrapSVContent, so both must stay the same length and order.
    /// </summary>
    private List<UIItemCtrl> m_CacheItemList;

    /// <summary>
    /// Backing array for the list, sized to the filtered backpack count in InitLoopItemList and
    /// filled by CalShowArrayList. Slots read it by real index, and DoSelectBySort scans it.
    /// </summary>
    private Games.Item.CItem[] m_ShowList = null;

    /// <summary>
    /// Filter states stored as the int values of the private enums below. Quality and star start at
    /// 0, and JieLvl at Any, until Awake assigns them.
    /// </summary>
    private int m_QualitySort = 0;
    private int m_JieSort = 0;

    /// <summary>
    /// Items currently chosen to be sent. DoSelectBySort rebuilds it, SelectItem toggles single
    /// entries, SetExp sums it, and ClosePanelOnSend turns it into the GUID list.
    /// </summary>
    List<Games.Item.CItem> m_CacheSelectList;
    /// <summary>
    /// Display flags passed to every UIItemCtrl.ChangeItem call. Awake replaces this start value
    /// before any slot is created.
    /// </summary>
    private int m_ItemCtrlBitNum = 2097151;

    private ItemWrapScrollViewContent WrapSVContent;
    private GameObject WrapSVContentObj;

    /// <summary>
    /// Number of slot objects actually instantiated. Scrolling recycles these through OnGoToBack
    /// instead of creating one per item.
    /// </summary>
    private const int InitCount = 30;
    /// <summary>
    /// Slot spacing handed to ItemWrapScrollViewContent.Init.
    /// </summary>
    private const int ItemSize = 86;
    /// <summary>
    /// Number of entries GetTunShiList returned at init. OnGoToBack ignores indices at or past it.
    /// </summary>
    private int TotleCount;

    private UILabel m_Explabel;
    /// <summary>
    /// Badge shown when VipLvl is 4 or more, the same threshold at which SetExp adds half again to
    /// the total.
    /// </summary>
    private GameObject m_Vip;

    UICommonTitle m_title;

    AttributeList m_attrlist;
    UIButton m_starBtn;
    UIButton m_closeBtn;
    UIButton m_okBtn;
    UITable m_ExpTable;

    /// <summary>
    /// Effect template cloned under m_TunShiEffectRoot at the position of each visible selected
    /// slot when sending.
    /// </summary>
    private GameObject m_TunShiEffect;
    private GameObject m_TunShiEffectRoot;
    /*--------------------------星级点击--------------------------*/
    private GameObject m_StarBtn;
    private GameObject m_StarPanel;
    private GameObject m_StarArrow;
    private GameObject m_StarArrowOpened;
    private GameObject m_TwoStarBtn;
    private GameObject m_OneStarBtn;
    private GameObject m_ZeroStarBtn;
    private GameObject m_ClearStarBtn;
    /// <summary>
    /// Star filter as an EStarSelectType value.
    /// </summary>
    private int m_StarSort = 0;

    /// <summary>
    /// Star caps used by DoSelectBySort. ZeroStar keeps only items with exactly 0 stars, OneStar
    /// keeps up to 1, TwoStar keeps up to 2, and ClearStar cancels all filtering.
    /// </summary>
    private enum EStarSelectType
    {
        Type_ZeroStar = 0,
        Type_OneStar,
        Type_TwoStar,
        Type_ClearStar
    };

    /// <summary>
    /// Set on the first SendTunShi call and cleared nowhere in this class, so any later call in the
    /// same instance returns at once. This stops a second tween or message from a double tap or
    /// from the confirm box.
    /// </summary>
    private bool bClick = false;
    /// <summary>
    /// Order matters. InitBing must bind the objects that SetSelectBtnName and m_Vip use.
    /// InitLoopItemList must build m_ShowList, WrapSVContent and the slots before DoSelectBySort
    /// scans and marks them.
    /// </summary>
    public override void Awake()
    {
        InitBing();
        m_ItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(2003);
        //初始化筛选按钮选择
        m_CacheItemList = new List<UIItemCtrl>();
        m_CacheSelectList = new List<Games.Item.CItem>();
        //赋值
        if (PlayerPreferenceData.LastGuid != Singleton<ObjManager>.Instance.MainPlayer.GUID)
        {
            m_QualitySort = (int)EQualitySelectType.Type_Purple;
            m_JieSort = (int)EJieSelectType.Type_Any;
            m_StarSort = (int)EStarSelectType.Type_ZeroStar;

            PlayerPreferenceData.EquipTunShiQuality = (int)EQualitySelectType.Type_Purple;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_Any;
            PlayerPreferenceData.EquipTunShiStar = (int)EStarSelectType.Type_ZeroStar;
            PlayerPreferenceData.LastGuid = PlayerPreferenceData.CurGuid;

            SetSelectBtnName(m_QualitySort, m_JieSort, m_StarSort);
        }
        else
        {
            m_QualitySort = PlayerPreferenceData.EquipTunShiQuality;
            m_JieSort = PlayerPreferenceData.EquipTunShiJie;
            m_StarSort = PlayerPreferenceData.EquipTunShiStar;
            SetSelectBtnName(m_QualitySort, m_JieSort, m_StarSort);
        }
        // This uses the same VIP threshold as the bonus in SetExp, so the badge appears exactly
        // when the total is raised by half.
        if (GameManager.gameManager.PlayerDataPool.VipLvl >= 4)
        {
            m_Vip.SetActive(true);
        }
        else
        {
            m_Vip.SetActive(false);
        }

        InitLoopItemList();
        DoSelectBySort();
    }
    /*--------------------------筛选选项--------------------------*/
    private enum EQualitySelectType
    {
        Type_Red = 0,
        Type_Orange,
        Type_Purple,
        Type_Cancel
    };
    /// <summary>
    /// The numeric values double as the names of the JieLvl option buttons. JieSelectBtnOnClick
    /// parses the clicked object's name into one of these, so a button named "3" selects Type_3,
    /// and "-1" selects Cancel.
    /// </summary>
    private enum EJieSelectType
    {
        Type_Cancel = -1,
        Type_Any = 0,
        Type_1,
        Type_2,
        Type_3,
        Type_4,
        Type_5,
        Type_6,
        Type_7,
        Type_8,
        Type_9,
        Type_10,
        Type_11,
        Type_12,
        Type_13,
        Type_14,
        Type_15,
        Type_16,
        Type_17,
    };
    /// <summary>
    /// Fires the total event with 0 so any listener drops its display, then empties both caches.
    /// The slot objects themselves stay under WrapSVContent.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulAddExpIcon, (long)0);

        m_CacheItemList.Clear();
        m_CacheSelectList.Clear();
    }

    /// <summary>
    /// Binds the objects by fixed index in the attribute list, so the prefab's list order must
    /// match these indices. The star, quality and JieLvl buttons all route into three handlers that
    /// tell the clicked button apart by reference or by name.
    /// </summary>
    void InitBing()
    {
        m_attrlist = GetAttrList();
        //品质选择菜单
        m_QualityPanel = m_attrlist.m_lstGameObj[0];
        m_QualityBtn = m_attrlist.m_lstGameObj[1];
        m_RedBtn = m_attrlist.m_lstGameObj[2];
        m_OrangeBtn = m_attrlist.m_lstGameObj[3];
        m_PurpleBtn = m_attrlist.m_lstGameObj[4];
        m_QualityCancleBtn = m_attrlist.m_lstGameObj[5];
        m_QualityArrow = m_attrlist.m_lstGameObj[6];
        //阶段选择菜单
        m_JiePanel = m_attrlist.m_lstGameObj[7];
        m_JieBtn = m_attrlist.m_lstGameObj[8];
        m_TwoAndDownJieBtn = m_attrlist.m_lstGameObj[9];
        m_OneJieBtn = m_attrlist.m_lstGameObj[10];
        m_AnyBtn = m_attrlist.m_lstGameObj[11];
        m_JieCancelBtn = m_attrlist.m_lstGameObj[12];
        m_JieArrow = m_attrlist.m_lstGameObj[13];
        //内容ScrollView
        m_ItemScrollView = m_attrlist.m_lstGameObj[15].GetComponent<UIScrollView>();
        m_ItemGrid = m_attrlist.m_lstGameObj[16].GetComponent<UIGrid>();

        m_Explabel = m_attrlist.m_lstGameObj[17].GetComponent<UILabel>();
        m_Vip = m_attrlist.m_lstGameObj[18];

        m_QualityArrowOpened = m_attrlist.m_lstGameObj[19];
        // Both opened-state arrows start hidden so the menus show as closed until first toggled.
        m_QualityArrowOpened.SetActive(false);
        m_JieArrowOpened = m_attrlist.m_lstGameObj[20];
        m_JieArrowOpened.SetActive(false);

        m_ItemObj = m_attrlist.m_lstGameObj[21];

        WrapSVContentObj = m_attrlist.m_lstGameObj[22];

        m_TunShiEffect = m_attrlist.m_lstGameObj[25];
        m_TunShiEffectRoot = m_attrlist.m_lstGameObj[26];
        //星级菜单
        m_StarBtn = m_attrlist.m_lstGameObj[27];
        m_StarPanel = m_attrlist.m_lstGameObj[28];
        m_StarArrow = m_attrlist.m_lstGameObj[29];
        m_StarArrowOpened = m_attrlist.m_lstGameObj[30];
        m_TwoStarBtn = m_attrlist.m_lstGameObj[31];
        m_OneStarBtn = m_attrlist.m_lstGameObj[32];
        m_ZeroStarBtn = m_attrlist.m_lstGameObj[33];
        m_ClearStarBtn = m_attrlist.m_lstGameObj[34];

        // Adds the common title if it is missing and sets it up with the currencies listed here.
        // The -1 cast passes a value outside the named currencies.
        m_title = CheckAndAddComp<UICommonTitle>(m_attrlist.m_lstGameObj[24], true);
        m_title.Init(237, true, false, Shark.MONEYTYPE.MONEYTYPE_SILVERCOIN, Shark.MONEYTYPE.MONEYTYPE_BINDCOUPONS, Shark.MONEYTYPE.MONEYTYPE_GOLD, (Shark.MONEYTYPE)(-1));

        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        m_closeBtn = m_attrlist.m_lstUIButton[1];
        m_okBtn = m_attrlist.m_lstUIButton[2];

        m_StarBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(StarSelectBtnOnClick, m_StarBtn));
        m_TwoStarBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(StarSelectBtnOnClick, m_TwoStarBtn));
        m_OneStarBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(StarSelectBtnOnClick, m_OneStarBtn));
        m_ZeroStarBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(StarSelectBtnOnClick, m_ZeroStarBtn));
        m_ClearStarBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(StarSelectBtnOnClick, m_ClearStarBtn));

        m_QualityBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(QualitySelectBtnOnClick, m_QualityBtn));
        m_RedBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(QualitySelectBtnOnClick, m_RedBtn));
        m_OrangeBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(QualitySelectBtnOnClick, m_OrangeBtn));
        m_PurpleBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(QualitySelectBtnOnClick, m_PurpleBtn));
        m_QualityCancleBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(QualitySelectBtnOnClick, m_QualityCancleBtn));

        m_JieBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(JieSelectBtnOnClick, m_JieBtn));
        m_TwoAndDownJieBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(JieSelectBtnOnClick, m_TwoAndDownJieBtn));
        m_OneJieBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(JieSelectBtnOnClick, m_OneJieBtn));
        m_AnyBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(JieSelectBtnOnClick, m_AnyBtn));
        m_JieCancelBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(JieSelectBtnOnClick, m_JieCancelBtn));

        // Buttons 3 to 15 are JieLvl options. Each passes its own GameObject, whose name must
        // parse to an EJieSelectType value.
        for (int i = 3; i < 16; i++)
        {
            m_attrlist.m_lstUIButton[i].onClick.Add(new EventDelegate(JieSelectBtnOnClick, m_attrlist.m_lstUIButton[i].gameObject));
        }

        // These three extra buttons pass the menu buttons themselves, so clicking them toggles the
        // quality, JieLvl and star menus just like the main buttons.
        m_attrlist.m_lstUIButton[16].onClick.Add(new EventDelegate(QualitySelectBtnOnClick, m_QualityBtn));
        m_attrlist.m_lstUIButton[17].onClick.Add(new EventDelegate(JieSelectBtnOnClick, m_JieBtn));
        m_attrlist.m_lstUIButton[18].onClick.Add(new EventDelegate(StarSelectBtnOnClick, m_StarBtn));

        m_okBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(TunShiBtnOnClick));
        // Buttons 19 and 20 are also JieLvl options routed by their object names.
        m_attrlist.m_lstUIButton[19].onClick.Add(new EventDelegate(JieSelectBtnOnClick, m_attrlist.m_lstUIButton[19].gameObject));
        m_attrlist.m_lstUIButton[20].onClick.Add(new EventDelegate(JieSelectBtnOnClick, m_attrlist.m_lstUIButton[20].gameObject));
    }

    /// <summary>
    /// 选择Item
    /// </summary>
    private void SelectItem(UIItemCtrl vItemCtrl)
    {
        // Toggles one slot in or out of m_CacheSelectList, then recomputes the total. Removal
        // matches by ItemGuid and stops at the first hit. If no entry matches, the slot stays
        // marked as selected.
        Games.Item.CItem cItem = vItemCtrl.Item;
        if (vItemCtrl.IsSelect)
        {
            for (int i = 0; i < m_CacheSelectList.Count; i++)
            {
                if (cItem.ItemGuid == m_CacheSelectList[i].ItemGuid)
                {
                    m_CacheSelectList.RemoveAt(i);
                    vItemCtrl.SetSelect(false);
                    break;
                }
            }
        }
        else
        {
            // An unselected slot is marked and its item appended without a duplicate check. This
            // relies on the IsSelect flag mirroring list membership.
            vItemCtrl.SetSelect(true);
            m_CacheSelectList.Add(cItem);
        }
        SetExp();
    }
    /// <summary>
    /// The star button toggles its menu. A star option stores the choice both in the field and in
    /// PlayerPreferenceData, and replaces a cancelled quality or JieLvl with Purple or Any so the
    /// combined filter is valid again. It then re-filters and closes every open menu.
    /// </summary>
    public void StarSelectBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        if (vObj == m_StarBtn)
        {
            m_StarPanel.SetActive(!m_StarPanel.activeSelf);
            m_StarArrow.SetActive(!m_StarArrow.activeSelf);
            m_StarArrowOpened.SetActive(!m_StarArrowOpened.activeSelf);
        }
        else if (vObj == m_TwoStarBtn)
        {
            m_StarSort = (int)EStarSelectType.Type_TwoStar;
            PlayerPreferenceData.EquipTunShiStar = (int)EStarSelectType.Type_TwoStar;
            // Only the in-memory field is restored here. PlayerPreferenceData keeps whatever
            // JieLvl it had before.
            if (m_JieSort == (int)EJieSelectType.Type_Cancel)
            {
                m_JieSort = (int)EJieSelectType.Type_Any;
            }
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (vObj == m_OneStarBtn)
        {
            m_StarSort = (int)EStarSelectType.Type_OneStar;
            PlayerPreferenceData.EquipTunShiStar = (int)EStarSelectType.Type_OneStar;
            if (m_JieSort == (int)EJieSelectType.Type_Cancel)
            {
                m_JieSort = (int)EJieSelectType.Type_Any;
            }
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (vObj == m_ZeroStarBtn)
        {
            m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            PlayerPreferenceData.EquipTunShiStar = (int)EStarSelectType.Type_ZeroStar;
            if (m_JieSort == (int)EJieSelectType.Type_Cancel)
            {
                m_JieSort = (int)EJieSelectType.Type_Any;
            }
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (vObj == m_ClearStarBtn)
        {
            // ClearStar is not saved to PlayerPreferenceData. DoSelectBySort then turns all three
            // filters to their cancel values.
            m_StarSort = (int)EStarSelectType.Type_ClearStar;
            DoSelectBySort();
            CloseSelectPanel();
        }
    }
    /// <summary>
    /// Mirrors StarSelectBtnOnClick for quality. An option is saved and repairs a cancelled JieLvl
    /// or star filter to Any or ZeroStar before re-filtering. Cancel is applied without saving.
    /// </summary>
    public void QualitySelectBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        if (vObj == m_QualityBtn)
        {
            m_QualityPanel.SetActive(!m_QualityPanel.activeSelf);
            m_QualityArrow.SetActive(!m_QualityArrow.activeSelf);
            m_QualityArrowOpened.SetActive(!m_QualityArrowOpened.activeSelf);
        }
        else if (vObj == m_RedBtn)
        {
            m_QualitySort = (int)EQualitySelectType.Type_Red;
            PlayerPreferenceData.EquipTunShiQuality = (int)EQualitySelectType.Type_Red;
            if (m_JieSort == (int)EJieSelectType.Type_Cancel)
            {
                m_JieSort = (int)EJieSelectType.Type_Any;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (vObj == m_OrangeBtn)
        {
            m_QualitySort = (int)EQualitySelectType.Type_Orange;
            PlayerPreferenceData.EquipTunShiQuality = (int)EQualitySelectType.Type_Orange;
            if (m_JieSort == (int)EJieSelectType.Type_Cancel)
            {
                m_JieSort = (int)EJieSelectType.Type_Any;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (vObj == m_PurpleBtn)
        {
            m_QualitySort = (int)EQualitySelectType.Type_Purple;
            PlayerPreferenceData.EquipTunShiQuality = (int)EQualitySelectType.Type_Purple;
            if (m_JieSort == (int)EJieSelectType.Type_Cancel)
            {
                m_JieSort = (int)EJieSelectType.Type_Any;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (vObj == m_QualityCancleBtn)
        {
            m_QualitySort = (int)EQualitySelectType.Type_Cancel;
            DoSelectBySort();
            CloseSelectPanel();
        }
    }
    /// <summary>
    /// Mirrors the other menu handlers, but identifies a JieLvl option by parsing the clicked
    /// object's name instead of comparing references. Each branch saves the level, repairs a
    /// cancelled quality or star filter, re-filters and closes the menus.
    /// </summary>
    public void JieSelectBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        int tmpJie = 0;
        // If the name does not parse, TryParse leaves tmpJie at 0, which matches Type_Any. An
        // object with a non-numeric name other than m_JieBtn therefore behaves as the Any option.
        int.TryParse(vObj.name, out tmpJie);

        // The menu button is checked before the parsed value, so its own name never selects a
        // level.
        if (vObj == m_JieBtn)
        {
            m_JiePanel.SetActive(!m_JiePanel.activeSelf);
            m_JieArrow.SetActive(!m_JieArrow.activeSelf);
            m_JieArrowOpened.SetActive(!m_JieArrowOpened.activeSelf);
        }
        else if (tmpJie == (int)EJieSelectType.Type_Any)
        {
            // Any sets no level cap. DoSelectBySort then accepts every JieLvl.
            m_JieSort = (int)EJieSelectType.Type_Any;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_Any;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_1)
        {
            m_JieSort = (int)EJieSelectType.Type_1;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_1;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_2)
        {
            m_JieSort = (int)EJieSelectType.Type_2;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_2;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_3)
        {
            m_JieSort = (int)EJieSelectType.Type_3;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_3;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_4)
        {
            m_JieSort = (int)EJieSelectType.Type_4;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_4;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_5)
        {
            m_JieSort = (int)EJieSelectType.Type_5;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_5;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_6)
        {
            m_JieSort = (int)EJieSelectType.Type_6;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_6;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_7)
        {
            m_JieSort = (int)EJieSelectType.Type_7;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_7;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_8)
        {
            m_JieSort = (int)EJieSelectType.Type_8;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_8;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_9)
        {
            m_JieSort = (int)EJieSelectType.Type_9;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_9;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_10)
        {
            m_JieSort = (int)EJieSelectType.Type_10;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_10;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_11)
        {
            m_JieSort = (int)EJieSelectType.Type_11;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_11;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_12)
        {
            m_JieSort = (int)EJieSelectType.Type_12;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_12;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_13)
        {
            m_JieSort = (int)EJieSelectType.Type_13;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_13;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_14)
        {
            m_JieSort = (int)EJieSelectType.Type_14;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_14;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_15)
        {
            m_JieSort = (int)EJieSelectType.Type_15;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_15;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_16)
        {
            m_JieSort = (int)EJieSelectType.Type_16;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_16;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_17)
        {
            m_JieSort = (int)EJieSelectType.Type_17;
            PlayerPreferenceData.EquipTunShiJie = (int)EJieSelectType.Type_17;
            if (m_QualitySort == (int)EQualitySelectType.Type_Cancel)
            {
                m_QualitySort = (int)EQualitySelectType.Type_Purple;
            }
            if (m_StarSort == (int)EStarSelectType.Type_ClearStar)
            {
                m_StarSort = (int)EStarSelectType.Type_ZeroStar;
            }
            DoSelectBySort();
            CloseSelectPanel();
        }
        else if (tmpJie == (int)EJieSelectType.Type_Cancel)
        {
            // Like the other cancel options, this is not saved. DoSelectBySort widens it into a
            // cancel of all three filters.
            m_JieSort = (int)EJieSelectType.Type_Cancel;
            DoSelectBySort();
            CloseSelectPanel();
        }
    }

    /// <summary>
    /// 获取装备吞噬列表
    /// </summary>
    private List<Games.Item.CItem> GetTunShiList()
    {
        //获取背包中的道具装备
        List<Games.Item.CItem> bagItemList = GameManager.gameManager.PlayerDataPool.BackPack.GetList();

        // Builds the candidate list in two groups. Items with ClassID 12 come first, sorted by
        // quality. Equipment that passes the rules below comes next, ordered by
        // TunShiEquipCompare. Items without a common-item row are skipped.
        List<Games.Item.CItem> daojuList = new List<Games.Item.CItem>();
        List<Games.Item.CItem> equipmentList = new List<Games.Item.CItem>();

        //过滤
        for (int i = 0; i < bagItemList.Count; i++)
        {
            Games.Item.CItem vItem = bagItemList[i];
            if (vItem.GetCommonItemTab == null)
            {

            }
            else
            {
                // This is not an else branch, so an item that is both ClassID 12 and equipment is
                // checked by both tests.
                if (vItem.GetCommonItemTab.ClassID == 12)
                {
                    daojuList.Add(vItem);
                }
                // Equipment qualifies only when it is not IsShenZhuang, has quality 3 to 5
                // inclusive, has a MenPaiRequire other than -1 and an RMBAttribute of -1.
                if (vItem.IsEquipMent())
                {
                    if (!vItem.GetEquipAttrTab.IsShenZhuang && vItem.GetQuality() >= 3 && vItem.GetCommonItemTab.MenPaiRequire != -1
                        && vItem.GetEquipAttrTab.RMBAttribute == -1 && vItem.GetQuality() <= 5)
                    {
                        equipmentList.Add(vItem);
                    }
                }
            }
        }
        //排序
        daojuList.Sort(delegate (Games.Item.CItem x, Games.Item.CItem y)
        {
            return TunShiItemCompare(x, y);
        });
        equipmentList.Sort(delegate (Games.Item.CItem x, Games.Item.CItem y)
        {
            return TunShiEquipCompare(x, y);
        });
        // The concatenation order sets the slot order. For example, two ClassID 12 items and five
        // equipment pieces fill indices 0–1 and 2–6.
        List<Games.Item.CItem> values = new List<Games.Item.CItem>();
        values.AddRange(daojuList);
        values.AddRange(equipmentList);

        return values;
    }

    /// <summary>
    /// Returns true when the item is in the player's job group and beats the combat value of any
    /// equipped piece with the same Component. For example, a candidate rated 900 against an
    /// equipped 850 in that Component returns true, and DoSelectBySort then leaves it out.
    /// </summary>
    private bool IsBetterThanEquiped(Games.Item.CItem vItem)
    {
        bool bBetter = false;
        Shark.Tab_EquipAttr tab = vItem.GetEquipAttrTab;
        // An item without an equip-attribute row never counts as better. The next check compares
        // job groups by integer division by 10: ChangeJobId 31 and MenPaiRequire 35 both give 3
        // and continue, while 31 against 41 returns false.
        if (tab == null)
            return false;
        //block Unequal job bag equip
        if (GameManager.gameManager.PlayerDataPool.ChangeJobId / 10 != vItem.GetCommonItemTab.MenPaiRequire / 10)
            return false;

        List<Games.Item.CItem> equipList = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        for (int i = 0; i < equipList.Count; i++)
        {
            Shark.Tab_EquipAttr equipedTab = equipList[i].GetEquipAttrTab;
            if (equipedTab != null)
            {
                // Only equipped pieces in the same Component are compared, and the first weaker
                // one found ends the search.
                if (equipedTab.Component == tab.Component)
                {
                    if (equipList[i].GetCombatValue() < vItem.GetCombatValue())
                    {
                        bBetter = true;
                        break;
                    }
                }
            }
        }


        return bBetter;
    }
    /// <summary>
    /// Ascending by quality, computed as a difference. Equal qualities give 0, so List.Sort may
    /// leave them in any order.
    /// </summary>
    public int TunShiItemCompare(Games.Item.CItem x, Games.Item.CItem y)
    {
        return (x.GetQuality() - y.GetQuality());
    }
    /// <summary>
    /// Ascending by quality, then Component, then JieLvl, then StartCount, each as a difference.
    /// For example, two quality-4 pieces in one Component with JieLvl 3 and 5 give -2, putting the
    /// level-3 piece first.
    /// </summary>
    public int TunShiEquipCompare(Games.Item.CItem x, Games.Item.CItem y)
    {
        if (x.GetQuality() == y.GetQuality())
        {
            if (x.GetEquipAttrTab.Component == y.GetEquipAttrTab.Component)
            {
                if (x.GetEquipAttrTab.JieLvl == y.GetEquipAttrTab.JieLvl)
                {
                    return x.StartCount - y.StartCount;
                }
                else
                {
                    return (x.GetEquipAttrTab.JieLvl - y.GetEquipAttrTab.JieLvl);
                }
            }
            else
            {
                return (x.GetEquipAttrTab.Component - y.GetEquipAttrTab.Component);
            }
        }
        else
        {
            return (x.GetQuality() - y.GetQuality());
        }
    }
    /// <summary>
    /// Rebuilds m_CacheSelectList from the current filters, updates the menu labels, re-marks the
    /// visible slots and recomputes the total. It must run after InitLoopItemList, because it scans
    /// m_ShowList and ResetSelect walks the created slots.
    /// </summary>
    private void DoSelectBySort()
    {
        m_CacheSelectList.Clear();
        // A cancel in any single menu becomes a cancel of all three. The list stays empty, so
        // ResetSelect clears every mark and the total becomes 0.
        if (m_QualitySort == (int)EQualitySelectType.Type_Cancel || m_JieSort == (int)EJieSelectType.Type_Cancel || m_StarSort == (int)EStarSelectType.Type_ClearStar)
        {
            m_QualitySort = (int)EQualitySelectType.Type_Cancel;
            m_JieSort = (int)EJieSelectType.Type_Cancel;
            m_StarSort = (int)EStarSelectType.Type_ClearStar;
            SetSelectBtnName(m_QualitySort, m_JieSort, m_StarSort);

            ResetSelect();
        }
        else
        {
            SetSelectBtnName(m_QualitySort, m_JieSort, m_StarSort);
            //遍历找到符合筛选条件的
            for (int i = 0; i < m_ShowList.Length; i++)
            {
                // Null entries and items without a common-item row are passed over.
                Games.Item.CItem vItem = m_ShowList[i];
                if (vItem == null)
                {

                }
                else
                {
                    if (vItem.GetCommonItemTab == null)
                    {

                    }
                    else
                    {
                        // ClassID 12 items are always selected here, whatever the three filters
                        // say.
                        if (vItem.GetCommonItemTab.ClassID == 12)
                        {
                            m_CacheSelectList.Add(vItem);
                        }
                        if (vItem.IsEquipMent())
                        {
                            bool bIsInQualityRang = false;
                            bool bIsInJieRange = false;
                            bool bIsInStarRange = false;
                            bool bIsNotBetterThanEquiped = false;
                            // Quality is known to be one of Red, Orange or Purple here, since
                            // Cancel took the other branch. With Orange, a quality-4 piece passes
                            // (4 <= 4) and a quality-5 piece fails.
                            switch (m_QualitySort)
                            {
                                case (int)EQualitySelectType.Type_Red: bIsInQualityRang = vItem.GetQuality() <= 5; break;
                                case (int)EQualitySelectType.Type_Orange: bIsInQualityRang = vItem.GetQuality() <= 4; break;
                                case (int)EQualitySelectType.Type_Purple: bIsInQualityRang = vItem.GetQuality() <= 3; break;
                            }
                            // Type_N keeps pieces with JieLvl up to N. For example, Type_3 accepts
                            // levels 1–3 and rejects 4. Any accepts all. A value with no case
                            // leaves the flag false, so no equipment passes.
                            switch (m_JieSort)
                            {
                                case (int)EJieSelectType.Type_17: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 17; break;
                                case (int)EJieSelectType.Type_16: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 16; break;
                                case (int)EJieSelectType.Type_15: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 15; break;
                                case (int)EJieSelectType.Type_14: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 14; break;
                                case (int)EJieSelectType.Type_13: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 13; break;
                                case (int)EJieSelectType.Type_12: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 12; break;
                                case (int)EJieSelectType.Type_11: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 11; break;
                                case (int)EJieSelectType.Type_10: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 10; break;
                                case (int)EJieSelectType.Type_9: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 9; break;
                                case (int)EJieSelectType.Type_8: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 8; break;
                                case (int)EJieSelectType.Type_7: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 7; break;
                                case (int)EJieSelectType.Type_6: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 6; break;
                                case (int)EJieSelectType.Type_5: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 5; break;
                                case (int)EJieSelectType.Type_4: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 4; break;
                                case (int)EJieSelectType.Type_3: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 3; break;
                                case (int)EJieSelectType.Type_2: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 2; break;
                                case (int)EJieSelectType.Type_1: bIsInJieRange = vItem.GetEquipAttrTab.JieLvl <= 1; break;
                                case (int)EJieSelectType.Type_Any: bIsInJieRange = true; break;

                            }
                            // TwoStar and OneStar are upper caps, while ZeroStar requires exactly
                            // 0 stars.
                            switch (m_StarSort)
                            {
                                
                                case (int)EStarSelectType.Type_TwoStar: bIsInStarRange = vItem.StartCount <= 2;  break;
                                case (int)EStarSelectType.Type_OneStar: bIsInStarRange = vItem.StartCount <= 1; break;
                                case (int)EStarSelectType.Type_ZeroStar: bIsInStarRange = vItem.StartCount == 0; break;
                            }
                            // A piece that would beat what is equipped in its Component is never
                            // auto-selected, even when all three filters pass.
                            bIsNotBetterThanEquiped = !IsBetterThanEquiped(vItem);

                            if (bIsInQualityRang && bIsInJieRange && bIsInStarRange && bIsNotBetterThanEquiped)
                            {
                                m_CacheSelectList.Add(vItem);
                            }
                        }
                    }
                }
            }
            // The non-cancel path ends the same way as the cancel path, syncing slot marks and the
            // total with the new list.
            ResetSelect();
        }
    }
    //刷新选择状态
    void ResetSelect()
    {
        // Walks the slot objects by child index and reads m_CacheItemList at the same index, which
        // holds because CreateItemObj adds one entry per child. Each slot is marked by whether its
        // current item is in the list.
        for (int i = 0; i < WrapSVContent.transform.childCount; i++)
        {
            if (m_CacheSelectList.Contains(m_CacheItemList[i].Item))
            {
                m_CacheItemList[i].SetSelect(true);
            }
            else
                m_CacheItemList[i].SetSelect(false);
        }

        SetExp();
    }
    /// <summary>
    /// The total is the sum of UseParam × ItemCount over the selection, raised by half at VIP 4 or
    /// more. The label and the update event both receive it. An empty selection shows "0" and sends
    /// 0.
    /// </summary>
    private void SetExp()
    {
        long nExp = 0;
        if (m_CacheSelectList.Count > 0)
        {
            for (int i = 0; i < m_CacheSelectList.Count; i++)
            {
                // The product is taken per item. For example, UseParam 20 with a stack of 3 adds
                // 60.
                nExp += m_CacheSelectList[i].GetCommonItemTab.UseParam * m_CacheSelectList[i].ItemCount;
            }
            if (GameManager.gameManager.PlayerDataPool.VipLvl >= 4)
            {
                // Integer division rounds the bonus down. For example, 15 becomes 15 + 7 = 22.
                nExp += nExp / 2;
            }
            m_Explabel.text = nExp.ToString();
        }
        else
        {
            m_Explabel.text = "0";
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulAddExpIcon, nExp);
    }
    /// <summary>
    /// Writes the current choice into the "Label" child of each menu button using client dictionary
    /// keys. Each button's prefab must have a child named "Label".
    /// </summary>
    private void SetSelectBtnName(int nQualitySort, int nJieSort, int nStarSort)
    {
        UILabel QualityLabel = m_QualityBtn.transform.Find("Label").GetComponent<UILabel>();
        UILabel JieLabel = m_JieBtn.transform.Find("Label").GetComponent<UILabel>();
        UILabel StarLabel = m_StarBtn.transform.Find("Label").GetComponent<UILabel>();//填入缺省按钮文字名

        switch (nQualitySort)
        {
            case (int)EQualitySelectType.Type_Red: QualityLabel.text = StrDictionary.GetClientDictionaryString("#{1662383}"); break;
            case (int)EQualitySelectType.Type_Orange: QualityLabel.text = StrDictionary.GetClientDictionaryString("#{1662384}"); break;
            case (int)EQualitySelectType.Type_Purple: QualityLabel.text = StrDictionary.GetClientDictionaryString("#{1662385}"); break;
            case (int)EQualitySelectType.Type_Cancel: QualityLabel.text = StrDictionary.GetClientDictionaryString("#{1662386}"); break;
        }
        // Only Type_1 to Type_15, Any and Cancel have a case here. For Type_16 and Type_17 the
        // label keeps its previous text.
        switch (nJieSort)
        {
            case (int)EJieSelectType.Type_15: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662387}"); break;
            case (int)EJieSelectType.Type_14: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662388}"); break;
            case (int)EJieSelectType.Type_13: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662389}"); break;
            case (int)EJieSelectType.Type_12: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662390}"); break;
            case (int)EJieSelectType.Type_11: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662391}"); break;
            case (int)EJieSelectType.Type_10: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662392}"); break;
            case (int)EJieSelectType.Type_9: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662393}"); break;
            case (int)EJieSelectType.Type_8: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662394}"); break;
            case (int)EJieSelectType.Type_7: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662395}"); break;
            case (int)EJieSelectType.Type_6: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662396}"); break;
            case (int)EJieSelectType.Type_5: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662397}"); break;
            case (int)EJieSelectType.Type_4: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662398}"); break;
            case (int)EJieSelectType.Type_3: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662399}"); break;
            case (int)EJieSelectType.Type_2: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662400}"); break;
            case (int)EJieSelectType.Type_1: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662091}"); break;
            case (int)EJieSelectType.Type_Any: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662090}"); break;
            case (int)EJieSelectType.Type_Cancel: JieLabel.text = StrDictionary.GetClientDictionaryString("#{1662386}"); break;
        }
        switch (nStarSort)
        {
            case (int)EStarSelectType.Type_TwoStar: StarLabel.text = StrDictionary.GetClientDictionaryString("#{1669501}");break;
            case (int)EStarSelectType.Type_OneStar: StarLabel.text = StrDictionary.GetClientDictionaryString("#{1669502}"); break;
            case (int)EStarSelectType.Type_ZeroStar: StarLabel.text = StrDictionary.GetClientDictionaryString("#{1669503}"); break;
            case (int)EStarSelectType.Type_ClearStar: StarLabel.text = StrDictionary.GetClientDictionaryString("#{1669504}"); break;
        }


    }
    /// <summary>
    /// Closes any open menu and puts its arrows back to the closed state. Every option handler
    /// calls it after re-filtering.
    /// </summary>
    public void CloseSelectPanel()
    {
        if (m_QualityPanel.activeSelf)
        {
            m_QualityPanel.SetActive(false);
            m_QualityArrow.SetActive(true);
            m_QualityArrowOpened.SetActive(false);
        }
        if (m_JiePanel.activeSelf)
        {
            m_JiePanel.SetActive(false);
            m_JieArrow.SetActive(true);
            m_JieArrowOpened.SetActive(false);
        }
        if (m_StarPanel.activeSelf)
        {
            m_StarPanel.SetActive(false);
            m_StarArrow.SetActive(true);
            m_StarArrowOpened.SetActive(false);
        }
    }
    //requst to tunshi
    public void TunShiBtnOnClick()
    {
        // With nothing selected, this only shows a tip. Otherwise it scans the selection for
        // equipment with 2 or more stars or a positive RMBAttribute. If any is found, a confirm
        // box opens whose OK action is SendTunShi. If none is found, it sends right away.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_CacheSelectList.Count > 0)
        {
            bool vbCushenmind = false;
            for(int iIndex =0;iIndex < m_CacheSelectList.Count; iIndex++)
            {
                Games.Item.CItem pItem = m_CacheSelectList[iIndex];
                if (pItem.IsEquipMent())
                {
                    if (pItem.StartCount >= 2 || pItem.GetEquipAttrTab.RMBAttribute > 0)
                    {
                        vbCushenmind = true;
                        break;
                    }
                }
            }
            if (vbCushenmind)
            {
                string str = StrDictionary.GetClientDictionaryString("#{1662401}");
                string title = StrDictionary.GetClientDictionaryString("#{11814}");
                // Cancel is passed as null, so closing the box without confirming just leaves the
                // selection as it is.
                MessageBoxLogic.OpenOKCancelBox(title, str, SendTunShi, null);
            }
            else
            {
                SendTunShi();
            }
        }
        else
            MessageTipManager.ShowTips("#{1662402}");

    }
    /// <summary>
    /// Plays an effect on each selected slot that is inside the scroll view's vertical bounds, then
    /// runs the panel's TweenAlpha in reverse. The request itself is sent only from that tween's
    /// finish callback, so the panel's GameObject needs a TweenAlpha for anything to be sent.
    /// </summary>
    private void SendTunShi()
    {
        if (bClick)
            return;

        bClick = true;
        // This walks the slot controllers and their IsSelect flags, not m_CacheSelectList, so only
        // selected items that currently own a slot get an effect.
        for (int i = 0; i < m_CacheItemList.Count; i++)
        {
            if (m_CacheItemList[i].IsSelect)
            {
                if (IsVisible(m_CacheItemList[i]))
                {
                    GameObject newObj = Instantiate(m_TunShiEffect, m_TunShiEffectRoot.transform) as GameObject;
                    newObj.transform.localPosition = m_CacheItemList[i].transform.localPosition;
                }
            }
        }

        //吞噬的时候播动画
        TweenAlpha tweenAlpha = gameObject.GetComponent<TweenAlpha>();
        if (tweenAlpha != null)
        {
            // From 1 to 0.99 barely changes alpha. The tween mainly acts as a 0.6-second delay
            // before the callback.
            tweenAlpha.duration = 0.6f;
            tweenAlpha.from = 1.0f;
            tweenAlpha.to = 0.99f;
            tweenAlpha.SetOnFinished(ClosePanelOnSend);
            tweenAlpha.PlayReverse();
        }
    }

    /// <summary>
    /// Collects the GUIDs of every selected item, including ones scrolled out of any slot, sends
    /// them in one message, and closes this UI.
    /// </summary>
    private void ClosePanelOnSend()
    {
        Shark.CG_EquipTunShi_Ask cmd = new Shark.CG_EquipTunShi_Ask();
        List<long> lstGuids = new List<long>();
        for (int i = 0; i < m_CacheSelectList.Count; i++)
        {
            Games.Item.CItem item = m_CacheSelectList[i];
            lstGuids.Add(item.ItemGuid);
        }
        cmd.ItemGuid.AddRange(lstGuids);
        Shark.NetworkSystem.Instance.SendMessage(cmd);
        UIManager.CloseUI(UIInfo.TipEquipTunShi);
    }
    /// <summary>
    /// Checks only the vertical axis. The item's position and the panel's world corners are moved
    /// into the scroll view's local space. NGUI lists corners from bottom-left, so corners[0].y is
    /// the bottom and corners[1].y is the top.
    /// </summary>
    private bool IsVisible(UIItemCtrl vCutItem)
    {
        bool bVisible = false;
        if (vCutItem != null && m_ItemScrollView != null && m_ItemScrollView.panel != null)
        {
            Vector3[] corners = this.m_ItemScrollView.panel.worldCorners;
            for (int j = 0; j < 4; j++)
            {
                corners[j] = this.m_ItemScrollView.transform.InverseTransformPoint(corners[j]);
            }

            Vector3 pos = this.m_ItemScrollView.transform.InverseTransformPoint(vCutItem.transform.position);
            // The item is visible when it lies at or below the top edge and, if it has a UIWidget,
            // also at or above the bottom edge. Without a UIWidget, only the top check applies.
            if (pos.y <= corners[1].y)
            {
                UIWidget vUIWidget = vCutItem.gameObject.GetComponent<UIWidget>();
                if (vUIWidget == null || pos.y >= corners[0].y)
                {
                    bVisible = true;
                }
            }
        }

        return bVisible;
    }

    #region 无限循环Item列表

    /// <summary>
    /// 初始化装备吞噬列表
    /// </summary>
    private void InitLoopItemList()
    {
        // The count comes from one GetTunShiList call, and CalShowArrayList fills the array from a
        // second call. Both calls return the same items as long as the backpack does not change in
        // between.
        TotleCount = GetTunShiList().Count;
        m_ShowList = new Games.Item.CItem[TotleCount];

        WrapSVContent = CheckAndAddComp<ItemWrapScrollViewContent>(WrapSVContentObj, true);
        // The same handler serves both recycle callbacks. The wrap content is created before
        // CreateItemObj, because slots are parented under its transform.
        WrapSVContent.Init(ItemSize, TotleCount, InitCount, OnGoToBack, OnGoToBack);
        CalShowItemCount();
        CalShowArrayList();
        // InitCount slots are created even when there are fewer items. The extra slots get a null
        // item and no click handler.
        CreateItemObj(InitCount);
    }
    /// <summary>
    /// 往内存中加载预制
    /// </summary>
    private void CreateItemObj(int nCount)
    {
        // Each slot is named by its creation index, reset to a unit local transform and given a
        // UIItemCtrl. Slots 0 to m_ShowList.Length-1 get their item and a click that calls
        // SelectItem.
        for (int i = 0; i < nCount; i++)
        {
            GameObject itemObj = Instantiate<GameObject>(m_ItemObj, WrapSVContent.transform);
            itemObj.name = i.ToString();
            itemObj.transform.localPosition = Vector3.one;
            itemObj.transform.localRotation = Quaternion.identity;
            itemObj.transform.localScale = Vector3.one;
            itemObj.SetActive(true);
            //item是否存在
            UIItemCtrl ItemCtrl = CheckAndAddComp<UIItemCtrl>(itemObj, true);
            m_CacheItemList.Add(ItemCtrl);
            if (i < m_ShowList.Length)
            {
                Games.Item.CItem item = m_ShowList[i];
                ItemCtrl.ChangeItem(item, m_ItemCtrlBitNum);
                // ItemCtrl is declared inside the loop body, so each lambda captures its own
                // slot's controller.
                ItemCtrl.SetButtonClick(new EventDelegate(() => SelectItem(ItemCtrl)));
            }
            else
                ItemCtrl.ChangeItem(null, m_ItemCtrlBitNum);
        }
        //重排
        WrapSVContent.CalChild(WrapSVContent.transform);
    }
    /// <summary>
    /// item动态更新
    /// </summary>
    private void OnGoToBack(int nRealIndex, GameObject go)
    {
        // Indices outside 0 to TotleCount-1 are ignored, and the recycled object keeps its old
        // content.
        if (nRealIndex < 0 || nRealIndex >= TotleCount)
        {

        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            // If the recycled object has no UIItemCtrl, it is left without an item.
            UIItemCtrl ItemCtrl = ComponentFactory.Inst.GetComponent<UIItemCtrl>(go);
            if (ItemCtrl == null)
            {
                return;
            }
            Games.Item.CItem item = m_ShowList[nRealIndex];
            ItemCtrl.ChangeItem(item, m_ItemCtrlBitNum);
            // The slot is marked selected only when its new item is in m_CacheSelectList. An
            // unselected item does not clear a mark left on the slot.
            if (m_CacheSelectList.Contains(item))
            {
                ItemCtrl.SetSelect(true);
            }

        }
    }
    /// <summary>
    /// 显示总条目
    /// </summary>
    private void CalShowItemCount()
    {
        // The count is padded to past the next multiple of 5, then capped by the array length. For
        // example, 23 items: 23 % 5 = 3, so 23 + 7 = 30, and min(23, 30) = 23. Because the padding
        // is at least 6, the result equals m_ShowList.Length.
        int ShowCount = TotleCount;
        int mod5 = ShowCount % 5;
        ShowCount += (10 - mod5);
        ShowCount = Mathf.Min(m_ShowList.Length, ShowCount);
        WrapSVContent.SetTotalSize(ShowCount);
    }
    /// <summary>
    /// 显示数据
    /// </summary>
    private void CalShowArrayList()
    {
        List<Games.Item.CItem> tongbinglist = GetTunShiList();

        // Copies the list into the array in order. Index j always equals i, and the array length
        // must be at least the list's count.
        for (int i = 0, j = 0; i < tongbinglist.Count; i++)
        {
            m_ShowList[j] = tongbinglist[i];
            j++;
        }
    }
    #endregion
}
