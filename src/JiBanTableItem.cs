/*
 * Shows one bond row in the panel's list: its title, the attribute lines for the current level
 * against the next, up to four card slots, and an activate or level-up button with a red point.
 * Init binds a bond ID when the panel creates or recycles the row. The two broadcast events,
 * filtered by m_jiBanId, refresh either the whole row or just the button and info state. All level
 * logic reads rows keyed as bond ID times 100 plus level index. The button sends a level-up
 * request when the local check passes.
 */
using System.Collections.Generic;
using System.Text;
using Shark;
using UnityEngine;

public class JiBanTableItem : ComponentBase
{
    private UILabel m_jiBanTitle;
    private UILabel m_levelUpBtnLabel;

    /// <summary>
    /// Fixed four card slots; a bond's CardIDList is indexed straight into them, so it must not
    /// have more than four entries.
    /// </summary>
    List<CardItem> m_cardList = new List<CardItem>(4);

    private UIGrid m_attrGrid;
    private GameObject m_levelUpBtnRedPoint;

    /// <summary>
    /// Bond currently bound to this row; every event handler compares against it, because all rows
    /// receive the same broadcasts.
    /// </summary>
    private int m_jiBanId = 0;

    private CardGameData m_cardGameData;

    private GameObject m_levelupBtn;
    private GameObject m_levelUpBtnEffect;

    private GameObject m_maxLevel;
    private UILabel m_infoLabel;

