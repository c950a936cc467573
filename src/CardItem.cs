/*
 * Shows a single card slot: its icon, quality frames, name with level suffix, progress towards
 * activation or the next level, combat value, and an inactive mask. It works either as a normal
 * list card (Init) or as a JiBan card (InitForJiBan), and remembers which mode it is in so that
 * the Event_CardItemInfoUpdate listener can redraw the slot the same way. The listener is added in
 * Awake and OnEnable and removed in OnDisable and OnDestroy. Clicking the card opens the training
 * panel and then broadcasts this card's id.
 */
using Shark;
using UnityEngine;
using UnityEngine.UI;



public class CardItem : ComponentBase
{
    private UIModel m_cardModel = null;
    private int m_cardId = 0;
    private GameObject m_notOwnedIcon;
    private GameObject m_redPoint;
    private GameObject m_countBar;
    private GameObject m_maxLvlObj;
    private UILabel m_combatLabel;
    private UISlider m_progressBarSp;
    /// <summary>
    /// Selects which init path UpdateCardInfo replays; it is set to true by InitForJiBan and is
    /// never reset here.
    /// </summary>
    private bool isJiBanItem = false;

    private UISprite m_CardIconSprite;
    private UISprite m_QualitySpr1;
    private UISprite m_QualitySpr2;
    private UISprite m_CardKuang;

    /// <summary>
    /// These JiBan values are kept only so that UpdateCardInfo can rebuild the slot with the same
    /// arguments.
    /// </summary>
    private int m_jiBanQualityLvl = 0;
    private int m_jiBanId = 0;

    CardGameData m_cardGameData;
    
    public override void Awake()
    {
        m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
        SetAttributes();
        // Called directly so that the update listener is active from creation, and not only after
        // a later enable.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_CardItemInfoUpdate, UpdateCardInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_CardItemInfoUpdate, UpdateCardInfo);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Slots are read by position. The fifth game object, the max-level marker, is optional; the
    /// label, sprite and button lists each need their leading entries.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList al = GetAttrList();
        m_cardModel = this.CheckAndAddComp<UIModel>(al.m_lstGameObj[0]);
        m_notOwnedIcon = al.m_lstGameObj[1];
        m_redPoint = al.m_lstGameObj[2];
        m_countBar = al.m_lstGameObj[3];
        if(al.m_lstGameObj.Count >= 5)
            m_maxLvlObj = al.m_lstGameObj[4];
        m_combatLabel = al.m_lstLabel[0];
        m_progressBarSp = al.m_lstGameObj[3].GetComponent<UISlider>();

        m_CardIconSprite = al.m_lstSprite[0];
        m_QualitySpr1 = al.m_lstSprite[1];
        m_QualitySpr2 = al.m_lstSprite[2];
        m_CardKuang = al.m_lstSprite[3];
        al.m_lstUIButton[0].onClick.Add(new EventDelegate(CardBtnOnClick));
    }

    // 初始化card列表里的card
    public void Init(int cardId)
    {
        // Restores a slot that CardListPanel may earlier have blanked as padding, turning its
        // children and collider back on.
        InitNullItem(false);

        // m_cardId must be set before SetCardLabelCount, SetCardLabelName and ShowCombatLabel,
        // because all of them read it.
        m_cardId = cardId;
        SetCardLabelCount(m_cardGameData.GetCardCount(cardId));
        Tab_ChapterCardBase vCardBase = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(cardId);
        if (vCardBase == null)
            return;
        SetCardLabelName(vCardBase.CardName);
        SetQualityFrame(m_cardGameData.GetCardQuality(cardId));

        int cardLevel = m_cardGameData.GetCardLevel(cardId);
        // Level 0 marks a card that is not yet active, so it gets the mask and no combat value.
        ShowNoneCountCardMask(cardLevel == 0);
        ShowCombatLabel(cardLevel > 0);

        CreateUIModel(vCardBase);

        SetRedPoint();
    }

