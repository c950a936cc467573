/*
 * Drives the level-up panel for the JiLing TelvarelJie track from the player's current level and
 * the table rows for that level and the next. It shows icons lit up to the level, the current and
 * next level text, per-attribute values with deltas, and the item cost of the next step. When the
 * bag holds too few cost items, it also shows a second item from the backpack that covers the
 * shortfall. The two affordability flags set while drawing decide what the level-up button does:
 * send a request, show a tip, or ask for confirmation. The success event redraws the panel and
 * plays effects.
 */
using Shark;
using Games.Item;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class JiLingTelvarelJieUI : ComponentBase
{
    /// <summary>
    /// One icon per level; icon i is shown when the level is at least i + 1.
    /// </summary>
    private GameObject[] m_Icons;
    private UILabel m_lblLevel;
    private UIItemCtrl m_ItemCtrl;
    private UIItemCtrl m_ItemCtrl2;
    private UILabel m_lblMoney1;
    private UILabel m_lblMoney2;
    private UILabel m_lblCurLevel;
    private UILabel m_lblNextLevel;
    private UILabel[] m_lblCurAttr;
    private UILabel[] m_lblNextAttr;
    private UILabel[] m_lblAttrName;
    private GameObject m_Quality;
    private GameObject m_ItemTitle;
    private GameObject m_CostGo;
    private GameObject m_MaxGo;
    private GameObject m_RedPoint;
    private GameObject m_RealityMoneyGo;
    private GameObject[] m_AttrEffectPoints;
    private GameObject[] m_Arrows;
    private GameObject m_BigEffect;

    /// <summary>
    /// Written by UpdateAttr and read by OnLevelUpBtnClick; both start true until the first draw.
    /// </summary>
    private bool m_IsCostEnough;
    private bool m_IsBenTiCostEnough;

    private string BIG_EFFECT_NAME;
    private string EFFECT_NAME_HENGXIAN;
    private string EFFECT_ITEM_USE;

    private int m_BitNum;

    /// <summary>
    /// Read through on every access, so each draw sees the pool's current data.
    /// </summary>
    JiLingData JiLingData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.JiLingData;
        }
    }

    /// <summary>
    /// The array sizes fix how many inspector entries InitInspector consumes, so this must run
    /// before it.
    /// </summary>
    void InitAttr()
    {
        m_Icons = new GameObject[12];
        m_lblCurAttr = new UILabel[3];
        m_lblNextAttr = new UILabel[3];
        m_lblAttrName = new UILabel[3];
        m_AttrEffectPoints = new GameObject[4];
        m_Arrows = new GameObject[4];

        m_IsCostEnough = true;
        m_IsBenTiCostEnough = true;
        BIG_EFFECT_NAME = "WS_UI_ZC_zfshengji_01_tip";
        EFFECT_NAME_HENGXIAN = "WS_UI_shuxingtisheng_01_tip";
        EFFECT_ITEM_USE = "WS_UI_djshiyong_01_Tip";
    }

    private UICommonTitle m_title;

    /// <summary>
    /// Object layout: 0-11 icons, 12 and 13 cost item slots, 14 title, 15 cost root, 16 max root,
    /// 17 red point, 18 second-cost root, 19-22 effect points, 23-26 arrows, 27 big effect. Labels:
    /// 0-4 single labels, 5-7 current values, 8-10 next deltas, 11-13 attribute names.
    /// </summary>
    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> gameObjs = attrList.m_lstGameObj;
        List<UILabel> lables = attrList.m_lstLabel;
        List<UIButton> btns = attrList.m_lstUIButton;
        List<UISprite> sprites = attrList.m_lstSprite;

        //Icons
        for (int i = 0; i < m_Icons.Length; i++)
        {
            m_Icons[i] = gameObjs[i];
        }
        //Btns
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(gameObjs[12]);
        m_ItemCtrl2 = CheckAndAddComp<UIItemCtrl>(gameObjs[13]);
        m_title = CheckAndAddComp<UICommonTitle>(gameObjs[14]);
        m_title.Init(613, true, false, MONEYTYPE.MONEY_BINDTOKEN, MONEYTYPE.MONEY_BINDCASH, MONEYTYPE.MONEY_STONE);

        m_CostGo = gameObjs[15];
        m_MaxGo = gameObjs[16];

        m_RedPoint = gameObjs[17];
        m_RealityMoneyGo = gameObjs[18];

        for (int i = 0; i < m_AttrEffectPoints.Length; i++)
        {
            m_AttrEffectPoints[i] = gameObjs[19 + i];
        }

        for (int i = 0; i < m_Arrows.Length; i++)
        {
            m_Arrows[i] = gameObjs[23 + i];
        }
        m_BigEffect = gameObjs[27];
        //Lables
        m_lblLevel = lables[0];
        m_lblMoney1 = lables[1];
        m_lblMoney2 = lables[2];
        m_lblCurLevel = lables[3];
        m_lblNextLevel = lables[4];
        for (int i = 0; i < m_lblCurAttr.Length; i++)
        {
            m_lblCurAttr[i] = lables[5 + i];
        }
        for (int i = 0; i < m_lblNextAttr.Length; i++)
        {
            m_lblNextAttr[i] = lables[8 + i];
        }
        for (int i = 0; i < m_lblAttrName.Length; i++)
        {
            m_lblAttrName[i] = lables[11 + i];
        }
        btns[0].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
    }

    /// <summary>
    /// InitAttr allocates the arrays before InitInspector fills them, and Init draws them only
    /// after both have run.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(15002);
        InitAttr();
        InitInspector();
        Init();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingTelvarelJieLevelUpSuccess, OnLevelUpSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingTelvarelJieLevelUpSuccess, OnLevelUpSuccess);
        // Clears every effect created under this group so that no effect outlives the panel.
        EffectManager.Instance.RemoveByGroupName("uieffect_jilingjingjie");
    }

    void Init()
    {
        UpdateLevelIcon();
        UpdateLevelLabel();
        UpdateAttr();
    }

    void UpdateLevelIcon()
    {
        // Level 0 looks up row 1 only so a row exists; all icons are then hidden.
        Tab_JiLingTelvarelJie telvarelJieDataByLevel = DataInstance<Tab_JiLingTelvarelJie>.Instance.GetDataById(JiLingData.TelvarelJieLevel == 0 ? 1 : JiLingData.TelvarelJieLevel);
        if (telvarelJieDataByLevel == null)
        {
            return;
        }
        if (JiLingData.TelvarelJieLevel == 0)
        {
            for (int i = 0; i < m_Icons.Length; i++)
            {
                m_Icons[i].gameObject.SetActive(false);
            }
            return;
        }
        // The row's Level is the current level. For example, level 3 gives index 2, so icons 0-2
        // are shown; an index outside 0-11 leaves the icons unchanged.
        int nextLevel = telvarelJieDataByLevel.Level;
        int nextIndex = nextLevel - 1;
        if (nextIndex < 0 || nextIndex >= m_Icons.Length)
        {
            return;
        }
        for (int i = 0; i < m_Icons.Length; i++)
        {
            if (i <= nextIndex)
            {
                m_Icons[i].gameObject.SetActive(true);
            }
            else
            {
                m_Icons[i].gameObject.SetActive(false);
            }
        }
    }

    private void UpdateLevelLabel()
    {
        Tab_JiLingTelvarelJie telvarelJieDataByLevel = DataInstance<Tab_JiLingTelvarelJie>.Instance.GetDataById(JiLingData.TelvarelJieLevel == 0 ? 1 : JiLingData.TelvarelJieLevel);
        if (telvarelJieDataByLevel == null)
        {
            return;
        }
        UIManager.SetLabel(m_lblLevel, telvarelJieDataByLevel.Info);
    }

    void FireEffect()
    {
        // Uses the real level without the 0-to-1 mapping, so no effect plays when that row is
        // missing.
        Tab_JiLingTelvarelJie telvarelJieCurData = DataInstance<Tab_JiLingTelvarelJie>.Instance.GetDataById(JiLingData.TelvarelJieLevel);
        if (telvarelJieCurData == null)
        {
            return;
        }

        StringBuilder sb = MyStrBuilder.Get();
        sb.Append("WSUIeffect/");
        sb.Append(EFFECT_ITEM_USE);
        var url = sb.ToString();
        MyStrBuilder.Recycle(sb);
        // m_RealityMoneyGo and m_lastHaveCount1 still hold the state from before the level-up,
        // because OnLevelUpSuccess calls this before UpdateAttr. The first slot only gets an
        // effect if some cost items were held.
        if (m_RealityMoneyGo.activeSelf)
        {
            if (m_lastHaveCount1 > 0)
            {
                EffectManager.Instance.CreateEffect(url, m_ItemCtrl.gameObject, -1, "uieffect_jilingjingjie");
            }
            EffectManager.Instance.CreateEffect(url, m_ItemCtrl2.gameObject, -1, "uieffect_jilingjingjie");
        }
        else
        {
            EffectManager.Instance.CreateEffect(url, m_ItemCtrl.gameObject, -1, "uieffect_jilingjingjie");
        }

        sb = MyStrBuilder.Get();
        sb.Append("WSUIeffect/");
        sb.Append(BIG_EFFECT_NAME);
        url = sb.ToString();
        MyStrBuilder.Recycle(sb);
        EffectManager.Instance.CreateEffect(url, m_BigEffect, -1, "uieffect_jilingjingjie");

        sb = MyStrBuilder.Get();
        sb.Append("WSUIeffect/");
        sb.Append(EFFECT_NAME_HENGXIAN);
        url = sb.ToString();
        MyStrBuilder.Recycle(sb);
        for (int i = 0; i < m_AttrEffectPoints.Length; i++)
        {
            EffectManager.Instance.CreateEffect(url, m_AttrEffectPoints[i], 0, "uieffect_jilingjingjie");
        }
    }

    /// <summary>
    /// At level 0 both lookups resolve to row 1, so the next row exists and the cost panel is
    /// shown. A missing next row means the top level was reached.
    /// </summary>
    void UpdateAttr()
    {
        Tab_JiLingTelvarelJie telvarelJieCurData = DataInstance<Tab_JiLingTelvarelJie>.Instance.GetDataById(JiLingData.TelvarelJieLevel == 0 ? 1 : JiLingData.TelvarelJieLevel);
        if (telvarelJieCurData == null)
        {
            return;
        }
        Tab_JiLingTelvarelJie telvarelJieNextData = DataInstance<Tab_JiLingTelvarelJie>.Instance.GetDataById(JiLingData.TelvarelJieLevel + 1);
        if (telvarelJieNextData == null)
        {
            //阶级满了
            UIManager.SetLabel(m_lblCurLevel, telvarelJieCurData.Info);
            // With the next-level column hidden, the current level and value labels move to x 60.
            m_lblCurLevel.transform.localPosition = new Vector3(60, 0, 0);
            m_lblNextLevel.gameObject.SetActive(false);
            // Attribute positions index the three-element label arrays, so AttrIDList must not
            // exceed three entries. A negative id skips its slot and leaves that label's earlier
            // text.
            for (int i = 0; i < telvarelJieCurData.AttrIDList.Count; i++)
            {
                int curId = telvarelJieCurData.AttrIDList[i];
                int curValue = telvarelJieCurData.AttrValueList[i];
                if (curId < 0)
                {
                    continue;
                }
                UIManager.SetLabel(m_lblAttrName[i], StrDictionary.GetClientDictionaryString(curId) + ":");
                UIManager.SetLabel(m_lblCurAttr[i], curValue.ToString());
                m_lblNextAttr[i].gameObject.SetActive(false);
                m_lblCurAttr[i].transform.localPosition = new Vector3(60, 0, 0);
            }
            for (int i = 0; i < m_Arrows.Length; i++)
            {
                m_Arrows[i].SetActive(false);
            }
            m_CostGo.SetActive(false);
            m_MaxGo.SetActive(true);
            m_RedPoint.SetActive(false);
        }
        else
        {
            // The cost comes from the next row and the backup item from the current row. An
            // invalid value returns early and leaves the cost display and the flags as they were.
            int costId = telvarelJieNextData.ItemID;
            int costCount = telvarelJieNextData.ItemCount;
            if (costId < 0 || costCount <= 0)
            {
                return;
            }
            int realityId = telvarelJieCurData.RealityItemID;
            if (realityId < 0)
            {
                return;
            }
            m_CostGo.SetActive(true);
            m_MaxGo.SetActive(false);
            Games.Item.CItem costItem = new Games.Item.CItem();
            costItem.ItemId = costId;
            m_ItemCtrl.ChangeItem(costItem, m_BitNum);
            m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            int haveCount = JiLingData.GetCountInFenShenBag(costId);
            m_lastHaveCount1 = haveCount;
            // Shortfall example: cost 10 and 4 held gives diff 6; with 5 backup items the backup
            // is short and both amounts show as 4/10 and 5/6 in the [F93F4C] colour.
            int diff = costCount - haveCount;
            if (diff > 0)
            {
                m_IsCostEnough = false;
                m_RedPoint.SetActive(false);

                Games.Item.CItem realityItem = new Games.Item.CItem();
                realityItem.ItemId = realityId;
                m_ItemCtrl2.ChangeItem(realityItem, m_BitNum);
                m_ItemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();

                m_RealityMoneyGo.SetActive(true);
                UIManager.SetLabel(m_lblMoney1, string.Format("[F93F4C]{0}[-][FBFFFF]/{1}[-]", haveCount, costCount));
                int realityCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(realityId);
                if (realityCount < diff)
                {
                    m_IsBenTiCostEnough = false;
                    UIManager.SetLabel(m_lblMoney2, string.Format("[F93F4C]{0}[-][FBFFFF]/{1}[-]", realityCount, diff));
                }
                else
                {
                    m_IsBenTiCostEnough = true;
                    UIManager.SetLabel(m_lblMoney2, string.Format("[34BA45]{0}[-][FBFFFF]/{1}[-]", realityCount, diff));
                }
            }
            else
            {
                // m_IsBenTiCostEnough is left as it is here; it is only read when m_IsCostEnough
                // is false.
                m_IsCostEnough = true;

                m_RealityMoneyGo.SetActive(false);
                UIManager.SetLabel(m_lblMoney1, string.Format("[34BA45]{0}[-][FBFFFF]/{1}[-]", haveCount, costCount));
                m_RedPoint.SetActive(true);
            }

            // At level 0 the panel shows row 1's values with no deltas and no arrows.
            if (JiLingData.TelvarelJieLevel == 0)
            {
                UIManager.SetLabel(m_lblCurLevel, telvarelJieCurData.Info);
                m_lblNextLevel.gameObject.SetActive(false);
                for (int i = 0; i < telvarelJieCurData.AttrIDList.Count; i++)
                {
                    int curId = telvarelJieCurData.AttrIDList[i];
                    int curValue = telvarelJieCurData.AttrValueList[i];
                    if (curId < 0)
                    {
                        continue;
                    }
                    UIManager.SetLabel(m_lblAttrName[i], StrDictionary.GetClientDictionaryString(curId) + ":");
                    UIManager.SetLabel(m_lblCurAttr[i], curValue.ToString());
                    m_lblNextAttr[i].gameObject.SetActive(false);
                }
                for (int i = 0; i < m_Arrows.Length; i++)
                {
                    m_Arrows[i].SetActive(false);
                }
            }
            else
            {
                UIManager.SetLabel(m_lblCurLevel, telvarelJieCurData.Info);
                UIManager.SetLabel(m_lblNextLevel, telvarelJieNextData.Info);
                m_lblNextLevel.gameObject.SetActive(true);
                // The next row's lists are indexed by the current row's count. For example, a
                // current value of 100 and a next value of 150 give the label "+50". A negative id
                // on either side skips the slot.
                for (int i = 0; i < telvarelJieCurData.AttrIDList.Count; i++)
                {
                    int curId = telvarelJieCurData.AttrIDList[i];
                    int curValue = telvarelJieCurData.AttrValueList[i];
                    int nextId = telvarelJieNextData.AttrIDList[i];
                    int nextValue = telvarelJieNextData.AttrValueList[i];
                    if (curId < 0 || nextId < 0)
                    {
                        continue;
                    }
                    UIManager.SetLabel(m_lblAttrName[i], StrDictionary.GetClientDictionaryString(curId) + ":");
                    UIManager.SetLabel(m_lblCurAttr[i], curValue.ToString());
                    UIManager.SetLabel(m_lblNextAttr[i], "+" + (nextValue - curValue));
                    m_lblNextAttr[i].gameObject.SetActive(true);
                }
                for (int i = 0; i < m_Arrows.Length; i++)
                {
                    if (!m_Arrows[i].activeSelf)
                    {
                        m_Arrows[i].SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Bag count of the cost item from the last UpdateAttr, read by FireEffect.
    /// </summary>
    int m_lastHaveCount1 = 0;

    /// <summary>
    /// FireEffect runs before UpdateAttr so that it sees the pre-upgrade counts.
    /// </summary>
    void OnLevelUpSuccess()
    {
        UpdateLevelIcon();
        UpdateLevelLabel();

        FireEffect();
        UpdateAttr();
    }

    /// <summary>
    /// If the bag covers the cost, the request is sent. If the backup item is also short, a tip is
    /// shown. Otherwise the request is sent directly when the player earlier opted out of
    /// confirmation, or after an OK/Cancel box whose OK calls SetIsTelvarelJieEnough.
    /// </summary>
    void OnLevelUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        bool isCheck = GameManager.gameManager.PlayerDataPool.JilLingTelvarelJieLevelUpIsCheck;
        if (m_IsCostEnough)
        {
            SendTelvarelJieMessage();
        }
        else
        {
            if (!m_IsBenTiCostEnough)
            {
                MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(30050100));
            }
            else
            {
                if (isCheck)
                {
                    SendTelvarelJieMessage();
                }
                else
                {
                    string detail = StrDictionary.GetClientDictionaryString(30050200);
                    string tipStr = StrDictionary.GetClientDictionaryString(11415);
                    MessageBoxLogic.OpenOptionOkCancelBox(detail, null, SetIsTelvarelJieEnough, null, tipStr, NGUIText.Alignment.Center, -1, -1, StrDictionary.GetClientDictionaryString(2010013), StrDictionary.GetClientDictionaryString(2010014));
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
                }
            }
        }
    }

    /// <summary>
    /// A non-null vObj is converted to bool and stored as the skip-confirmation preference; null
    /// leaves it unchanged. The request is sent in either case.
    /// </summary>
    void SetIsTelvarelJieEnough(System.Object vObj)
    {
        if (vObj != null)
        {
            bool bIsNoTip = System.Convert.ToBoolean(vObj);
            GameManager.gameManager.PlayerDataPool.JilLingTelvarelJieLevelUpIsCheck = bIsNoTip;
        }
        SendTelvarelJieMessage();
    }

    /// <summary>
    /// The request carries no fields set here.
    /// </summary>
    private void SendTelvarelJieMessage()
    {
        CG_JiLingTelvarelJieLevelUp cgMsg = new CG_JiLingTelvarelJieLevelUp();
        NetworkSystem.Instance.SendMessage(cgMsg);
    }
}
