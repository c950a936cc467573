/*
 * Shows one treasure unit's prayer panel: its name, level, combat power, up to four attribute rows
 * with rates, the cost item and a prayer button. Awake binds widgets, creates the combat-power
 * display and registers for two events. Event_LingBaoQiLingInit records CurId and fills the panel.
 * The button checks the backpack against the cost stored during the last fill and sends
 * CG_LingBaoQiLing_Ask with CurId. Event_LingBaoQiLingSuccess refills the panel and also plays
 * effects. m_MaxRate persists across these refreshes.
 */
using Shark;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using UnityEngine;

/// <summary>
/// 灵宝祈灵
/// </summary>
public class LingBaoQiLing : ComponentBase
{
    #region Inspector

    private UIItemCtrl      m_ItemCtrl;             // 道具

    private GameObject      m_QiLingGo;             // 祈灵区域
    private GameObject      m_MaxLevelSprite;       // 满级状态文字框
    private GameObject      m_FakeObjEffectParent;  // 大图特效
    private GameObject m_combatPrearfab;
    private GameObject m_combatRoot;

    /// <summary>
    /// Each entry is the parent for one attribute row's line effect and is indexed like AttrList,
    /// so it relies on that list holding at most four entries.
    /// </summary>
    private GameObject[]    m_EffectPoints = new GameObject[4];  // 属性横线动效父节点
    private UILabel m_LingBaoLevel;
    private UILabel m_InfoLabel;
    
    private UILabel[] m_QiLingAttrNames  = new UILabel[4];       // 属性名
    private UILabel[] m_QiLingAttrValues = new UILabel[4];       // 属性值
    /// <summary>
    /// The rate text shows the stored rate as a whole percent.
    /// </summary>
    private UILabel[] m_QiLingAttrRates  = new UILabel[4];       // 储值
    private UILabel m_LingBaoName;
    
    private UITexture       m_TexFakeObj;                   // 大图
    private UITexture m_BgTexture;
    private UIButton        m_QiLingBtn;                    // 祈灵按钮

    private GameObject        m_itemEffectRoot;

    #endregion

    #region 模块参数

    /// <summary>
    /// Set by InitShow and sent as the request id when the button is pressed.
    /// </summary>
    private int             CurId;                      //类型ID

    /// <summary>
    /// Refreshed whenever the panel is filled or refreshed, and read by OnQiLingBtnClick to decide
    /// whether a request may be sent.
    /// </summary>
    private int             m_ItemId;                   // 消耗物品ID
    private int             m_ItemCount;                // 消耗物品数量

    private LingBaoData     LingBaoData     { get { return GameManager.gameManager.PlayerDataPool.LingBaoData; } }

    #endregion

    #region 常量

    private const string    m_LockColor             = "818181";
    private const string    m_BaseNameColor         = "B8D7FF";
    private const string    m_BaseAttrColor         = "FBFFFF";

    private const string    m_UnLockColor_White     = "FFFFFF";
    private const string    m_UnLockColor_Blue      = "4263DC";
    private const string    m_UnLockColor_Purple    = "AB3CDA";
    private const string    m_UnLockColor_Orange    = "EF7725";
    private const string    m_UnLockColor_Red       = "F93F4C";

    private const string    EFFECT_NAME_HENGXIAN    = "WS_UI_shuxingtisheng_01_small_tip";
    private const string    EFFECT_NAME_ITEM        = "WS_UI_lingbao_02";

    #endregion
    /// <summary>
    /// Computed once in Awake and passed to the item control on every refresh.
    /// </summary>
    private int bitNum;//暂存道具的碎片位数，提高效率
    private CombatShow m_combatShow;
    /// <summary>
    /// Marks attribute rows whose rate has already reached 10000, so that SetEffect plays that
    /// row's line effect only once for the maxed state.
    /// </summary>
    private bool[] m_MaxRate = new bool[4] { false, false, false, false };
    private UICommonTitle m_title;

