/*
 * A card training panel shows one card's icon, 3D model, attributes, level and fragment cost, and
 * handles the activate or level-up, synthesis and tips buttons. Awake binds the prefab references
 * and registers for two events. InitInfo fully redraws the panel for a selected card, and
 * UpdateInfo refreshes it after a server reply. Owned cards (level above zero) go through
 * InitCardInfo, which shows level-based attributes, while unowned cards show base attributes and
 * an activation cost. The hasCount and needCount fields carry the fragment check from
 * SetCostItemCtrl to LevelUpBtnOnClick, which sends the level-up request.
 */
using Games.GlobeDefine;
using Games.Item;
using Shark;
using System.Text;
using Games;
using UnityEngine;

using Games.FakeObject;
/// <summary>
/// 卡牌培养界面
/// </summary>
public class CardTrainPanel : ComponentBase
{
    UICommonTitle m_title;
    UIModel m_model;
    GameObject m_combatObj;
    UIItemCtrl m_itemCtrl;
    UIGrid m_attrGrid;
    GameObject m_levelupTotalRoot;
    GameObject m_levelupSubRoot;
    GameObject m_maxLevelIconObj;
    GameObject m_levelUpBtnObj;
    GameObject m_itemBgObj;
    GameObject m_effectRoot;
    GameObject m_arrow;
    GameObject m_LvlEffectRoot;
    GameObject m_LevelEffect;
    GameObject m_SynthesisBtn;
    GameObject m_CardCompoundDialog;
    GameObject m_CardTipsPanel;

    UILabel m_nameLabel;
    UILabel m_combatLabel;
    UILabel m_descLabel;
    UILabel m_attTitleLabel;
    UILabel m_btnLabel;
    UILabel m_curLevelLabel;
    UILabel m_nextLevelLabel;
    UILabel m_maxLevelLabel;

    UISprite m_qualityIcon;
    UISprite m_CardIconSprite;
    UISprite m_QualitySpr1;
    UISprite m_QualitySpr2;

    GameObject m_btnEffectRoot;
    GameObject m_btnRedPoint;

    /// <summary>
    /// Bit value computed once in Awake and passed to m_itemCtrl.ChangeItem each time the cost item
    /// is redrawn.
    /// </summary>
    private int m_BitNum = 0;
    /// <summary>
    /// -1 means no card has been selected yet; UpdateInfo then accepts any card id, and afterwards
    /// ignores events for other cards.
    /// </summary>
    private int m_CardID = -1;
    /// <summary>
    /// Fragment count required for the next activation or level-up, as last written by
    /// SetCostItemCtrl with showNeedCount true.
    /// </summary>
    private int needCount = 0;
    /// <summary>
    /// Fragments the player holds for the current card, refreshed on every SetCostItemCtrl call and
    /// compared with needCount on click.
    /// </summary>
    private int hasCount = 0;

    private CardGameData m_cardGameData;

    private CombatShow m_CombatShow;
    private GameObject m_CombatTipLayerPref;

    /// <summary>
    /// Created lazily by InitInfo and reused for later cards; hidden in OnDestroy.
    /// </summary>
    public Games.FakeObject.FakeObject m_FakeObj;

    public override void Awake()
    {
        // m_BitNum must be set before any SetCostItemCtrl call, so it is computed before the
        // handlers are registered.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6601);
        m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
        SetAttributes();
        // The level effect stays hidden until SetLevelUpLabel decides whether it should show.
        m_LvlEffectRoot.SetActive(false);
        // Awake calls OnEnable itself, so the event handlers are registered as soon as the panel
        // is built.
        OnEnable();
    }
    private void SetAttributes()
    {
        // Every reference below is read by fixed index, so the order of the prefab's object,
        // label, sprite and button lists must match these indices exactly.
        var attr = GetAttrList();
        m_title = CheckAndAddComp<UICommonTitle>(attr.m_lstGameObj[0]);
        m_title.Init(487, true, false, Shark.MONEYTYPE.MONEY_GOLD, Shark.MONEYTYPE.MONEY_DIAMOND,Shark.MONEYTYPE.MONEY_INTEGRAL);

        m_model = CheckAndAddComp<UIModel>(attr.m_lstGameObj[1]);
        m_combatObj = attr.m_lstGameObj[2];
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[3]);
        m_attrGrid = attr.m_lstGameObj[4].GetAndAddComponent<UIGrid>();
        m_levelupTotalRoot = attr.m_lstGameObj[5];
        m_levelupSubRoot = attr.m_lstGameObj[6];
        m_maxLevelIconObj = attr.m_lstGameObj[7];
        m_levelUpBtnObj = attr.m_lstGameObj[8];
        m_itemBgObj = attr.m_lstGameObj[9];
        m_effectRoot = attr.m_lstGameObj[10];
        m_arrow = attr.m_lstGameObj[11];
        m_CombatTipLayerPref = attr.m_lstGameObj[12];