    public override void Awake()
    {
        m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
        SetAttributes();

        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateJiBanTableItemInfo, UpdateInfo);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateJiBanTableItemBtn, UpdateBtnRedPoint);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateJiBanTableItemInfo, UpdateInfo);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateJiBanTableItemBtn, UpdateBtnRedPoint);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

     void SetAttributes()
    {

        AttributeList comList = GetAttrList();
        //CardItem列表
        m_cardList.Add(CheckAndAddComp<CardItem>(comList.m_lstGameObj[0]));
        m_cardList.Add(CheckAndAddComp<CardItem>(comList.m_lstGameObj[1]));
        m_cardList.Add(CheckAndAddComp<CardItem>(comList.m_lstGameObj[2]));
        m_cardList.Add(CheckAndAddComp<CardItem>(comList.m_lstGameObj[3]));

        m_attrGrid = NGUITools.GetAndAddComponent<UIGrid>(comList.m_lstGameObj[4]);
        m_levelUpBtnRedPoint = comList.m_lstGameObj[5];
        m_levelupBtn = comList.m_lstGameObj[6];
        m_maxLevel = comList.m_lstGameObj[7];

        m_levelUpBtnEffect = comList.m_lstGameObj[8];

        m_jiBanTitle = comList.m_lstLabel[0];
        m_levelUpBtnLabel = comList.m_lstLabel[1];
        m_infoLabel = comList.m_lstLabel[2];

        comList.m_lstUIButton[0].onClick.Add(new EventDelegate(this.LevelUpBtnOnClick));

    }

     /// <summary>
     /// Called again each time the row is recycled, so it must reset every visible part, including
     /// card slots hidden for empty IDs.
     /// </summary>
     public void Init(int jiBanId)
    {
        m_jiBanId = jiBanId;
        Tab_JiBanBase tab = DataInstance<Tab_JiBanBase>.Instance.GetDataById(jiBanId);
        if (tab == null)
            return;

        string colorStr = Utils.GetFellowNameColor(tab.InitQuality);
        m_jiBanTitle.text = tab.Name;
		Tab_JiBanAttrLevelUp tabAttrCur, tabAttrNext;
        bool isActive = false;
		bool isMax = false;
        int curLevel = m_cardGameData.GetJiBanLevel(tab.ID);
        // Level 0 means not yet activated: the button gets the activate text and row index 0 is
        // shown; otherwise the index drops by one, so level 3 reads row ID*100+2.
        if (curLevel == 0)
		{
			m_levelUpBtnLabel.text = StrDictionary.GetClientDictionaryString(2011516);
            isActive = true;
		}
		else
		{
			curLevel--;
			m_levelUpBtnLabel.text = StrDictionary.GetClientDictionaryString(2011517);
		}
		//属性
		//6501+0，6501是羁绊ID，0是等级
		int keyId = tab.ID * 100 + curLevel;
		tabAttrCur = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(keyId);
		//6501+1，6501是羁绊ID，1是等级
		tabAttrNext = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(keyId+1);
		// No next row means max level; the current row is passed as both sides so SetProperty
		// shows values with no increment.
		if (tabAttrNext == null)
		{
			isMax = true;
			SetProperty(tabAttrCur, tabAttrCur, m_attrGrid, isActive, isMax, true);
            SetInfoLabel(isActive, isMax);
        }
        else
		{
			SetProperty(tabAttrCur, tabAttrNext, m_attrGrid, isActive, isMax, true);
            SetInfoLabel(isActive, isMax, tabAttrNext.Quality);
        }

        //显示可以进阶/激活的卡牌
        for (int j = 0; j < tab.CardIDList.Count; j++)
        {
			if (tab.CardIDList[j] > 0)
			{
				m_cardList[j].gameObject.SetActive(true);
				// The card slot is told the target quality: -1 at max, 0 for activation, otherwise
				// the next row's Quality.
				if (isMax)
					m_cardList[j].InitForJiBan(tab.CardIDList[j], -1, jiBanId);
				else if (isActive)
				    m_cardList[j].InitForJiBan(tab.CardIDList[j], 0, jiBanId);
				else
				    m_cardList[j].InitForJiBan(tab.CardIDList[j], tabAttrNext.Quality, jiBanId);
			}
            else
            {
                m_cardList[j].gameObject.SetActive(false);
            }
           
        }
		
		//按钮红点提示
		m_levelUpBtnRedPoint.SetActive(IsCanLevelUp());
    }

    /// <summary>
    /// Event handler that redoes Init's work only for the matching bond, without the initial flag
    /// in SetProperty.
    /// </summary>
    public void UpdateInfo(int jiBanId)
    {
        if (m_jiBanId == jiBanId)
        {
            Tab_JiBanBase tab = DataInstance<Tab_JiBanBase>.Instance.GetDataById(jiBanId);
            if (tab == null)
                return;
			
			Tab_JiBanAttrLevelUp tabAttrCur, tabAttrNext;
			bool isActive = false;
			bool isMax = false;
			int curLevel = m_cardGameData.GetJiBanLevel(tab.ID);
            if (curLevel == 0)
            {
                m_levelUpBtnLabel.text = StrDictionary.GetClientDictionaryString(2011516);
                isActive = true;
            }
            else
            {
                curLevel--;
                m_levelUpBtnLabel.text = StrDictionary.GetClientDictionaryString(2011517);
            }

            //属性
            //6501+0，6501是羁绊ID，0是等级
            int keyId = tab.ID * 100 + curLevel;
            tabAttrCur = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(keyId);
			//6501+1，6501是羁绊ID，1是等级
			tabAttrNext = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(keyId+1);
			if (tabAttrNext == null)
			{
				isMax = true;
                SetInfoLabel(isActive, isMax);
                SetProperty(tabAttrCur, tabAttrCur, m_attrGrid, isActive, isMax);
			}
			else
			{
				SetInfoLabel(isActive, isMax, tabAttrNext.Quality);
                SetProperty(tabAttrCur, tabAttrNext, m_attrGrid, isActive, isMax);
			}

			//显示可以进阶/激活的卡牌
			for (int j = 0; j < tab.CardIDList.Count; j++)
			{
				if (tab.CardIDList[j] > 0)
				{
					m_cardList[j].gameObject.SetActive(true);
					if (isMax)
						m_cardList[j].InitForJiBan(tab.CardIDList[j], -1, jiBanId);
					else if (isActive)
						m_cardList[j].InitForJiBan(tab.CardIDList[j], 0, jiBanId);
					else
						m_cardList[j].InitForJiBan(tab.CardIDList[j], tabAttrNext.Quality, jiBanId);
				}
				else
				{
					m_cardList[j].gameObject.SetActive(false);
				}
			}
			
			//按钮红点提示
			m_levelUpBtnRedPoint.SetActive(IsCanLevelUp());
		}
	}
    
	/// <summary>
	/// Lighter refresh for the matching bond: the red point, the activation effect and the info
	/// label, without touching attribute lines or card slots.
	/// </summary>
	void UpdateBtnRedPoint(int jiBanId)
	{
		if (m_jiBanId == jiBanId)
		{
			m_levelUpBtnRedPoint.SetActive(IsCanLevelUp());

            m_levelUpBtnEffect.SetActive(IsCanActive());


            Tab_JiBanBase tab = DataInstance<Tab_JiBanBase>.Instance.GetDataById(jiBanId);
            if (tab == null)
                return;

            Tab_JiBanAttrLevelUp tabAttrCur, tabAttrNext;
            bool isActive = false;
            bool isMax = false;
            int curLevel = m_cardGameData.GetJiBanLevel(tab.ID);
            if (curLevel == 0)
            {
                isActive = true;
            }
            else
            {
                curLevel--;
            }

            //属性
            //6501+0，6501是羁绊ID，0是等级
            int keyId = tab.ID * 100 + curLevel;
            tabAttrCur = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(keyId);
            //6501+1，6501是羁绊ID，1是等级
            tabAttrNext = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(keyId + 1);
            if (tabAttrNext == null)
            {
                isMax = true;
                SetInfoLabel(isActive, isMax);
            }
            else
            {
                SetInfoLabel(isActive, isMax, tabAttrNext.Quality);
            }

        }
    }

    /// <summary>
    /// Sets the row footer: at max it hides the info label and button and shows the max marker.
    /// Otherwise it shows progress text, where lvl is the quality the next level needs and is used
    /// only in the level-up case.
    /// </summary>
    void SetInfoLabel(bool isActive, bool isMax, int lvl = -1)
    {
        if (isMax)
        {
            m_infoLabel.gameObject.SetActive(false);
            m_levelupBtn.SetActive(false);
            m_maxLevel.SetActive(true);
        }else
        {
            if (isActive)
            {
                // Counts the bond's positive card IDs and how many of them have a card level above
                // 0; for example 2 of 3 shows "2" after the color tag and "3[-]", where the
                // trailing tag closes the color.
                int lvlCount = 0;
                int cardCount = 0;

                Tab_JiBanBase tab = DataInstance<Tab_JiBanBase>.Instance.GetDataById(m_jiBanId);
                if (tab == null)
                    return;

                for (int j = 0; j < tab.CardIDList.Count; j++)
                {
                    if (tab.CardIDList[j] > 0)
                    {
                        cardCount++;
                        if (m_cardGameData.GetCardLevel(tab.CardIDList[j]) > 0)
                        {
                            lvlCount++;
                        }
                    }
                }
                string ColorStr = "[FF514B]";
                // The second color is used only when every card counts, matching IsCanActive's
                // card rule.
                if (lvlCount>=cardCount)
                {
                    ColorStr = "[34BA45]";
                }
                m_infoLabel.text = StrDictionary.GetClientDictionaryString(2011512,ColorStr+lvlCount.ToString(),cardCount+"[-]");
                m_infoLabel.gameObject.SetActive(true);
                m_levelupBtn.SetActive(true);
                m_maxLevel.SetActive(false);
            }
            else
            {
                string ColorStr = "[FF514B]";
                // In the level-up case the text color follows the same check that drives the red
                // point.
                if (IsCanLevelUp())
                {
                    ColorStr = "[34BA45]";
                }
                m_infoLabel.text = StrDictionary.GetClientDictionaryString(2003012, ColorStr, lvl.ToString());
                m_infoLabel.gameObject.SetActive(true);
                m_levelupBtn.SetActive(true);
                m_maxLevel.SetActive(false);
            }

        }
        
    }

    /// <summary>
    /// Fills one attribute line per entry in the current row, using the grid child at the same
    /// index, so the grid needs at least as many children as AttrTypeList. Type -1 hides that line.
    /// The next row is read at the same index, so both rows' attribute lists are expected to line
    /// up.
    /// </summary>
    void SetProperty(Tab_JiBanAttrLevelUp vCurJiBanAttrTab, Tab_JiBanAttrLevelUp vNextJiBanAttrTab, UIGrid vGridContainer, bool isActive, bool isMaxLevel,bool isInit = false)
    {
        string sBefore = string.Empty, sAfter = string.Empty, sAdd = string.Empty;

        if (vCurJiBanAttrTab == null)
            return;
             
        Transform gridTransform = vGridContainer.transform;
		WingPropertyLine line;
        int num = 0, i = 0;
        while (i < vCurJiBanAttrTab.AttrTypeList.Count)
        {
            sBefore = string.Empty; sAfter = string.Empty; sAdd = string.Empty;
			line = CheckAndAddComp<WingPropertyLine>(gridTransform.GetChild(i).gameObject);
            if (vCurJiBanAttrTab.AttrTypeList[i] == -1)
            {
                line.gameObject.SetActive(false);
            }
            else
            {
                line.gameObject.SetActive(true);
                // Before activation only the name and current value are shown, with no increment.
                if (isActive)
                {
					sBefore = UIManager.GetAttrNameById(vCurJiBanAttrTab.AttrTypeList[i]);
					sAfter = UIManager.GetAttrValueTxt(vCurJiBanAttrTab.AttrValueList[i], (EPropertyType)vCurJiBanAttrTab.AttrTypeList[i], 0);
					sAdd = null;
				}
                else
                {
					sBefore = UIManager.GetAttrNameById(vCurJiBanAttrTab.AttrTypeList[i]);
                    sAfter = UIManager.GetAttrValueTxt(vCurJiBanAttrTab.AttrValueList[i], (EPropertyType)vCurJiBanAttrTab.AttrTypeList[i], 0);
                    if (isMaxLevel)
					{
                        sAdd = null;
					}
                    else
					{
                        // The increment is the next value minus the current one, shown as "+value"
                        // only when positive; for example 100 to 150 shows +50, while zero or a
                        // drop leaves sAdd empty.
                        num = vNextJiBanAttrTab.AttrValueList[i] - vCurJiBanAttrTab.AttrValueList[i];
                        if (num > 0)
						{
                            // The pooled builder is returned right after ToString, so it must not
                            // be used after Recycle.
                            StringBuilder builder = MyStrBuilder.Get();
                            builder.Append("+");
                            builder.Append(UIManager.GetAttrValueTxt(num, (EPropertyType)vCurJiBanAttrTab.AttrTypeList[i], 0));
                            sAdd = builder.ToString();
                            MyStrBuilder.Recycle(builder);
						}
					}
				}
				line.Init(sBefore, sAfter, sAdd, isInit);
            }
            i++;
        }
        vGridContainer.Reposition();
    }
	
	/// <summary>
	/// Level-up test for this row's bond: it needs the current row and the next row, and every
	/// positive card ID must have card level minus 1 at least the required quality, which is 0
	/// before activation.
	/// </summary>
	public bool IsCanLevelUp()
	{
        Tab_JiBanBase tabJiBan = DataInstance<Tab_JiBanBase>.Instance.GetDataById(m_jiBanId);
        if (tabJiBan == null)
            return false;

		int level = m_cardGameData.GetJiBanLevel(tabJiBan.ID);
		//6501+0，6501是羁绊ID，0是等级
		int keyId = tabJiBan.ID * 100 + level;
        if (level > 0)
            keyId--;

        Tab_JiBanAttrLevelUp tabAttrCur = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(keyId);
            if (tabAttrCur == null)
			    return false;
			
			//6501+1，6501是羁绊ID，1是等级
			keyId = keyId + 1;
			Tab_JiBanAttrLevelUp tabAttrNext = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(keyId);
			if (tabAttrNext == null)
			    return false;

			int quality = tabAttrNext.Quality;
			if (level == 0)
			{
				quality = 0;
			}
			for (int j = 0; j < tabJiBan.CardIDList.Count; j++)
			{
				if (tabJiBan.CardIDList[j] > 0)
				{
					//策划要求，只要有一张卡牌的品质不符合条件就判定不能升级
					if (m_cardGameData.GetCardLevel(tabJiBan.CardIDList[j]) - 1 < quality)
					{
						return false;
					}
				}
			}
		
		return true;
    }

    /// <summary>
    /// True only for an unactivated bond with a row at ID*100 whose every positive card ID has card
    /// level at least 1; it drives the activation effect.
    /// </summary>
    public bool IsCanActive()
    {
        Tab_JiBanBase tabJiBan = DataInstance<Tab_JiBanBase>.Instance.GetDataById(m_jiBanId);
        if (tabJiBan == null)
            return false;

        int level = m_cardGameData.GetJiBanLevel(tabJiBan.ID);
        if (level > 0)
            return false;
        //6501+0，6501是羁绊ID，0是等级
        int keyId = tabJiBan.ID * 100 + level;

        Tab_JiBanAttrLevelUp tabAttrCur = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(keyId);
        if (tabAttrCur == null)
            return false;

        for (int j = 0; j < tabJiBan.CardIDList.Count; j++)
        {
            if (tabJiBan.CardIDList[j] > 0)
            {
                if (m_cardGameData.GetCardLevel(tabJiBan.CardIDList[j]) - 1 < 0)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Sends the level-up request only when the local check passes; the row's refresh then depends
    /// on the update events. On failure the tip differs between an already activated bond and one
    /// not yet activated.
    /// </summary>
    public void LevelUpBtnOnClick()
    {
        if (IsCanLevelUp())
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(23011, 1.0f);
            CG_JiBan_LevelUp_Ask ask = new CG_JiBan_LevelUp_Ask();
            ask.jiBanId = m_jiBanId;
            NetworkSystem.Instance.SendMessage(ask);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
            int level = m_cardGameData.GetJiBanLevel(m_jiBanId);
            if (level > 0)
                MessageTipManager.ShowTips(2011514);
            else
                MessageTipManager.ShowTips(2011513);
        }
    }
}