    /// <summary>
    /// 初始化Inspector视图
    /// </summary>
    private void InitInspector()
    {
        AttributeList VarAttrList   = GetAttrList();
        
        List<GameObject>    GoLst   = VarAttrList.m_lstGameObj;
        List<UILabel>       LabelLst= VarAttrList.m_lstLabel;
        List<UISprite>      SprLst  = VarAttrList.m_lstSprite;
        List<UITexture>     TexLst  = VarAttrList.m_lstTexture;
        List<UIButton>      BtnLst  = VarAttrList.m_lstUIButton;
        
        //道具
        m_ItemCtrl              = CheckAndAddComp<UIItemCtrl>(GoLst[0],true);

        //祈灵按钮区域
        m_QiLingGo              = GoLst[1];
        m_MaxLevelSprite        = GoLst[2];
        m_combatPrearfab = GoLst[3];
        m_FakeObjEffectParent   = GoLst[4];
        for (int i = 0; i < m_EffectPoints.Length; i++)
        {
            m_EffectPoints[i]   = GoLst[5+i];
        }

        m_combatRoot            = GoLst[4 + 5];
        m_title = this.CheckAndAddComp<UICommonTitle>(GoLst[5 + 5], true, null);
        m_title.Init(380, true, false, MONEYTYPE.MONEYTYPE_GOLD, MONEYTYPE.MONEYTYPE_DIAMOND, MONEYTYPE.MONEYTYPE_ENEGRY, MONEYTYPE.MONEYTYPE_GANGCONTRIBUTION);
        m_itemEffectRoot=GoLst[6+5];
        //说明文字
        for (int i = 0; i < m_QiLingAttrNames.Length; i++)
        {
            m_QiLingAttrNames[i]    = LabelLst[i];
        }
        
        for (int i = 0; i < m_QiLingAttrValues.Length; i++)
        {
            m_QiLingAttrValues[i]   = LabelLst[m_QiLingAttrNames.Length+i];
        }

        for (int i = 0; i < m_QiLingAttrRates.Length; i++)    
        {
            m_QiLingAttrRates[i]    = LabelLst[m_QiLingAttrNames.Length+m_QiLingAttrValues.Length+i];
        }

        m_LingBaoLevel          = LabelLst[12];
        m_LingBaoName           = LabelLst[13];
        m_InfoLabel             = LabelLst[14];
        
        m_TexFakeObj            = TexLst[0];
        m_BgTexture             = TexLst[1];
        

        m_QiLingBtn             = BtnLst[0];
        m_QiLingBtn.onClick.Add(new EventDelegate(OnQiLingBtnClick));
    }

    #region 生命周期