    /// <summary>
    /// The excuteAnimUpdate flag has no effect here. The two quality sprites share one base name,
    /// and the lower one uses the "_xia" suffix.
    /// </summary>
    private void CreateUIModel(Tab_ChapterCardBase vCardBase, bool excuteAnimUpdate = true)
    {
        if (vCardBase == null)
            return;

        UIManager.SetCardIcon(m_CardIconSprite, vCardBase.CardIconName, 0);
        string QualityName = m_cardGameData.GetCardQualitySprite(vCardBase.InitQuality);
        UIManager.SetSprite(m_QualitySpr1, QualityName+"_xia");
        UIManager.SetSprite(m_QualitySpr2, QualityName);
    }

    /// <summary>
    /// In blank mode every child is hidden and clicks are disabled. In normal mode every child
    /// except "WholeMask" is shown. The index argument has no effect.
    /// </summary>
    public void InitNullItem(bool isNull, int index = 0)
    {
        for (int i = 0; i < this.transform.childCount; i++)
        {
            var child = this.transform.GetChild(i);

            if (isNull)
            {
                child.gameObject.SetActive(false);
                gameObject.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                if (child.gameObject.name != "WholeMask")
                    child.gameObject.SetActive(true);
                gameObject.GetComponent<BoxCollider>().enabled = true;
            }
        }
    }

    /// <summary>
    /// Updates for other card ids are ignored, so broadcasting one card's change redraws only the
    /// matching slots.
    /// </summary>
    public void UpdateCardInfo(int cardId)
    {
        if (m_cardId == cardId)
        {
            if (isJiBanItem)
                InitForJiBan(cardId, m_jiBanQualityLvl, m_jiBanId);
            else
                Init(m_cardId);
        }
    }

    public void InitForJiBan(int cardId, int qualityLevel, int jiBanId)
    {
        m_cardId = cardId;
        isJiBanItem = true;
        m_jiBanQualityLvl = qualityLevel;
        m_jiBanId = jiBanId;

        Tab_ChapterCardBase vCardBase = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(cardId);
        if (vCardBase == null)
            return;

        SetCardLabelName(vCardBase.CardName);
        SetQualityFrame(m_cardGameData.GetCardQuality(cardId));

        CreateUIModel(vCardBase, false);

        // A JiBan slot hides the count bar and combat value, unlike Init, and it does not call
        // InitNullItem.
        transform.Find("CountBar").gameObject.SetActive(false);
        m_combatLabel.gameObject.SetActive(false);
        ShowNoneCountCardMask(m_cardGameData.GetCardLevel(cardId) == 0);
        SetQualityTag(cardId);

        // Lets the JiBan table refresh its button once this card has been drawn.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJiBanTableItemBtn, m_jiBanId);
    }

    /// <summary>
    /// 检查打开入口下的选项按钮是否有红点
    /// </summary>
    public void SetRedPoint()
    {
        bool isShow = m_cardGameData.CheckCardRedPointById(m_cardId);
        m_redPoint.SetActive(isShow);
    }

    /// <summary>
    /// Works only on prefabs that contain a "QualitySp" child. The sprite name is looked up by the
    /// card's initial quality in the table, not by its current quality.
    /// </summary>
    public void SetQualityTag(int cardId)
    {
        Transform TagTr = transform.Find("QualitySp");
        if (TagTr == null)
        {
            return;
        }
        Tab_ChapterCardBase vCardBase = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(cardId);

        if (vCardBase == null)
            return;

        int quality = vCardBase.InitQuality;
        TagTr.GetComponent<UISprite>().spriteName = CardGameData.m_qualityLevelResName[quality];
    }

