/*
 * Drives the title (halo) screen. A left-hand list has an overview entry followed by one
 * expandable button per title class, and a right-hand area shows the overview, the detail of one
 * title, or a lazily loaded change-title sub-panel. Awake wires the scene objects from the
 * attribute list, builds the left list, and then registers for events. Clicking a class button
 * collapses the previous class, then a coroutine rebuilds the sub-list from owned and displayable
 * titles and pushes the later class buttons down. Clicking a sub item previews that title above
 * the hero, marks it read, refreshes the red points and decides whether the activate or refine
 * button is shown. Shared state between these steps lives in the current main and sub selections
 * and in HonorData's read-flag dictionary.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using Shark;

/// <summary>
/// 玩家名称和光环界面
/// </summary>
public class TitlePanel :ComponentBase {

    /// <summary>
    /// The three right-hand states that SetActivePanel switches between: the overview, the detail
    /// of one title, and the change-title pop-up.
    /// </summary>
    public enum ePanelType
    {
        TOTAL = 0,
        SUB_TITLE = 1,
        CHANGE_TITLE = 2,
    }

    public GameObject m_mainRightPanel;        //主界面右边的面板
    public GameObject m_subRightPanel;     //子界面右边的面板
    public UIScrollView m_mainTypeScrollView;      //左边的大类列表滚动视图
    public UIGrid m_mainTypeGrid;       //左边大类的表格布局
    public UIGrid m_subTypeGrid;    //左边小类的表格布局
    public Transform m_mainTypeGridTr;      //主类的表格布局Transform
    public Transform m_subTypeGridTr;       //子类的表格布局Transform
    public GameObject m_prfbMainTitleTableItemBtn;      //主类的表格Item资源
    public GameObject m_prfbSubTitleTableItemBtn;       //子类的表格Item资源

    GameObject m_changeTitlePanel;       //更换光环面板
    HonorData m_honorData;      //光环数据
    GameObject m_effectPoint;   //动画光环所在节点（空）

    UILabel m_wareBtnDisLabel;  //更换按钮的描述
    MainTitleTableItemBtn m_currentMainSelectItem;      //当前选中的大类
    SubTitleTableItemBtn m_currentSubSelectItem;        //当前选中的子类
    List<MainTitleTableItemBtn> m_mainBtnList;      //大类按钮列表
    List<SubTitleTableItemBtn> m_subBtnList;        //子类按钮列表
    TitleWarePanel m_wareTitlePanel;        //更换光环界面
    const int SPRINT_OFFSET = 2;        //稀有度偏移量相关
    /// <summary>
    /// Set back to true on every class click, and set to false only by the collapse branch for
    /// classes near the end of the grid. While it stays true, clicks on sub items let the scroll
    /// view spring back.
    /// </summary>
    private bool m_isReturnOldScrollViewPosition = true;        //是否需要返回到老的滚动位置
    /// <summary>
    /// Captured at the end of FillLefScrollView, after ResetPosition. It is the baseline that every
    /// spring-back in the left list returns to.
    /// </summary>
    Vector3 m_orgMainScrollViewPos;     //左边滚动视口原始位置
    /// <summary>
    /// The spring target used by ReturnOldScrollViewPosition(false). It is the original position
    /// unless the collapse branch computed a nearer target.
    /// </summary>
    Vector3 m_scrollViewMovePosition = Vector3.zero;        //滚动视口的需要移动到的位置
    int m_currentSelectSubItemIndex = 0;        //当前选择的子Item下标
    const int FRAMES_TO_DELAY = 5;      //要延迟的祯数   因为读表清空后下面才能创建

    int m_subClassId;           //左边小类的类型ID
    int m_subAchvedPointSum;        //左边小类的成就点数总和（用于显示进度框）

    UILabel m_heroNameLabel;        //英雄名字
    UILabel m_heroTitleNameLabel;       //英雄光环文字
    UISprite m_heroTitleImageSprite;        //英雄光环图标
    Transform m_titleShowRootGo;    //光环虚拟摄像机根节点
    Transform m_titleObj;       //光环虚拟摄像机根节点下的光环（模型数组）

    /// <summary>
    /// Holding node passed to NGUITools for sub items that are hidden and later reused. itemRoot02
    /// plays the same role for class buttons.
    /// </summary>
    GameObject itemRoot01;      //隐藏时的子类的目录
    GameObject itemRoot02;      //隐藏时的主类的目录
    SpringPanel m_scrollViewSpringPanel;        //滚动框架的回弹效果脚本

    UISprite m_effectSprite;        //光环特效动画所用图集
    UISpriteAnimation m_effectAnimation;        //光环特效动画

    /// <summary>
    /// The titles of the currently expanded class, rebuilt by delayCall from GetTitleListByClassId.
    /// Index i matches child i of the sub grid.
    /// </summary>
    List<SMDTitleUnitData> list;        //当前大类下的光环列表

    public override void Awake()
    {
        // The bit number and the placeholder text are prepared before Start runs, because Start
        // reaches SetPlayerNameAndTitleShow, which compares against m_WuChengHao. The
        // loaded-marker list must also exist before the change panel callback or OnDestroy can
        // touch it.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(4301);
        m_WuChengHao = StrDictionary.GetClientDictionaryString(2010215);
        m_AlreadyLoadElement = new List<int>();
        SetAttributes();
        // Start and OnEnable are called here directly and in this order. OnEnable's
        // RestorLeftScrollView indexes m_mainBtnList[0], so the list must already be filled by
        // Start's Init.
        Start();
        OnEnable();
        // Slides the right root in by 280 units and the left root by -200 units, both over 0.3
        // seconds.
        UIAnimationUtil.Animation_6(m_RightTweenRoot, 280, 0.3f);
        UIAnimationUtil.Animation_6(m_LeftTweenRoot, -200, 0.3f);
    }

    string effectName = "";
    /// <summary>
    /// Reads components from fixed slots of the attribute list, so the slot order in the prefab
    /// must match these indices. It creates the two holding nodes only when absent, hooks the
    /// change, refine and activate buttons, and caches the grid transforms used for child counting
    /// and positioning.
    /// </summary>
    void SetAttributes()
    {
        AttributeList attr = GetAttrList();
        m_mainTypeScrollView = attr.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_mainTypeGrid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_subTypeGrid = attr.m_lstGameObj[2].GetComponent<UIGrid>();
        m_prfbMainTitleTableItemBtn = attr.m_lstGameObj[3];
        m_prfbSubTitleTableItemBtn = attr.m_lstGameObj[4];
        m_mainRightPanel = attr.m_lstGameObj[5];
        m_subRightPanel = attr.m_lstGameObj[6];
        m_heroNameLabel = attr.m_lstGameObj[10].GetComponent<UILabel>();
        m_heroTitleNameLabel = attr.m_lstGameObj[11].GetComponent<UILabel>();
        m_heroTitleImageSprite = attr.m_lstGameObj[12].GetComponent<UISprite>();
        m_effectPoint = attr.m_lstGameObj[13];
        m_wareBtnDisLabel = attr.m_lstGameObj[14].GetComponent<UILabel>();
        m_titleShowRootGo = attr.m_lstGameObj[15].transform;
        m_titleObj = attr.m_lstGameObj[16].transform;
        m_effectSprite = attr.m_lstGameObj[17].GetComponent<UISprite>();
        m_effectAnimation = attr.m_lstGameObj[17].GetComponent<UISpriteAnimation>();

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }

        m_LeftTweenRoot = attr.m_lstGameObj[21];
        m_RightTweenRoot = attr.m_lstGameObj[22];

        m_LvUpItem = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[23]);
        m_LvUpBtn = attr.m_lstGameObj[24].GetComponent<UIButton>();
        m_LvUpRdPoint = attr.m_lstGameObj[25];
        m_ActiviatBtn = attr.m_lstGameObj[26].GetComponent<UIButton>();
        m_ActiviAtRedPoint = attr.m_lstGameObj[27];

        CheckAndAddComp<TitleMainRightPanel>(m_mainRightPanel);
        CheckAndAddComp<TitleSubRightPanel>(m_subRightPanel);
        // Slot 8 is the button that opens the change-title panel.
        attr.m_lstGameObj[8].GetComponent<UIButton>().onClick.Add(new EventDelegate(ChangeTitleBtnOnClick));

        m_LvUpBtn.onClick.Add(new EventDelegate(LvUpBtnOnClick));
        m_ActiviatBtn.onClick.Add(new EventDelegate(ActiviatBtnOnClick));
        m_mainTypeGridTr = m_mainTypeGrid.transform;
        m_subTypeGridTr = m_subTypeGrid.transform;
    }

    void Start()
    {
        // The title model's position depends only on the player's class, so it is set once before
        // the list is built.
        SetPlayerTitleShowPosition();
        Init();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // Clears any sub items left visible from earlier, and starts with no sub item selected
        // (index -1).
        NGUITools.HideChildren(m_subTypeGrid, itemRoot01);
        m_honorData = GameManager.gameManager.PlayerDataPool.HonorData;
        m_mainBtnList = new List<MainTitleTableItemBtn>();
        m_subBtnList = new List<SubTitleTableItemBtn>();
        m_currentSelectSubItemIndex = -1;

        SetPlayerNameAndTitleShow();
        FillLefScrollView();
    }

    /// <summary>
    /// 设置玩家光环显示位置
    /// </summary>
    void SetPlayerTitleShowPosition()
    {
        // Moves the title model according to MenPai. Values 10 and 40 set both x and y, values 20
        // and 30 only zero y, and any other value leaves the position as it was.
        switch (ObjManager.Instance.MainPlayer.MenPai)
        {
            case 10:
                {
                    m_titleObj.localPosition = new Vector3(-35f, 10, m_titleObj.localPosition.z);
                    break;
                }
            case 20:
                {
                    m_titleObj.localPosition = new Vector3(m_titleObj.localPosition.x, 0, m_titleObj.localPosition.z);
                    break;
                }
            case 30:
                {
                    m_titleObj.localPosition = new Vector3(m_titleObj.localPosition.x, 0, m_titleObj.localPosition.z);
                    break;
                }
            case 40:
                {
                    m_titleObj.localPosition = new Vector3(-17, -55, m_titleObj.localPosition.z);
                    break;
                }
        }
    }
    /// <summary>
    /// 设置玩家名字和光环上方的虚拟摄像机显示
    /// </summary>
    void SetPlayerNameAndTitleShow()
    {
        // The name label is filled but kept hidden. The title text comes from the guild-title
        // formatter when the player has a guild name, otherwise from the table row's name, and
        // from a dictionary string when no row exists for the current title ID. The visible result
        // is either the effect animation or the static icon, never the text label.
        m_effectPoint.SetActive(false);
        // 玩家名称
        m_heroNameLabel.text = ObjManager.Instance.MainPlayer.BaseAttr.RoleName;
        m_heroNameLabel.gameObject.SetActive(false);

        Tab_TitleBase tb = DataInstance<Tab_TitleBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.HonorData.CurrentTitleId);

        if (tb != null)
        {
            if (!string.IsNullOrEmpty(GameManager.gameManager.PlayerDataPool.GuildName)) // 玩家所在的工会是否存在？光环 + 公会
            {
                int position = GameManager.gameManager.PlayerDataPool.GuildPosition;
                m_heroTitleNameLabel.text = GameManager.gameManager.PlayerDataPool.HonorData.MakeGuildTitleName(GameManager.gameManager.PlayerDataPool.GuildName, position);
            }
            else
            {
                m_heroTitleNameLabel.text = tb.Name;
            }
        }
        else
        {
            m_heroTitleNameLabel.text = StrDictionary.GetClientDictionaryString(1667028);
        }

        // No row, ID 0, or text equal to the placeholder string all mean there is nothing to show,
        // so both the label and the icon are hidden.
        if (m_heroTitleNameLabel.text.Equals(m_WuChengHao) || tb == null || tb.ID == 0)
        {
            m_heroTitleNameLabel.gameObject.SetActive(false);
            m_heroTitleImageSprite.gameObject.SetActive(false);
        }
        else
        {
            m_heroTitleNameLabel.gameObject.SetActive(false);
            if (!string.IsNullOrEmpty(tb.EffectName))
            {
                // effectName caches the last prefix applied, so the atlas and animation prefix are
                // set again only when the effect changes.
                if (effectName != tb.EffectName)
                {
                    UIManager.SetTitleAtlas(m_effectSprite, tb.AtlasId);
                    m_effectAnimation.namePrefix = tb.EffectName;
                    effectName = tb.EffectName;
                }
                m_effectPoint.SetActive(true);
                m_heroTitleImageSprite.gameObject.SetActive(false);
            }
            else
            {
                // Titles without an effect fall back to a static sprite, sized to its source
                // pixels by MakePixelPerfect.
                m_heroTitleImageSprite.spriteName = tb.Icon;
                m_heroTitleImageSprite.MakePixelPerfect();
                m_heroTitleImageSprite.gameObject.SetActive(true);
            }
        }
    }



    /// <summary>
    /// 设置激励了左边哪个面板
    /// </summary>
    /// <param name="type"></param>
    public void SetActivePanel(ePanelType type, SubTitleTableItemBtn stti = null)
    {
        // TOTAL and SUB_TITLE toggle the two right panels and hide the change panel if it exists.
        // SUB_TITLE passes the clicked item and the current selection into the detail panel, then
        // repositions the sub grid. CHANGE_TITLE loads the change panel only on first use and
        // reuses it afterwards.
        switch (type)
        {
            case ePanelType.TOTAL:      //光环总览
                {
                    m_mainRightPanel.gameObject.SetActive(true);
                    m_subRightPanel.gameObject.SetActive(false);
                    if (m_wareTitlePanel != null) m_wareTitlePanel.gameObject.SetActive(false);
                    CheckAndAddComp<TitleMainRightPanel>(m_mainRightPanel).Init();
                    UpdateRedPoints();
                    break;
                }
            case ePanelType.SUB_TITLE:      //光环的子界面
                {
                    m_mainRightPanel.gameObject.SetActive(false);
                    m_subRightPanel.gameObject.SetActive(true);
                    if (m_wareTitlePanel != null) m_wareTitlePanel.gameObject.SetActive(false);
                    CheckAndAddComp<TitleSubRightPanel>(m_subRightPanel).Init(stti, m_currentSubSelectItem, m_subTypeGrid);
                    m_subTypeGrid.Reposition();
                    break;
                }
            case ePanelType.CHANGE_TITLE:       //光环更换
                {
                    // Until the load callback runs, m_changeTitlePanel stays null. Repeated clicks
                    // in that window can request the load again, and the callback's marker check
                    // discards the extras.
                    if (m_changeTitlePanel == null)
                    {
                        UIManager.LoadUISubPanel(UIInfo.JLTelvarelJiePanel, OnClickChangeTitleBtnBackCall);
                    }
                    else
                    {
                        ShowChangeTitlePanel();
                    }
                    break;
                }
        }
    }

    List<int> m_AlreadyLoadElement;

    /// <summary>
    /// 点击更换光环按钮回调
    /// </summary>
    public void OnClickChangeTitleBtnBackCall(GameObject resItem, object param1)
    {
        // Marker value 613 in m_AlreadyLoadElement records that the change panel has been
        // attached. A second loaded copy, or one that arrives after this object is gone, is handed
        // back to the AB manager instead.
        if (m_AlreadyLoadElement.Contains(613) || gameObject == null)
        {
            GameManager.gameManager.ABManager.Recycle(resItem);
            return;
        }
        m_AlreadyLoadElement.Add(613);
        m_changeTitlePanel = resItem;
        Transform tr = m_changeTitlePanel.transform;
        // Parents the loaded panel under this screen and resets its local transform, so it sits at
        // the screen's origin at unit scale.
        tr.parent = this.gameObject.transform;
        tr.localPosition = Vector3.zero;
        tr.localScale = Vector3.one;
        tr.localRotation = Quaternion.identity;
        m_wareTitlePanel = CheckAndAddComp<TitleWarePanel>(m_changeTitlePanel);
        ShowChangeTitlePanel();
    }

    /// <summary>
    /// 展示光环更换界面
    /// </summary>
    private void ShowChangeTitlePanel()
    {
        // Requires m_wareTitlePanel to be set, which happens only in the load callback. The pop-up
        // animation is attached first, then ProcessInit runs before Init(this).
        UIAnimationUtil.AddPopUIAnimation(2, m_wareTitlePanel.gameObject, false);
        m_wareTitlePanel.ProcessInit();
        m_wareTitlePanel.Init(this);
    }

    /// <summary>
    /// 填充左边（主类）的ScrollView
    /// </summary>
    void FillLefScrollView()
    {
        // Rebuilds the class list from pooled buttons. Entry 0 is the overview: it has no arrow,
        // is selected by default, and is the only button that also plays the tab sound. Each later
        // button's Index equals the title class ID it shows, and UpdateRedPoints and delayCall
        // depend on that equality.
        NGUITools.HideChildren(m_mainTypeGrid, itemRoot02);
        m_mainBtnList.Clear();

        GameObject go = NGUITools.GetChild(m_mainTypeGrid.gameObject, itemRoot02, m_prfbMainTitleTableItemBtn);

        MainTitleTableItemBtn mtb = CheckAndAddComp<MainTitleTableItemBtn>(go);
        m_mainBtnList.Add(mtb);
        mtb.Index = 0;
        mtb.SetNameLabel(StrDictionary.GetClientDictionaryString(1667027));
        mtb.HideArrow();

        m_currentMainSelectItem = mtb;
        m_currentMainSelectItem.Selected = true;
        m_currentMainSelectItem.ShowSelectedBtn(true);
        UIEventListener.Get(mtb.gameObject).onClick = MainTitleTableItemBtnOnClick;
        UIEventListener.Get(mtb.gameObject).onClick += PlayTabClickSounds;

        // The overview is selected on build, so the right side starts on the overview panel.
        SetActivePanel(ePanelType.TOTAL);

        int classCount = DataInstance<Tab_TitleClass>.Instance.ListData.Count;
        Tab_TitleClass tc = null;

        for (int i = 0; i < classCount; i++)
        {
            // Class rows are fetched by ID 1 to count, so the class IDs in the table are expected
            // to run contiguously from 1.
            tc = DataInstance<Tab_TitleClass>.Instance.GetDataById(i + 1);
            go = NGUITools.GetChild(m_mainTypeGrid.gameObject, itemRoot02, m_prfbMainTitleTableItemBtn);
            mtb = CheckAndAddComp<MainTitleTableItemBtn>(go);
            mtb.m_tc = tc;
            m_mainBtnList.Add(mtb);
            mtb.Index = i + 1;
            mtb.SetNameLabel(tc.Name);
            mtb.DownArrow();
            mtb.Selected = false;
            mtb.ShowSelectedBtn(false);
            mtb.UpdateMainRedPoint();
            // Plain assignment replaces whatever handler a reused pooled button carried, so
            // handlers do not stack up across rebuilds.
            UIEventListener.Get(mtb.gameObject).onClick = MainTitleTableItemBtnOnClick;
        }

        m_mainTypeScrollView.ResetPosition();
        m_mainTypeGrid.Reposition();
        UpdateRedPoints();

        // Read after ResetPosition and Reposition, so it records the scroll view's resting
        // position with all classes collapsed.
        m_orgMainScrollViewPos = m_mainTypeScrollView.transform.localPosition;
    }

    private void PlayTabClickSounds(object o)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
    }

    /// <summary>
    /// 点击左边大类按钮
    /// </summary>
    /// <param name="go"></param>
    void MainTitleTableItemBtnOnClick(GameObject go)
    {
        // Three cases are handled. Clicking the expanded class collapses it and returns. Clicking
        // the overview when it is already selected only clears its flag. Any other click collapses
        // the previous class, selects the new one and schedules delayCall to fill its sub-list.
        m_isReturnOldScrollViewPosition = true;     //默认需要回到老位置
        m_scrollViewMovePosition = m_orgMainScrollViewPos;
        MainTitleTableItemBtn mtb = CheckAndAddComp<MainTitleTableItemBtn>(go);

        // Taken before the sub items are hidden, so it reflects the size of the list that was
        // open. The scroll estimate in the collapse branch uses it.
        int childCount = m_subTypeGridTr.childCount;
        //隐藏子物体
        NGUITools.HideChildren(m_subTypeGrid, itemRoot01);

        // A class is treated as expanded when it is the same button and Selected is true. Clicking
        // a collapsed current class falls through and expands it again.
        if (m_currentMainSelectItem == mtb)     //当前点击的和当前选择的是同一个
        {
            if (m_currentMainSelectItem.Selected)
            {
                m_currentMainSelectItem.Selected = false;
                if (m_currentMainSelectItem.Index == 0)
                    return;
                m_currentMainSelectItem.DownArrow();
                m_mainTypeGrid.Reposition();
                //靠后的大类
                if (m_currentMainSelectItem.Index >= m_mainTypeGridTr.childCount - 4)
                {
                    m_isReturnOldScrollViewPosition = false;        //不再回到老位置
                    // Adjusts only when the list has been scrolled at least 100 units
                    // (clipOffset.y at or below -100).
                    if (m_mainTypeScrollView.panel.clipOffset.y <= -100f)        //视口偏移值
                    {
                        //获取到表格中孩子的数量 * 子列表视口高度/ 2
                        Vector3 targetPos = m_mainTypeScrollView.transform.localPosition - new Vector3(0, (childCount * m_subTypeGrid.cellHeight / 2) + 20, 0);
                        if (m_currentMainSelectItem.Index == m_mainTypeGridTr.childCount - 1)
                        {
                            //如果是最后一个大类，则需要退回到原始位置
                            SpringPanel.Begin(m_mainTypeScrollView.gameObject, m_orgMainScrollViewPos, 10);
                            m_scrollViewMovePosition = m_orgMainScrollViewPos;
                            
                        }
                        else
                        {
                            //判断这个轴向量的方向是不是往下
                            if (targetPos.y < m_orgMainScrollViewPos.y)
                            {
                                //如果往下了则过头了，退回到原始位置
                                SpringPanel.Begin(m_mainTypeScrollView.gameObject, m_orgMainScrollViewPos, 10);
                                m_scrollViewMovePosition = m_orgMainScrollViewPos;
                            }
                            else
                            {
                                SpringPanel.Begin(m_mainTypeScrollView.gameObject, targetPos, 10);
                                m_scrollViewMovePosition = targetPos;
                            }
                        }
                    }
                }
                return;
            }
        }
        else
        {
            //上一个的机制
            m_currentSelectSubItemIndex = -1;
            m_currentMainSelectItem.ShowSelectedBtn(false);
            if (m_currentMainSelectItem.Selected)
            {
                m_currentMainSelectItem.Selected = false;
                m_currentMainSelectItem.DownArrow();
                m_mainTypeGrid.Reposition();
                //停止滚动
                if (m_mainTypeScrollView.panel.clipOffset.y <= -200)
                {
                    m_mainTypeScrollView.ResetPosition();
                }
            }
        }

        // Reaching here the flag is still true and the target is the original position, because
        // only the collapse branch changes them and that branch returns.
        if (m_isReturnOldScrollViewPosition)
            ReturnOldScrollViewPosition(false);
        
        mtb.Selected = true;
        m_currentMainSelectItem = mtb;
        m_currentMainSelectItem.ShowSelectedBtn(true);
        //光环大类----->显示右边的光环总览
        if (mtb.Index == 0)
        {
            SetActivePanel(ePanelType.TOTAL);
            SetPlayerNameAndTitleShow();      
        }

        //延迟执行
        AddAndProcessCoroutine(delayCall());
    }
    //回到旧的ScrollView的位置声明
    void ReturnOldScrollViewPosition(bool isSubBtn)
    {
        m_scrollViewSpringPanel = m_mainTypeScrollView.GetComponent<SpringPanel>();
        if (m_scrollViewSpringPanel != null)
        {
            if (isSubBtn)
            {
                if (m_mainTypeScrollView.panel.clipOffset.y >= 0)
                {
                    m_scrollViewSpringPanel.enabled = true;
                }
            }
            else
                SpringPanel.Begin(m_mainTypeScrollView.gameObject, m_scrollViewMovePosition, 10);
        }
    }

    /// <summary>
    /// 因为上面操作过之后要清空后再创建下方列表,必须要延迟执行
    /// </summary>
    IEnumerator delayCall()
    {
        // Yields before rebuilding, so the hiding done by the click handler has taken effect. The
        // overview (Index 0) has no sub-list and stops here.
        yield return FRAMES_TO_DELAY;       //延迟执行
        if (m_currentMainSelectItem.Index == 0)      //选择了光环栏目，跳过执行
            yield break;
        //清空 相当于重新读表
        m_subBtnList.Clear();
        m_currentMainSelectItem.UpArrow();
        int subChildCount = m_subTypeGridTr.childCount;
        list = GetTitleListByClassId(m_currentMainSelectItem.Index);
        // Reuses the existing children where possible. With 7 titles and 4 children, 3 are added;
        // with 2 titles and 5 children, children from index 2 onward are hidden.
        int addItemCount = list.Count - m_subTypeGridTr.childCount;
        GameObject go = null;

        if (addItemCount > 0)       //创建
        {
            for (int j = 0; j < addItemCount; j++)
            {
                go = NGUITools.AddChild(m_subTypeGrid.gameObject, m_prfbSubTitleTableItemBtn, false);
            }
        }
        else if (addItemCount < 0)  //删除
        {
            for (int k = list.Count; k < m_subTypeGridTr.childCount; k++)
            {
                NGUITools.HideChild(this.itemRoot01, m_subTypeGridTr.GetChild(k).gameObject);
            }
        }

        Tab_TitleBase tb = null;
        bool isSelect = false;//已获得的光环
        bool isShow = false;
        SubTitleTableItemBtn firstStti = null;
        for (int i = 0; i < list.Count; i++)
        {
            tb = DataInstance<Tab_TitleBase>.Instance.GetDataById(list[i].Id);
            go = m_subTypeGridTr.GetChild(i).gameObject;
            // Stacks child i at i cell heights below the grid origin, whatever position it had
            // when it was last pooled.
            go.transform.localPosition = new Vector3(0, i * -m_subTypeGrid.cellHeight, 0);
            SubTitleTableItemBtn stti = CheckAndAddComp<SubTitleTableItemBtn>(go);
            UIEventListener.Get(stti.gameObject).onClick = SubTitleTableItemBtnOnClick;
            
            // Titles present in the read-flag dictionary get special handling. In class 1 the last
            // such title becomes the fallback selection. Classes 2, 3 and 4 scroll the left list
            // up once such a title lies beyond row 4, 3 or 2 respectively.
            if (m_honorData.m_titleReadFlagDict.ContainsKey(list[i].Id))
            {
                if (m_currentMainSelectItem.Index == 1)//个人光环
                {
                    stti.Data = list[i];
                    firstStti = stti;
                }
                else if (m_currentMainSelectItem.Index == 2)//角色光环
                {
                    if (i > 4)//移动到新显示节点
                    {
                        // Example: i = 6, cell height 60, class button at y = -120 gives
                        // (6-4)*60/2 + 120 = 180, so the scroll view moves 180 units up.
                        SpringPanel.Begin(m_mainTypeScrollView.gameObject, m_mainTypeScrollView.transform.localPosition + new Vector3(0, (i - 4) * m_subTypeGrid.cellHeight / 2 - m_currentMainSelectItem.gameObject.transform.localPosition.y, 0), 10);
                    }
                }
                else if (m_currentMainSelectItem.Index == 3)//技能光环
                {
                    if (i > 3)//移动到新显示节点
                    {
                        SpringPanel.Begin(m_mainTypeScrollView.gameObject, m_mainTypeScrollView.transform.localPosition + new Vector3(0, (i - 3) * m_subTypeGrid.cellHeight / 2 - m_currentMainSelectItem.gameObject.transform.localPosition.y, 0), 10);
                    }
                }
                else if (m_currentMainSelectItem.Index == 4)//建筑光环
                {
                    if (i > 2) SpringPanel.Begin(m_mainTypeScrollView.gameObject, m_mainTypeScrollView.transform.localPosition + new Vector3(0, (i - 2) * m_subTypeGrid.cellHeight / 2 - m_currentMainSelectItem.gameObject.transform.localPosition.y, 0), 10);
                }
                // While any unread title exists, the first flagged title in list order becomes the
                // fallback selection.
                if (m_honorData.IsHasNewTitle() && !isShow)
                {
                    isShow = true;
                    stti.Data = list[i];
                    firstStti = stti;
                }
            }
            else if (i == 0)
            {
                isShow = false;
                stti.Data = list[0];
                firstStti = stti;
            }
            stti.Init(i, tb, SubTitleTableItemBtnOnClick);
            stti.Data = list[i];
            // Placeholders from GetTitleListByClassId carry ExpireTime -1. Such a row counts as
            // owned only if HonorData reports the title as owned or the title has a read flag. Any
            // row with ExpireTime at or above 0 is always owned.
            stti.Owned = !(stti.Data.ExpireTime<0 && !m_honorData.HasOwnTitle(tb.ID)) || this.m_honorData.m_titleReadFlagDict.ContainsKey(stti.m_tb.ID);

            //已获得的光环首次点击
            if (stti.m_wareFlag.activeSelf)
            {
                if (m_honorData.m_titleReadFlagDict.ContainsKey(tb.ID))
                    m_honorData.m_titleReadFlagDict[tb.ID] = true;      //点击了已装备光环
                stti.m_newIcon.SetActive(false);
            }
            else
            {
                if (m_honorData.m_titleReadFlagDict.ContainsKey(tb.ID))
                {
                    stti.m_newIcon.SetActive(!m_honorData.m_titleReadFlagDict[tb.ID]);
                }
                else
                {
                    stti.m_newIcon.SetActive(false);
                }
            }

            //在还有未读光环的情况下优先显示，默认选中点击
            if (m_honorData.CurrentTitleId == tb.ID && !m_honorData.IsHasNewTitle())
            {
                isSelect = true;
                SubTitleTableItemBtnOnClick(stti.gameObject);
            }
            else stti.Selected = false;

            //强制刷新
            m_subTypeGrid.Reposition();
        }

        // Without an equipped title in this class, or while unread titles exist, the fallback
        // chosen above is clicked instead.
        if (!isSelect && firstStti != null)
        {
            SubTitleTableItemBtnOnClick(firstStti.gameObject);
        }

        // Places the sub grid just under the selected class button. Example: Index 2 with a cell
        // height of 70 puts it (2+1)*70+5 = 215 units below the grid's parent.
        m_subTypeGridTr.localPosition = m_currentMainSelectItem.transform.parent.localPosition + new Vector3(0, (m_currentMainSelectItem.Index + 1) * -m_mainTypeGrid.cellHeight - 5, 0);

        //调整偏移量大小
        float offset = list.Count * m_subTypeGrid.cellHeight + 1;

        //修正后面item的位置
        for (int i = m_currentMainSelectItem.Index + 1; i < m_mainTypeGridTr.childCount; ++i)
        {
            m_mainTypeGridTr.GetChild(i).transform.localPosition -= new Vector3(0, offset, 0);
        }
        UpdateRedPoints();
        UpdateBottomRedPoint();
    }

    /// <summary>
    /// 将列表按照测称编号（Id）从小到大排序
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public int SortById(SMDTitleUnitData x, SMDTitleUnitData y)
    {
        // Subtraction gives ascending order by Id, which GetTitleListByClassId uses for display
        // order.
        return x.Id - y.Id;
    }

    /// <summary>
    /// 判断已解锁光环附表是否已存在该光环
    /// </summary>
    /// <param name="list"></param>
    /// <param name="titleId"></param>
    /// <returns></returns>
    bool IsTitleExist(List<SMDTitleUnitData> list, int titleId)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Id == titleId)
                return true;
        }
        return false;
    }

    /// <summary>
    /// 根据类型获得光环列表
    /// </summary>
    /// <param name="classId"></param>
    /// <returns></returns>
    List<SMDTitleUnitData> GetTitleListByClassId(int classId)
    {
        // Collects owned titles whose table class matches, then appends unowned placeholders from
        // the class's ID list that are not already present and pass IsShowAndCount. The ID list is
        // read until the first -1, and IDs with no table row are skipped. The result is sorted by
        // Id and is empty when nothing qualifies.
        List<SMDTitleUnitData> list = new List<SMDTitleUnitData>();
        SMDTitleUnitData data;
        Tab_TitleBase tb;
        //已拥有的光环中属于该类型的
        for (int i = 0; i < m_honorData.TitleList.Count; i++)
        {
            tb = DataInstance<Tab_TitleBase>.Instance.GetDataById(m_honorData.TitleList[i].Id);

            if (tb == null)
                continue;

            if (tb.TitleClassID == classId)
                list.Add(m_honorData.TitleList[i]);
        }

        //加上该类型下尚未拥有但需要显示的光环
        Tab_TitleClass tc = DataInstance<Tab_TitleClass>.Instance.GetDataById(classId);
        if (tc != null)
        {
            for (int i = 0; i < tc.TitleIDList.Count; i++)
            {
                if (tc.TitleIDList[i] == -1) break;
                tb = DataInstance<Tab_TitleBase>.Instance.GetDataById(tc.TitleIDList[i]);

                if (tb == null)
                    continue;

                if (!IsTitleExist(list, tc.TitleIDList[i]) && IsShowAndCount(tb))
                {
                    data = new SMDTitleUnitData();
                    data.Id = tc.TitleIDList[i];
                    // ExpireTime -1 marks the entry as a placeholder, which delayCall reads when
                    // computing Owned.
                    data.ExpireTime = -1;
                    list.Add(data);
                }
            }
        }

        //排序
        list.Sort((SMDTitleUnitData x, SMDTitleUnitData y) =>
        {
            return SortById(x, y);
        });

        return list;
    }

    /// <summary>
    /// 子类表格的按钮被点击
    /// </summary>
    /// <param name="go"></param>
    void SubTitleTableItemBtnOnClick(GameObject go)
    {
        // Deselects the previous sub item, selects this one, and clears its new icon and read flag
        // if it was showing, firing the red-point events so other screens update. It then previews
        // the title above the hero with the same branching as SetPlayerNameAndTitleShow, switches
        // the right side to the detail panel, and refreshes the bottom buttons.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        if (m_isReturnOldScrollViewPosition)
        {
            ReturnOldScrollViewPosition(true);
        }
        if (m_currentSubSelectItem != null)
        {
            m_currentSubSelectItem.Selected = false;
        }
        SubTitleTableItemBtn stti = CheckAndAddComp<SubTitleTableItemBtn>(go);
        m_currentSubSelectItem = stti;
        m_currentSubSelectItem.Selected = true;
        //小类光环----->显示右边的子界面
        if (m_currentSubSelectItem.m_newIcon.activeSelf)
        {
            m_currentSubSelectItem.m_newIcon.SetActive(false);
            if (m_honorData.m_titleReadFlagDict.ContainsKey(m_currentSubSelectItem.m_tb.ID))
                m_honorData.m_titleReadFlagDict[m_currentSubSelectItem.m_tb.ID] = true;

            UpdateRedPoints();
            // Passes whether HonorData still has unread titles, so listeners outside this screen
            // can clear their red point once the last title is read.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTitleRedPoint, m_honorData.IsHasNewTitle());
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnRoleBtn, false, true);
        }
        // The change button's text depends on whether the selected title counts as owned.
        if (stti.Owned)
            m_wareBtnDisLabel.text = StrDictionary.GetClientDictionaryString(1662158);
        else
        {
            m_wareBtnDisLabel.text = StrDictionary.GetClientDictionaryString(2010007);
        }
        // The preview text comes from the sub item's own label rather than from the table, so it
        // matches what the row displays.
        m_heroTitleNameLabel.text = stti.m_ownedNormalNameLabel.text;
        m_effectPoint.SetActive(false);
        if (m_heroTitleNameLabel.text.Equals(m_WuChengHao))
        {
            m_heroTitleNameLabel.gameObject.SetActive(false);
            m_heroTitleImageSprite.gameObject.SetActive(false);
        }
        else
        {
            m_heroTitleNameLabel.gameObject.SetActive(false);
            if (!string.IsNullOrEmpty(stti.m_tb.EffectName))
            {
                if (effectName != stti.m_tb.EffectName)
                {
                    UIManager.SetTitleAtlas(m_effectSprite, stti.m_tb.AtlasId);
                    m_effectAnimation.namePrefix = stti.m_tb.EffectName;
                    effectName = stti.m_tb.EffectName;
                }
                m_effectPoint.SetActive(true);
                m_heroTitleImageSprite.gameObject.SetActive(false);
            }
            else
            {
                m_heroTitleImageSprite.spriteName = stti.m_tb.Icon;
                m_heroTitleImageSprite.MakePixelPerfect();
                m_heroTitleImageSprite.gameObject.SetActive(true);
            }
        }

        SetActivePanel(ePanelType.SUB_TITLE, stti);
        UpdateBottomRedPoint();
    }

    /// <summary>
    /// 是否需要显示和道具剩余数量 条件:表没有字段的道具都可以加载,如果表字段属性是IsShowAfterGetting,（下限），那么需要道具大于零且该属性是真的
    /// </summary>
    /// <param name="vTab"></param>
    /// <returns></returns>
    bool IsShowAndCount(Tab_TitleBase vTab)
    {
        // Titles without IsShowAfterGetting are always listed. Those with it are listed only while
        // the backpack holds at least one item whose data ID equals the title ID. Example: a count
        // of 0 hides the title, and a count of 2 shows it.
        if (vTab == null) return false;
        if (!vTab.IsShowAfterGetting)
            return true;

        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vTab.ID)>0 && vTab.IsShowAfterGetting;
    }


    /// <summary>
    /// Set in Awake from Utils for show type 4301, and passed to ChangeItem when the bottom-right
    /// item is shown.
    /// </summary>
    private int m_BitNum = 0;

    /// <summary>
    /// 变更右下角的道具图片为主观念道具
    /// </summary>
    void InitRightItem()
    {
        // The selected title's table ID doubles as the item data ID, so the slot shows that item
        // with its backpack count. The two-colour label is given a threshold of 1.
        if (m_currentSubSelectItem == null)
            return;
        Tab_TitleBase tabBase = m_currentSubSelectItem.m_tb;
        CItem item = new CItem();
        item.ItemId = tabBase.ID;
        item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabBase.ID);
        m_LvUpItem.ChangeItem(item, m_BitNum);
        m_LvUpItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        UIManager.SetItemNumLabelByTowColor(m_LvUpItem.m_ItemCount, GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabBase.ID), 1);
    }

    /// <summary>
    /// 这个方法是服务端返回更新 任意一个光环的显示状态用的
    /// </summary>
    /// <param name="tabID"></param>
    void UpdateTitleState(int tabID)
    {
        // Handles the Event_UpdateTitleActivity event, which carries a title ID. Only the
        // currently selected sub item is marked owned, and IDs without a table row are ignored.
        if (m_currentSubSelectItem == null)
            return;
        Tab_TitleBase tabBase = DataInstance<Tab_TitleBase>.Instance.GetDataById(tabID);
        if (tabBase == null)
            return;
        //只更新当前选中的光环，其他选项不会修改
        if (tabBase.ID == m_currentSubSelectItem.m_tb.ID)
            m_currentSubSelectItem.Owned = true;
    }

    /// <summary>
    /// 更新右边小类面板选中Item时底部光环显示情况
    /// </summary>
    void UpdateBottomRedPoint()
    {
        // Hides all four controls first, then shows exactly one of the activate and refine buttons
        // depending on Owned. The matching red point appears only when the backpack holds the
        // title's item. It also refreshes the class and item red points, the detail panel and the
        // bottom-right item.
        if (m_currentSubSelectItem == null)
            return;
        m_ActiviatBtn.gameObject.SetActive(false);
        m_LvUpBtn.gameObject.SetActive(false);
        m_ActiviAtRedPoint.SetActive(false);
        m_LvUpRdPoint.SetActive(false);
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(this.m_currentSubSelectItem.m_tb.ID);
        bool isActiviated = m_currentSubSelectItem.Owned;
        m_currentSubSelectItem.Selected = true;
        m_ActiviatBtn.gameObject.SetActive(!isActiviated);      //已激活  升级炼化按钮显示   未激活，则激活按钮显示
        m_ActiviAtRedPoint.gameObject.SetActive(!isActiviated && (itemCount > 0));      //未激活  且  拥有相对应道具的话显示，未激活即不显示
        m_LvUpBtn.gameObject.SetActive(isActiviated);       //已激活  升级炼化按钮显示   未激活，则激活按钮显示
        m_LvUpRdPoint.gameObject.SetActive(isActiviated && (itemCount > 0));        //激活且   拥有相对应道具的话显示
        m_currentMainSelectItem.UpdateMainRedPoint();
        m_currentSubSelectItem.UpdateSubRedPoint();

        CheckAndAddComp<TitleSubRightPanel>(m_subRightPanel).FillPanelAttr(m_currentSubSelectItem);
        if (isActiviated)
            m_wareBtnDisLabel.text = StrDictionary.GetClientDictionaryString(1662158);
        else
        {
            m_wareBtnDisLabel.text = StrDictionary.GetClientDictionaryString(2010007);
        }
        InitRightItem();
    }
    //提示字符串
    private string m_WuChengHao;
    /// <summary>
    /// 炼化按钮回调
    /// </summary>
    void LvUpBtnOnClick()
    {
        // Checks in order that a title is selected, that it is owned, that at least one matching
        // item is held, and that a positive item GUID exists. Only then does it send a
        // CG_RequestTitle of type 1 with the title ID and item GUID. Each failed check stops the
        // send, and the first two also show a tip.
        if (m_currentSubSelectItem == null)
            return;
        if (!m_currentSubSelectItem.Owned)
        {
            MessageTipManager.ShowTips(7006);
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(this.m_currentSubSelectItem.m_tb.ID) < 1)
        {
            MessageTipManager.ShowTips("道具不足");
            return;
        }
        long itemGuid = GameManager.gameManager.PlayerDataPool.BackPack.GetItemGuidByDataID(this.m_currentSubSelectItem.m_tb.ID);
        if (itemGuid <= 0)
            return;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);     //炼化光环时播放音效
        CG_RequestTitle title = new CG_RequestTitle();
        title.Type = 1;
        title.TitleId = this.m_currentSubSelectItem.m_tb.ID;
        title.ItemGuid = itemGuid;
        NetWorkHelper.Instance.SendMessage(title);
    }
    /// <summary>
    /// 激活按钮回调
    /// </summary>
    void ActiviatBtnOnClick()
    {
        // Activates by using one unit of the title's item through CG_USE_ITEM, unconfirmed.
        // Nothing is sent when no positive item GUID is found.
        if (m_currentSubSelectItem == null)
            return;
        long itemGuid = GameManager.gameManager.PlayerDataPool.BackPack.GetItemGuidByDataID(this.m_currentSubSelectItem.m_tb.ID);
        if (itemGuid <= 0)
            return;
        CG_USE_ITEM uiPkt = new CG_USE_ITEM();

        uiPkt.ItemGuid = itemGuid;
        uiPkt.ItemNum = 1;
        uiPkt.IsConfirmed = false;
        NetworkSystem.Instance.SendMessage(uiPkt);
    }

    /// <summary>
    /// 更换光环按钮回调
    /// </summary>
    public void ChangeTitleBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        SetActivePanel(ePanelType.CHANGE_TITLE);
    }

    /// <summary>
    /// 获取光环列表后更新光环总览数据
    /// </summary>
    private void UpdateByTitleList()
    {
        // Handles Event_UpdateMainTitlePanel. It forwards the refreshed title list to the overview
        // panel, calling ProcessInit first.
        CheckAndAddComp<TitleMainRightPanel>(m_mainRightPanel).ProcessInit();
        CheckAndAddComp<TitleMainRightPanel>(m_mainRightPanel).UpdateByTitleList();
    }

    /// <summary>
    /// 更新红点
    /// </summary>
    public void UpdateRedPoints()
    {
        // Groups HonorData's read flags by the title's class ID, skipping IDs with no table row.
        // Class button i is lit when any flag in class i is false. Example: flags {A:true,
        // B:false} both in class 3 light button 3. Each class that has entries fires
        // Event_TitleTabShowRedPoint, so the last class checked decides the final value listeners
        // receive.
        HonorData hd = GameManager.gameManager.PlayerDataPool.HonorData;
        //记录类型下还没读取过的光环
        Dictionary<int, List<KeyValuePair<int, bool>>> klst = new Dictionary<int, List<KeyValuePair<int, bool>>>();
        Tab_TitleBase tb;
        //按光环类型保存光环的已读标记
        foreach (KeyValuePair<int, bool> item in hd.m_titleReadFlagDict)
        {
            tb = DataInstance<Tab_TitleBase>.Instance.GetDataById(item.Key);
            if (tb != null)
            {
                if (klst.ContainsKey(tb.TitleClassID))
                {
                    klst[tb.TitleClassID].Add(item);
                }
                else
                {
                    klst.Add(tb.TitleClassID, new List<KeyValuePair<int, bool>>());
                    klst[tb.TitleClassID].Add(item);
                }
            }
        }
        //大类按钮下标与光环类型ID一一对应
        for (int i = 1; i < m_mainBtnList.Count; ++i)
        {
            if (klst.ContainsKey(i))
            {
                //该类型下有未读光环则显示红点
                if (IsHasNewTitle(klst[i]))
                {
                    m_mainBtnList[i].m_NewIconObj.SetActive(true);
                    CEventManager.Instance.FireEvent(EEventType.Event_TitleTabShowRedPoint, true);
                }
                else
                {
                    m_mainBtnList[i].m_NewIconObj.SetActive(false);
                    CEventManager.Instance.FireEvent(EEventType.Event_TitleTabShowRedPoint, false);
                }
            }
            else
            {
                m_mainBtnList[i].m_NewIconObj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 判断当前光环类别下是否有新获取的光环（红点）
    /// </summary>
    /// <param name="lst"></param>
    /// <returns></returns>
    bool IsHasNewTitle(List<KeyValuePair<int, bool>> lst)
    {
        // Null or empty lists count as having nothing new. Otherwise any false (unread) flag
        // returns true.
        if (lst == null || lst.Count == 0)
            return false;
        for (int i = 0; i < lst.Count; i++)
        {
            if (!lst[i].Value)
                return true;
        }
        return false;
    }

    /// <summary>
    /// 面板开启
    /// </summary>
    public override void OnEnable()
    {
        // Registers the four handlers and requests the title list, whose reply refreshes the
        // overview through Event_UpdateMainTitlePanel. It then returns the left list to the
        // overview selection. OnDisable unregisters the same four handlers.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePlayerShowTitleSprite, SetPlayerNameAndTitleShow);
        //获取到称号列表后更新称号总览界面（当前称号切换时）
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainTitlePanel, UpdateByTitleList);
        GameManager.gameManager.PlayerDataPool.HonorData.RequestTitleList();      //打开和获取后基础右边的信息就刷新了
        RestorLeftScrollView();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTitleBtnRedPoint, UpdateBottomRedPoint);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateTitleActivity, UpdateTitleState);
    }

    /// <summary>
    /// 面板关闭
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePlayerShowTitleSprite, SetPlayerNameAndTitleShow);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainTitlePanel, UpdateByTitleList);
        // Also cancels the overview panel's timer and hides the sub items, so a reopened screen
        // starts collapsed.
        CheckAndAddComp<TitleMainRightPanel>(m_mainRightPanel).CancleUpdateTime();
        NGUITools.HideChildren(m_subTypeGrid, itemRoot01);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTitleBtnRedPoint, UpdateBottomRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateTitleActivity, UpdateTitleState);
    }

    /// <summary>
    /// 销毁该UI面板
    /// </summary>
    public override void OnDestroy()
    {
        // Clears the load marker, then reuses OnDisable to unregister the event handlers.
        m_AlreadyLoadElement.Clear();
        OnDisable();
    }

    /// <summary>
    /// 恢复左边滚动视口框内的位置  针对当前类别为子物体的
    /// </summary>
    private void RestorLeftScrollView()
    {
        // When a class rather than the overview is selected, it collapses that class and simulates
        // a click on the overview, which also restores the hero preview. The scroll view and grid
        // are then reset.
        if (m_currentMainSelectItem != m_mainBtnList[0])
        {
            m_currentMainSelectItem.ShowSelectedBtn(false);
            if (m_currentMainSelectItem.Selected)
            {
                m_currentMainSelectItem.Selected = false;
                m_currentMainSelectItem.DownArrow();
            }
            MainTitleTableItemBtnOnClick(m_mainBtnList[0].gameObject);
        }
        m_mainTypeScrollView.ResetPosition();
        m_mainTypeGrid.Reposition();
    }

    /// <summary>
    /// Tween roots for the two halves of the screen, animated in from Awake.
    /// </summary>
    private GameObject m_LeftTweenRoot;
    private GameObject m_RightTweenRoot;

    //显示愿仙丹的背包物品信息
    private UIItemCtrl m_LvUpItem;
    //炼化愿仙升级按钮  
    private UIButton m_LvUpBtn;
    //炼化光环按钮是否显示的红点
    private GameObject m_LvUpRdPoint;
    //激化按钮
    private UIButton m_ActiviatBtn;
    //激化中的红点显示
    private GameObject m_ActiviAtRedPoint;
}