    public override void Awake()
    {
        // The item show-type list id is fixed, and the result is cached so refreshes do not
        // recompute it.
        bitNum = Utils.GetBitNumOfItemShowTypeList(11300);

        // The order matters. Init needs m_combatRoot and m_combatPrearfab from InitInspector
        // before it instantiates the combat display.
        InitInspector();
        Init();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingBaoQiLingInit, InitShow);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingBaoQiLingSuccess, OnQiLingSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingBaoQiLingInit, InitShow);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingBaoQiLingSuccess, OnQiLingSuccess);
    }

    public override void OnDestroy()
    {
        OnDisable();
        // Pairs with Init, which sets this flag to true while the panel exists.
        GameManager.gameManager.PlayerDataPool.IsShowCombatInTipLayer = false;
        m_ItemCtrl              = null;
        m_QiLingGo              = null;
        m_MaxLevelSprite        = null;
        m_FakeObjEffectParent   = null;
        m_EffectPoints          = null;
        m_LingBaoLevel          = null;
        m_InfoLabel             = null;
        m_QiLingAttrNames       = null;
        m_QiLingAttrValues      = null;
        m_QiLingAttrRates       = null;
        m_LingBaoName           = null;
        m_TexFakeObj            = null;
        m_QiLingBtn             = null;
    }

    private void Init()
    {
        
        // Both areas stay hidden until the first InitShow calls SetQiLingGo.
        m_QiLingGo.SetActive(false);
        m_MaxLevelSprite.SetActive(false);
        m_InfoLabel.text = StrDictionary.GetClientDictionaryString(25224);
        //战力显示
        GameManager.gameManager.PlayerDataPool.IsShowCombatInTipLayer = true;
        // The combat prefab is instantiated under the combat root, and its CombatShow is used by
        // SetCombatPower.
        GameObject combatObj = NGUITools.AddChild(m_combatRoot, m_combatPrearfab, false);
        m_combatShow = CheckAndAddComp<CombatShow>(combatObj);
    }

    #endregion

    private void InitShow(int nId)
    {
        CurId=nId;
        InitLingBaoPanel(nId);
    }
    /// <summary>
    /// 初始化灵宝面板
    /// </summary>
    private void InitLingBaoPanel(int nId)
    {
        // Any missing unit or table row aborts the fill and leaves earlier content in place.
        SMDLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(nId);
        if (unit == null) return;
        Tab_LingBaoBase tabBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(unit.Id);
        if(tabBase==null) return;
        // The type row is keyed by the unit id divided by ten. For example, unit 123 reads type
        // row 12.
        Tab_LingBaoType tabType = DataInstance<Tab_LingBaoType>.Instance.GetDataById(unit.Id / 10);
        if(tabType==null) return;
        // The prayer row, which holds the cost item and the default value for locked attributes,
        // is keyed by the base row's Type.
        Tab_LingBaoQiLing tabQiLing = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(tabBase.Type);
        if(tabQiLing==null) return;
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/LingBao/" + tabType.BgSpriteName, m_BgTexture));

        m_LingBaoName.text  = tabBase.Name;

        //祈灵道具
        m_ItemId            = tabQiLing.ItemId;
        // Stored so that OnQiLingBtnClick can check the cost without looking the table up again.
        m_ItemCount         = tabQiLing.ItemCount;

        SetQiLingGo(unit);              // 祈灵区域
        SetCombatPower(unit.Id);        // 战力显示
        SetQiLingBtn(tabQiLing.ItemId,tabQiLing.ItemCount);          // 祈灵按钮区域
        SetLingBaoLevel(unit.Level);    // 灵宝等级
        SetQiLingAttr(unit.Id);         // 祈灵属性
        SetBigIcon(tabBase.Type);       // 灵宝大图
    }

    /// <summary>
    /// 设置战力
    /// </summary>
    private void SetCombatPower(int nId)
    {
        m_combatShow.SetCombat(LingBaoData.GetQiLingCombatPower(nId, false), false, true, 0);
    }

    /// <summary>
    /// 祈灵按钮区域
    /// </summary>
    private void SetQiLingBtn(int nItemId, int nItemCount)
    {
        // The item shown carries the owned count, not the cost, so the control can display owned
        // against needed.
        CItem item = new CItem();
        item.ItemId = nItemId;
        
        // 道具状态
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId);
        // The button is enabled only when the backpack holds at least the required count. For
        // example, owning 2 of 3 disables it.
        if (itemCount < nItemCount)
        {
            m_QiLingBtn.isEnabled = false;
        }
        else
        {
            m_QiLingBtn.isEnabled = true;
        }
        item.ItemCount = itemCount;
        
        m_ItemCtrl.ChangeItem(item, bitNum);
        m_ItemCtrl.SetNeedCount(nItemCount);
        m_ItemCtrl.SetBtnOnClickNoneBtn();
    }

    /// <summary>
    /// 祈灵区域
    /// </summary>
    private void SetQiLingGo(SMDLingBaoUnit vUnit)
    {
        Tab_LingBaoBase tabBase     = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(vUnit.Id);
        if(tabBase==null) return;
        // The panel counts as maxed only when the unit has every attribute the base row lists and
        // each one has rate 10000. For example, four attributes all at 10000 show the max frame,
        // while any lower rate, or fewer attributes than the table lists, shows the prayer area.
        int             attrCount   = tabBase.AttrIdList.Count;
        if (attrCount == vUnit.AttrList.Count)
        {
            // 属性数量与灵宝属性数量相等的情况下, 检测灵宝属性倍率
            int maxCount = 0;
            for (int i = 0; i < vUnit.AttrList.Count; i++)
            {
                int rate = vUnit.AttrList[i].Rate;
                if (rate == 10000)
                {
                    maxCount++;
                }
            }
            if (maxCount == vUnit.AttrList.Count)
            {
                // 全满了
                m_QiLingGo.SetActive(false);
                m_MaxLevelSprite.SetActive(true);
            }
            else
            {
                // 没全满
                m_QiLingGo.SetActive(true);
                m_MaxLevelSprite.SetActive(false);
            }
        }
        else
        {
            m_QiLingGo.SetActive(true);
            m_MaxLevelSprite.SetActive(false);
        }
    }

    /// <summary>
    /// 灵宝等级
    /// </summary>
    private void SetLingBaoLevel(int nLevel)
    {
        m_LingBaoLevel.text = "Lv." + nLevel;
    }

    /// <summary>
    /// 灵宝大图
    /// </summary>
    private void SetBigIcon(int nId)
    {
        // The big image is the render texture of the camera on the scene's fake-object root, not
        // an image chosen by id.
        m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
    }

    /// <summary>
    /// 祈灵属性
    /// </summary>
    private void SetQiLingAttr(int nId)
    {
        SMDLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(nId);
        if (unit == null) return;
        Tab_LingBaoBase tabBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(unit.Id);
        if(tabBase==null) return;

        //根据系统Id 和灵宝Id 在Tab_LingBaoLevelUp查询锻造相关属性,附灵次数，锻造等级等。
        Tab_LingBaoLevelUp tabLingBaoLevelUp = DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
        if(tabLingBaoLevelUp==null) return;
        
        Tab_LingBaoQiLing tabQiLing = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(tabBase.Type);
        if(tabQiLing==null) return;

        // 属性值字典, 保存每项属性的锻造前初始值
        Dictionary<int, int> dicBaseValue = new Dictionary<int, int>();

        // 已有属性数
        int haveAttrCount = 0;

        // 缺失属性Id
        List<int> LackAttrIdList = new List<int>();

        
        // 属性值转字典
        for (int i = 0; i < tabBase.AttrIdList.Count; i++)
        {
            int attrId = tabBase.AttrIdList[i];
            int baseValue = tabBase.AttrValueList[i];
            
            // If an attribute id appears twice, the first base value is kept.
            if (!dicBaseValue.ContainsKey(attrId))
            {
                dicBaseValue.Add(attrId, baseValue);
            }
        }
        
        // 检查面板要显示的属性数量是否一致
        for (int i = 0; i < tabBase.AttrIdList.Count; i++)
        {
            int attrId = tabBase.AttrIdList[i];
            bool isAttrId = false;
            for (int j = 0; j < unit.AttrList.Count; j++)
            {
                int attrId2 = unit.AttrList[j].AttrId;
                if (attrId2 == attrId)
                {
                    isAttrId = true;
                    break;
                }
            }
            
            if (!isAttrId)
            {
                // 把缺失的属性Id保存起来, 用默认值来显示
                LackAttrIdList.Add(attrId);
            }
        }
        

        // 属性界面
        for (int i = 0; i < m_QiLingAttrNames.Length; i++)
        {
            int attrId;
            int rate;
            
            // Rows below unit.AttrList.Count show owned attributes, and later rows show locked
            // ones.
            if (i < unit.AttrList.Count)
            {
                attrId  = unit.AttrList[i].AttrId;
                rate    = unit.AttrList[i].Rate;

                // A negative id or rate stops the whole fill, leaving this row and the rows after
                // it unchanged.
                if (attrId < 0 || rate < 0)
                {
                    return;
                }
                
                // 属性名
                m_QiLingAttrNames[i].text   = StrDictionary.GetClientDictionaryString(attrId) + ":";

                // 属性值
                m_QiLingAttrValues[i].text  = "+"+UIManager.GetAttrValueTxt(dicBaseValue[attrId] * rate / 10000, (EPropertyType)attrId);

                // 储值
                m_QiLingAttrRates[i].text   = string.Format("({0}%)", rate / 100);

                // The rate becomes a whole percent for colour banding. For example, 3550 becomes
                // 35, which is blue. Rates under 100 become 0, match no band and keep the label's
                // previous colour.
                rate /= 100;
                if (rate > 0  && rate <= 20)
                {
                    SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_White);
                    SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_White);
                    SetLabelColor(m_QiLingAttrRates[i], m_UnLockColor_White);
                }
                else if (rate > 20 && rate <= 40)
                {
                    SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Blue);
                    SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Blue);
                    SetLabelColor(m_QiLingAttrRates[i], m_UnLockColor_Blue);
                }
                else if (rate > 40 && rate <= 60)
                {
                    SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Purple);
                    SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Purple);
                    SetLabelColor(m_QiLingAttrRates[i], m_UnLockColor_Purple);
                }
                else if (rate > 60 && rate <= 80)
                {
                    SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Orange);
                    SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Orange);
                    SetLabelColor(m_QiLingAttrRates[i], m_UnLockColor_Orange);
                }
                else if (rate > 80 && rate <= 100)
                {
                    SetLabelColor(m_QiLingAttrNames[i], m_UnLockColor_Red);
                    SetLabelColor(m_QiLingAttrValues[i], m_UnLockColor_Red);
                    SetLabelColor(m_QiLingAttrRates[i], m_UnLockColor_Red);
                }
            }
            else
            {
                // 显示缺失属性
                for (int j = haveAttrCount; j < LackAttrIdList.Count; j++)
                {
                    attrId = LackAttrIdList[j];
                    if (attrId < 0)
                    {
                        continue;
                    }

                    // Locked rows use the prayer table's default rate instead of a unit rate, with
                    // the same divide by 10000, and are drawn in the grey lock colour.
                    int value    = tabQiLing.DefaultAttrValue;

                    m_QiLingAttrNames[i].text   = StrDictionary.GetClientDictionaryString(attrId) + ":";
                    m_QiLingAttrValues[i].text  = "+"+UIManager.GetAttrValueTxt(dicBaseValue[attrId] * value / 10000, (EPropertyType)attrId);
                    m_QiLingAttrRates[i].text   = StrDictionary.GetClientDictionaryString(1663019);
                    SetLabelColor(m_QiLingAttrNames[i], m_LockColor);
                    SetLabelColor(m_QiLingAttrValues[i], m_LockColor);
                    SetLabelColor(m_QiLingAttrRates[i], m_LockColor);

                    haveAttrCount++;
                    break;
                }
            }
        }
    }
    
    /// <summary>
    /// 设置Label颜色
    /// </summary>
    private void SetLabelColor(UILabel nLabel, string nColor)
    {
        nLabel.color = Utils.GetColorByString(nColor);
    }
    

    /// <summary>
    /// 设置特效
    /// </summary>
    private void SetEffect(int nId)
    {
        // Called only from OnQiLingSuccess, so effects play after a successful prayer and not on
        // the first fill.
        SMDLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(nId);
        // 属性横线动效
        if (unit != null)
        {
            // 检测满属性
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("WSUIeffect/");
            sb.Append(EFFECT_NAME_HENGXIAN);
            string strHEFFEct = sb.ToString();
            MyStrBuilder.Recycle(sb);
            for (int i = 0; i < unit.AttrList.Count; i++)
            {
                int rate = unit.AttrList[i].Rate;
                if (rate < 0)
                {
                    continue;
                }
                // A row that reaches 10000 is flagged and played once. Rows below 10000 play on
                // every success. A row already flagged plays nothing on later successes.
                if (rate == 10000)
                {
                    if (!m_MaxRate[i])
                    {
                        m_MaxRate[i] = true;
                        EffectManager.Instance.CreateEffect(strHEFFEct, m_EffectPoints[i], 0, EFFECT_NAME_HENGXIAN, 2000);
                    }
                }
                if (!m_MaxRate[i])
                {
                    // 通用特效
                    EffectManager.Instance.CreateEffect(strHEFFEct, m_EffectPoints[i], 0, EFFECT_NAME_HENGXIAN, 2000);
                }
            }

            // 大图特效
            sb = MyStrBuilder.Get();
            sb.Append("WSUIeffect/");
            sb.Append(EFFECT_NAME_ITEM);
            string strEffec = sb.ToString();
            MyStrBuilder.Recycle(sb);
            // The item and big-image effects play once per success, regardless of the rates.
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", m_itemEffectRoot, 0, "WS_UI_djshiyong_01_Tip", 1000);
            EffectManager.Instance.CreateEffect(strEffec, m_FakeObjEffectParent, 0, EFFECT_NAME_ITEM, 5000);
        }
    }

    #region 点击事件
    
    /// <summary>
    /// 祈灵成功时刷新界面
    /// </summary>
    private void OnQiLingSuccess(int nId)
    {
        // Repeats InitLingBaoPanel's lookups and fills, then adds SetEffect. It does not change
        // CurId.
        SMDLingBaoUnit unit = LingBaoData.GetLingBaoUnitById(nId);
        if (unit == null) return;
        Tab_LingBaoBase tabBase         = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(unit.Id);
        if (tabBase == null) return;
        Tab_LingBaoType tabType         = DataInstance<Tab_LingBaoType>.Instance.GetDataById(unit.Id / 10);
        if(tabType==null) return;
        Tab_LingBaoQiLing tabQiLing     = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(tabBase.Type);
        if(tabQiLing==null) return;
        
        //祈灵道具
        m_ItemId        = tabQiLing.ItemId;
        m_ItemCount     = tabQiLing.ItemCount;

        SetQiLingGo(unit);              // 祈灵区域
        SetCombatPower(unit.Id);        // 战力显示
        SetQiLingBtn(tabQiLing.ItemId, tabQiLing.ItemCount);          // 祈灵按钮区域
        SetLingBaoLevel(unit.Level);    // 灵宝等级
        SetQiLingAttr(unit.Id);         // 祈灵属性
        SetBigIcon(tabBase.Type);       // 灵宝大图
        SetEffect(unit.Id);             // 设置特效
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public  void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.LingBaoQiLing);
    }

    /// <summary>
    /// 帮助按钮
    /// </summary>
    public void OnHelpBtnClick()
    {
        // Literal backslash-n sequences in the dictionary text are turned into real line breaks
        // before the tip opens.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(25223).Replace("\\n","\n"),
            StrDictionary.GetClientDictionaryString(25222), 
            NGUIText.Alignment.Left, 0);
    }

    /// <summary>
    /// 祈灵按钮
    /// </summary>
    public void OnQiLingBtnClick()
    {
        // The count is checked against the current backpack, so a press while short of the item
        // sends nothing.
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_ItemId);
        if (itemCount < m_ItemCount)
        {
            return;
        }
        CG_LingBaoQiLing_Ask msg = new CG_LingBaoQiLing_Ask();
        msg.Id = CurId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    #endregion
}