        m_LvlEffectRoot = attr.m_lstGameObj[13];
        m_LevelEffect = attr.m_lstGameObj[14];
        m_btnEffectRoot = attr.m_lstGameObj[15];
        m_btnRedPoint = attr.m_lstGameObj[16];
        m_Texture = attr.m_lstGameObj[17].GetComponent<UITexture>();
        ItemEffect = attr.m_lstGameObj[18];//武器的UI特效
        m_SynthesisBtn = attr.m_lstGameObj[19];
        m_CardCompoundDialog = attr.m_lstGameObj[20];
        m_CardTipsPanel = attr.m_lstGameObj[21];

        m_nameLabel = attr.m_lstLabel[0];
        m_combatLabel = attr.m_lstLabel[1];
        m_descLabel = attr.m_lstLabel[2];
        m_attTitleLabel = attr.m_lstLabel[3];
        m_btnLabel = attr.m_lstLabel[4];
        m_curLevelLabel = attr.m_lstLabel[5];
        m_nextLevelLabel = attr.m_lstLabel[6];
        m_maxLevelLabel = attr.m_lstLabel[7];

        m_qualityIcon = attr.m_lstSprite[0];
        m_CardIconSprite = attr.m_lstSprite[1];
        m_QualitySpr1 = attr.m_lstSprite[2];
        m_QualitySpr2 = attr.m_lstSprite[3];