    /// <summary>
    /// When the card is at max level, the count bar gives way to the max marker, which must be
    /// bound from the fifth attribute slot. Otherwise the target is the level-up count for an
    /// active card or the activation count for a level-0 card.
    /// </summary>
    public void SetCardLabelCount(int value)
    {
        bool isMaxLevel = m_cardGameData.IsCardMaxLevel(m_cardId);
        m_maxLvlObj.SetActive(isMaxLevel);
        m_countBar.SetActive(!isMaxLevel);
        if (!isMaxLevel)
        {
            int cardLvl = m_cardGameData.GetCardLevel(m_cardId);
            int maxValue = 0;
            if (cardLvl > 0)
            {
                //卡牌升级
                int cardLvlId = m_cardGameData.GetCardLevelId(m_cardId);
                var table = DataInstance<Tab_ChapterCardLevelUp>.Instance.GetDataById(cardLvlId);
                if (table != null)
                {
                    maxValue = table.LevelUpNeedCount;
                }
            }
            else
            {
                //激活卡牌
                var table = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(m_cardId);
                if (table != null)
                {
                    maxValue = table.ActiveNeedCount;
                }
            }

            var sb = MyStrBuilder.Get();
            sb.Append(value);
            sb.Append("/");
            sb.Append(maxValue);
            string str = sb.ToString();
            MyStrBuilder.Recycle(sb);

            transform.Find("CountBar").GetComponent<UILabel>().text = str;
            // Only the bar is clamped. For example, 12 cards against a target of 10 shows the
            // label "12/10" but a full bar (1.0); 7 of 10 shows "7/10" and 0.7.
            if (value > maxValue)
                value = maxValue;
            float progressValue = (float)value / (float)maxValue;
            m_progressBarSp.value = progressValue;
        }
    }

    // 设置卡片的名字跟品质颜色，卡片等级
    private void SetCardLabelName(string value)
    {
        UILabel nameLabel = transform.Find("NameLabel").GetComponent<UILabel>();
        int cardLevel = m_cardGameData.GetCardLevel(m_cardId);
        string finalStr = value;
        {
            // The displayed suffix is one below the stored level, so level 1 shows the plain name
            // plus "+0" and level 3 shows "+2". Level 0 shows the name alone.
            if (cardLevel > 0)
            {
                var sb = MyStrBuilder.Get();
                sb.Append(value);
                sb.Append("+");
                sb.Append(cardLevel - 1);
                finalStr = sb.ToString();
                MyStrBuilder.Recycle(sb);
            }
        }
        string finalStr1 = m_cardGameData.GetCardNameAndQualityColor((int)m_cardGameData.GetCardQuality(m_cardId), finalStr);
        nameLabel.text = finalStr1;
    }

    /// <summary>
    /// 是否显示卡片未激活的遮罩
    /// </summary>
    /// <param name="isShow"></param>
    public void ShowNoneCountCardMask(bool isShow)
    {
        m_notOwnedIcon.SetActive(isShow);
        if (isShow)
        {
            Color color = Utils.GetColorByString("000000");
            m_CardIconSprite.color = color;
            m_QualitySpr1.color = color;
            m_QualitySpr2.color = color;
            m_CardKuang.color = color;
        }
        else {
            Color color = Utils.GetColorByString("FFFFFF");
            m_CardIconSprite.color = color;
            m_QualitySpr1.color = color;
            m_QualitySpr2.color = color;
            m_CardKuang.color = color;
        }
    }

    /// <summary>
    /// 是否显示卡片的品质不足的遮罩
    /// </summary>
    public void ShowNoneAchieveCardQualityMask(int m_lvl, int needLvl)
    {
        m_notOwnedIcon.SetActive((m_lvl - 1) < needLvl);
    }

    public void ShowCombatLabel(bool isShow)
    {
        m_combatLabel.gameObject.SetActive(isShow);
        if (isShow)
        {
            int combat = m_cardGameData.GetCardCombatByID(m_cardId);
            m_combatLabel.text = combat.ToString();
        }
    }

    public void SetQualityFrame(CardGameData.eCardQuanlity quality)
    {
        transform.Find("QuanlityFrame").GetComponent<UISprite>().spriteName = CardGameData.GetQualityFrameName((int)quality);
    }

    /// <summary>
    /// Runs as the ShowUI callback once the training panel is up; the success flag is not checked
    /// before the card id is sent.
    /// </summary>
    public void SendInfo(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_InitCardTrainInfo, m_cardId);
    }

    public void CardBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.CardTrainPanel, SendInfo);
    }

}