        // Button 0 is the shared activate/level-up button; its label text is switched between the
        // two modes by InitInfo and InitCardInfo.
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(LevelUpBtnOnClick));
        attr.m_lstUIButton[1].onClick.Add(new EventDelegate(SynthesisBtnClick));
        attr.m_lstUIButton[2].onClick.Add(new EventDelegate(ShowCardTipsPanel));
    }

    public override void OnEnable()
    {
        // The generic type arguments must match the ones in OnDisable, or the handlers would stay
        // registered.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitCardTrainInfo, InitInfo);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateCardTrainInfo, UpdateInfo);

        // Clears effects left in the "CardTrainEffect" group, which UpdateInfo uses for its
        // level-up effect, so an old effect does not replay when the panel is shown again.
        EffectManager.Instance.RemoveByGroupName("CardTrainEffect");
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitCardTrainInfo, InitInfo);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateCardTrainInfo, UpdateInfo);
    }
    public override void OnDestroy()
    {

        // Unregisters the handlers before the fake model is hidden, so no late event can redraw a
        // destroyed panel.
        OnDisable();

        if (m_FakeObj != null)
        {
            m_FakeObj.HideFakeObj(true);
        }
    }
    /// <summary>
    /// 初始化页面
    /// </summary>
    /// <param name="cardId">选中的卡牌</param>
    private void InitInfo(int cardId)
    {
        // The id is stored before the table lookup, so an unknown id still becomes the card that
        // UpdateInfo and the buttons act on.
        m_CardID = cardId;
        var cardBase = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(cardId);
        if (cardBase == null)
            return;

        UIManager.SetCardIcon(m_CardIconSprite, cardBase.CardIconName);
        var tempQua = m_cardGameData.GetCardQualitySprite(cardBase.InitQuality);
        // The lower quality frame uses the same sprite name as the upper one with the "_xia"
        // suffix added.
        UIManager.SetSprite(m_QualitySpr1, tempQua + "_xia");
        UIManager.SetSprite(m_QualitySpr2, tempQua);


        // The fake object is reused across cards; initFakeObject swaps its model to the new card's
        // FakeObjID.
        if (m_FakeObj == null)
        {
            m_FakeObj = new Games.FakeObject.FakeObject();
        }
        m_FakeObj.initFakeObject(cardBase.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow,
                null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX);
        // RENDER_MODE.RDTEX renders the model into the scene camera's target texture, which this
        // UITexture then shows.
        m_Texture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_Texture.gameObject.SetActive(true);

        m_descLabel.text = cardBase.CardDesc;
        // The quality icon is reset before either branch below, so that attribute boxes left by
        // the enhance panel while it was hidden do not overlap these.
        SetQualityIcon(cardBase.InitQuality);//不可见状态下 强化面板设置的属性框不隐藏 会造成属性重叠

        // A level above zero means the card is owned; otherwise the panel shows the activation
        // view.
        if (m_cardGameData.GetCardLevel(cardId)>0)
        {
            InitCardInfo(cardBase);
        }
        else
        {
            m_title.SetTitle(StrDictionary.GetClientDictionaryString(2011521));
            // Activation attributes come from a row id derived from the card id, e.g. cardId
            // 120000305 gives 305 * 100 = 30500.
            int attrID = cardId % 120000000 * 100;
            var cardAttr = DataInstance<Tab_ChapterCardLevelUp>.Instance.GetDataById(attrID);
            if (cardAttr == null)
                return;

            m_combatObj.SetActive(false);
            m_attTitleLabel.text = StrDictionary.GetClientDictionaryString(2011522);
            // With isActive true, SetProperty shows only base values, with no increase column.
            SetProperty(cardAttr, true);
            m_itemCtrl.gameObject.SetActive(true);
            m_itemBgObj.SetActive(true);
            m_levelUpBtnObj.SetActive(true);
            // Activation costs ActiveNeedCount fragments, while InitCardInfo uses the level-up
            // row's LevelUpNeedCount.
            SetCostItemCtrl(cardBase, true, cardBase.ActiveNeedCount);
            m_btnLabel.text = StrDictionary.GetClientDictionaryString(2011516);
            SetCardNameLabel(cardBase);  // 设置未拥有卡牌的的名称颜色
        }
        // The red point and button effect are refreshed on both paths, including for the
        // just-selected card.
        UpdateBtnRedPoint();
    }

    /// <summary>
    /// Builds the owned-card view: title, combat value, level row, level-based attributes, level-up
    /// cost and the button label. An early return on a missing level-up row leaves the cost item
    /// and name from the previous card.
    /// </summary>
    private void InitCardInfo(Shark.Tab_ChapterCardBase vCardBase)
    {
        if(vCardBase == null)
            return;

        m_title.SetTitle(StrDictionary.GetClientDictionaryString(2011518));
        SetCombatLabel(m_CardID);
        m_combatObj.SetActive(true);
        m_attTitleLabel.text = StrDictionary.GetClientDictionaryString(2011519);
        SetLevelUpLabel();

        var tempLvlLupId = m_cardGameData.GetCardLevelId(m_CardID);
        var cardAttr = DataInstance<Tab_ChapterCardLevelUp>.Instance.GetDataById(tempLvlLupId);

        if (cardAttr == null)
            return;

        var isMaxLevel = m_cardGameData.IsCardMaxLevel(m_CardID);
        // With isActive false, SetProperty scales the values with the card's level and adds the
        // per-level increase unless the card is at max level.
        SetProperty(cardAttr, false, isMaxLevel); // 设置属性刷新
        SetCostItemCtrl(vCardBase, true, cardAttr.LevelUpNeedCount);
        m_btnLabel.text = StrDictionary.GetClientDictionaryString(2011520);
        SetCardNameLabel(vCardBase);
    }

    /// <summary>
    /// Owned cards show "name+N" with N = level - 1, e.g. level 3 gives "+2" and level 1 gives
    /// "+0"; unowned cards show the plain name. Either way it is colored by InitQuality.
    /// </summary>
    private void SetCardNameLabel(Shark.Tab_ChapterCardBase vCardBase)
    {
        if(vCardBase == null)
            return;

        var name = vCardBase.CardName;
        if (m_cardGameData.GetCardLevel(vCardBase.ID) > 0)
        {
            StringBuilder tempBuilder = MyStrBuilder.Get();
            tempBuilder.Append(vCardBase.CardName);
            tempBuilder.Append("+");
            tempBuilder.Append(m_cardGameData.GetCardLevel(vCardBase.ID)-1);
            name = tempBuilder.ToString();
            // The pooled builder is returned only after ToString has copied its contents.
            MyStrBuilder.Recycle(tempBuilder);
        }
        var tempName = m_cardGameData.GetCardNameAndQualityColor(vCardBase.InitQuality, name);
        m_nameLabel.text = tempName;
    }
    /// <summary>
    /// needCount is overwritten only when showNeedCount is true, so a plain refresh keeps the
    /// previous requirement for the click check.
    /// </summary>
    private void SetCostItemCtrl(Shark.Tab_ChapterCardBase vCardBase, bool showNeedCount = false, int needCount = 0)
    {
        if(vCardBase == null)
            return;

        hasCount = m_cardGameData.GetCardCount(vCardBase.ID);
        var item = new CItem();
        item.ItemId = vCardBase.FragmentItemID;
        // The item shown is the card's fragment item with the held count, so the control compares
        // held count against needCount.
        item.ItemCount = hasCount;
        if (showNeedCount)
        {
            this.needCount = needCount;
            m_itemCtrl.SetNeedCount(needCount, true, false);
        }
        m_itemCtrl.ChangeItem(item, m_BitNum);
        m_itemCtrl.SetBtnOnClickNoneBtn();
        m_itemCtrl.SetShowGetWay(true);
    }

    private void UpdateBtnRedPoint()
    {
        // The button effect follows whether the card can be activated now, and the red point
        // follows the card data's own red-point check.
        m_btnEffectRoot.SetActive(m_cardGameData.CanCardActive(m_CardID));
        m_btnRedPoint.SetActive(m_cardGameData.CheckCardRedPointById(m_CardID));
    }
    /// <summary>
    /// 更新页面信息
    /// </summary>
    private void UpdateInfo(int cardId, bool isLevelUp = true)
    {
        // Events for another card are ignored once a card is selected, so a background update
        // cannot switch the displayed card.
        if (m_CardID != -1 && m_CardID != cardId)
            return;

        m_CardID = cardId;
        var cardBase = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(cardId);
        if(cardBase == null)
            return;

        if (isLevelUp)
        {
            // After a level-up the whole owned view is rebuilt, because the level, attributes,
            // cost and name all change.
            InitCardInfo(cardBase);

            // This effect is grouped under "CardTrainEffect" so that OnEnable can clear it.
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_KaPaiPeiYang_01", m_effectRoot, 0, "CardTrainEffect", 2000, null);
            var isMaxLevel = m_cardGameData.IsCardMaxLevel(cardId);
            // 非最大等级 的情况下 才播出的icon二级飘框效果【武器获取背包时的特效】
            if (!isMaxLevel)
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", ItemEffect, 0, "SkillEffect", 1000, null);
            }
            
        }
        else  //激活后无需重新设置等级信息
        { 
            // Only the held fragment count is refreshed here, with no need count passed, so
            // needCount stays as it was.
            SetCostItemCtrl(cardBase);
        }
        UpdateBtnRedPoint();
    }

    /// <summary>
    /// Writes the card's combat value, taken from the card data, into the combat label.
    /// </summary>
    public void SetCombatLabel(int m_cardId)
    {
       int tempCombatVal = m_cardGameData.GetCardCombatByID(m_cardId);
       m_combatLabel.text = tempCombatVal.ToString();
    }

    /// <summary>
    /// The parameter is a quality value used as an index into CardGameData.m_qualityIconResName, so
    /// it must fall within that array. Hiding m_levelupTotalRoot here means unowned cards never
    /// show the level row; SetLevelUpLabel turns it back on for owned ones.
    /// </summary>
    private void SetQualityIcon(int level)
    {
        m_levelupTotalRoot.SetActive(false);
        m_qualityIcon.gameObject.SetActive(true);
        m_qualityIcon.spriteName = CardGameData.m_qualityIconResName[level];
    }

    /// <summary>
    /// 设置卡牌升级区域文本
    /// </summary>
    /// <param name="isInit">是否处于初始化页面状态</param>
    private void SetLevelUpLabel(bool isInit = false)
    {
        var tempCardBase = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(m_CardID);
        if (tempCardBase == null)
            return;

        m_levelupTotalRoot.SetActive(true);
        var level = m_cardGameData.GetCardLevel(m_CardID);
        var isMaxLevel = m_cardGameData.IsCardMaxLevel(m_CardID);
        // At max level the next-level arrow, cost item, level-up button and synthesis button are
        // all hidden, and a max-level icon is shown instead.
        if (isMaxLevel)
        {
            m_curLevelLabel.text = level.ToString();
            m_arrow.SetActive(false);
            m_nextLevelLabel.gameObject.SetActive(false);
            m_maxLevelIconObj.SetActive(true);
            m_itemCtrl.gameObject.SetActive(false);
            m_levelUpBtnObj.SetActive(false);
            m_itemBgObj.SetActive(false);

            m_SynthesisBtn.SetActive(false);
        }
        else
        {
            var wingLine = CheckAndAddComp<WingPropertyLine>(m_levelupSubRoot);
            var msg = StrDictionary.GetClientDictionaryString(1663117);
            // Shows the current and next level, e.g. level 4 is shown as 4 → 5.
            wingLine.Init(msg, level.ToString(), (level + 1).ToString(), true);
            m_levelupSubRoot.SetActive(true);
            m_maxLevelIconObj.SetActive(false);
            m_itemCtrl.gameObject.SetActive(true);
            m_levelUpBtnObj.SetActive(true);
            m_itemBgObj.SetActive(true);

            m_SynthesisBtn.SetActive(true);
        }

        // The level effect is switched off first and then follows m_arrow's current active state,
        // unless isInit is true.
        m_LvlEffectRoot.SetActive(false);
        if (!isInit)
        {
            m_LvlEffectRoot.SetActive(m_arrow.activeSelf);
        }
    }
    /// <summary>
    /// 设置属性
    /// </summary>
    /// <param name="vCurCardAttrTab"></param>
    /// <param name="isActive"></param>
    /// <param name="isMaxLevel"></param>
    /// <param name="isInit"></param>
    void SetProperty(Shark.Tab_ChapterCardLevelUp vCurCardAttrTab, bool isActive,
        bool isMaxLevel = false, bool isInit = false)
    {
        WingPropertyLine tempLineBehaviour;

        string name = string.Empty;
        string attrStr = string.Empty;
        string attrIncStr = string.Empty;
        int attrType = 0;
        int attrValue = 0;
        int attrInc = 0;
        // Each attribute index i uses the matching entries of AttrValueList and AttrValueIncList
        // and the i-th child of the grid, so the grid needs at least as many children as there are
        // attributes.
        for (int i = 0; i < vCurCardAttrTab.AttrTypeList.Count; i++)
        {
            attrType = vCurCardAttrTab.AttrTypeList[i];
            attrValue = vCurCardAttrTab.AttrValueList[i];
            // The strings are reset on every pass so that a hidden or zero-increase line does not
            // carry over text from the line before.
            name = string.Empty;
            attrStr = string.Empty;
            attrIncStr = string.Empty;
            tempLineBehaviour = CheckAndAddComp<WingPropertyLine>(m_attrGrid.transform.GetChild(i).gameObject);
            // A type of -1 marks an empty slot; its line is hidden and the loop goes on.
            if (attrType == -1)
            {
                tempLineBehaviour.gameObject.SetActive(false);
                continue;
            }
            if (isActive)
            {
                name = UIManager.GetAttrNameById(attrType);
                attrStr = UIManager.GetAttrValueTxt(attrValue, (EPropertyType)attrType);
                attrIncStr = null;
            }
            else
            {
                name = UIManager.GetAttrNameById(attrType);
                var level = m_cardGameData.GetCardLevel(vCurCardAttrTab.CardID);
                var attrInitValue = vCurCardAttrTab.AttrValueIncList[i];
                // The value grows by one increment per level above Qualitymin, e.g. base 100,
                // increment 10, level 5 and Qualitymin 1 give 100 + 10 * 4 = 140.
                attrInc = attrInitValue * (level - vCurCardAttrTab.Qualitymin);
                attrStr = UIManager.GetAttrValueTxt(attrValue + attrInc, (EPropertyType)attrType);
                if (isMaxLevel)
                {
                    attrIncStr = null;
                }
                else
                {
                    // Shows the next level's gain as "+increment"; if the increment is not
                    // positive, attrIncStr stays empty.
                    attrInc = vCurCardAttrTab.AttrValueIncList[i];
                    if (attrInc > 0)
                    {
                        StringBuilder tempBuilder = MyStrBuilder.Get();
                        tempBuilder.Append("+");
                        tempBuilder.Append(UIManager.GetAttrValueTxt(attrInc, (EPropertyType)attrType));
                        var tmpIncstr = tempBuilder.ToString();
                        MyStrBuilder.Recycle(tempBuilder);
                        attrIncStr = tmpIncstr;
                    }
                }
            }
            tempLineBehaviour.Init(name, attrStr, attrIncStr, isInit);
        }

        // The grid is repositioned after the loop so that hidden lines leave no gaps.
        m_attrGrid.Reposition();
    }

    // 卡牌进化
    private void LevelUpBtnOnClick()
    {
        var level = m_cardGameData.GetCardLevel(m_CardID);
        // hasCount and needCount come from the last SetCostItemCtrl call; with too few fragments,
        // a tip is shown and nothing is sent.
        if (hasCount < needCount)
        {
            // The item name is wrapped in its quality color and closed with the "[-]" color tag.
            var color = Utils.GetFellowNameColor(m_itemCtrl.Item.GetCommonItemTab.Quality);
            // Level above zero means an upgrade and otherwise an activation; each case uses its
            // own tip id here and its own sound below.
            if (level > 0)
            {
                //升级
                MessageTipManager.ShowTips(2011511, new object[] { string.Format("{0}{1}{2}", color, m_itemCtrl.Item.GetName(), "[-]") });
            }
            else
            {
                //激活
                MessageTipManager.ShowTips(2011510, new object[] { string.Format("{0}{1}{2}", color, m_itemCtrl.Item.GetName(), "[-]") });
            }

            return;
        }
        if (level>0)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(23009, 1f); 
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(23010, 1f); 
        }
        // The same request serves both activation and level-up, and the card id is set both in the
        // list and in the single field.
        var send = new CG_Card_LevelUp_Ask();
        send.cardsId.Add(m_CardID);
        send.cardId = m_CardID;
        NetworkSystem.Instance.SendMessage(send);
    }

    public UITexture m_Texture;

    GameObject ItemEffect;

    /// <summary>
    /// 卡牌合成按钮事件
    /// </summary>
    private void SynthesisBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        var tempCardCompoundDialog = CheckAndAddComp<CardCompoundDialog>(m_CardCompoundDialog);
        UIAnimationUtil.AddPopUIAnimation(ECommonUITweenType.TopCenter, tempCardCompoundDialog.gameObject);
        tempCardCompoundDialog.ProcessInit();
        tempCardCompoundDialog.Init(null, m_CardID);
    }

    /// <summary>
    /// 卡牌秘籍按钮事件
    /// </summary>
    public void ShowCardTipsPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        UIAnimationUtil.AddPopUIAnimation(ECommonUITweenType.TopCenter, m_CardTipsPanel.gameObject);
        CheckAndAddComp<CardTipsPanel>(m_CardTipsPanel).ProcessInit();
        CheckAndAddComp<CardTipsPanel>(m_CardTipsPanel).Init(m_CardID);
    }
}
