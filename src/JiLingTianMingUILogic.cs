/*
 * Drives the destiny level-up panel. It binds prefab widgets and shows the current and next
 * level's three attribute values and cost from Tab_JiLingDestinyLevelUp. It also lights the
 * left-side balls and progress bars and sends the level-up request. Awake runs the setup in a
 * fixed order and ends by registering events; after that, server events refresh the money color,
 * the attributes with effects, and the red points. Player state is read through mJiLingData on
 * each access, and the only value kept between calls is the cached currency amount in money.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Shark;

public class JiLingTianMingUILogic : ComponentBase
{
    /// <summary>
    /// Looked up from the global player data pool on each access rather than cached, so every
    /// refresh sees the latest level and materials.
    /// </summary>
    private JiLingData mJiLingData
    {
        get { return GameManager.gameManager.PlayerDataPool.JiLingData; }
    }

    UICommonTitle m_Title;                          //标题

    GameObject m_SliderList;                        //左侧进度条
    GameObject m_BallList;                          //左侧球
    GameObject m_BaseAttr;                          //基础属性

    GameObject m_DecRedPoint;                       //解构背包红点
    GameObject m_LevelUpRedPoint;                   //晋升红点

    GameObject m_EffectPoints;                      //特效挂载点      

    GameObject m_BgObj;

    UIButton m_LevelUpBtn;                          //晋升
    UILabel m_Level;                                //天命等级
    UILabel m_NeedCount;                            //晋升消耗的幻域铸晶数量
    /// <summary>
    /// Slot 0 shows the level; slots 1-3 show AttrValueList[0..2] of the current level row.
    /// </summary>
    UILabel[] m_AttrLevel;                          //基础属性的等级
    /// <summary>
    /// Same layout as m_AttrLevel: slot 0 holds the next level number, slots 1-3 the per-attribute
    /// increase.
    /// </summary>
    UILabel[] m_AttrNextValue;                      //基础属性增加的数值
    /// <summary>
    /// Only three entries, for Attr2-Attr4, so index i here pairs with slot i+1 of the two arrays
    /// above and with AttrIDList[i].
    /// </summary>
    UILabel[] m_AttrName;                           //基础属性名称

    UISprite[] m_Slider;                            //左侧的滑动条
    UISprite[] m_Ball;                              //左侧的球

    GameObject m_LevelUpNeed;                       //晋级消耗
    /// <summary>
    /// Amount of currency type 61, cached by UpdateMoney; it is -1 until the first read, and
    /// UpdateAttr colors the cost against whatever is stored here.
    /// </summary>
    long money = -1;

    public override void Awake()
    {
        // InitAttr must run first because every later step reads the widget fields it assigns.
        InitAttr();                                 //初始化属性
        SetAllIsFalse();                            //将所有进度条设置为0
        // UpdateMoney must come before UpdateAttr so the cost is colored against the real amount
        // instead of -1.
        UpdateMoney();                              //更新货币
        InitLeftEffect();                           //设置左侧Ball和进度条状态光效
        UpdateRedPoint();                           //更新红点
        UpdateAttr();
        // Awake registers the event handlers itself by calling OnEnable directly.
        OnEnable();
    }

    public override void OnEnable()
    {
        // Event_JLUpdateTianming goes to LevelUp, which redraws attributes and plays the level-up
        // effects; the other two events only recolor the cost or toggle red points.
        CEventManager.Instance.RegisterEvent(EEventType.Event_JLUpdateTianmingMoney, UpdateMoney);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JLUpdateTianming, LevelUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JLUpdateTianmingRedPoint, UpdateRedPoint);
    }



    /// <summary>
    /// Removes exactly the three handlers OnEnable adds, using the same delegates.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JLUpdateTianmingMoney, UpdateMoney);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JLUpdateTianming, LevelUp);       
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JLUpdateTianmingRedPoint, UpdateRedPoint);
    }

    public override void OnDestroy()
    {
        // Unregisters so no handler stays attached after the component is destroyed.
        OnDisable();
    }

    void InitAttr()
    {
        // Fixed indices into the prefab's AttributeList; they must match the prefab's slot order
        // or the wrong objects get bound.
        AttributeList attrList = GetAttrList();
        //标题
        m_Title = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[0]);
        m_Title.Init((int)UIID.UI_JILINGTIANMINGVIEW, true, false, MONEYTYPE.E_MT_Power, MONEYTYPE.E_MT_ZJ, MONEYTYPE.E_MT_DAMOND, MONEYTYPE.E_MT_MAX);
        
        m_SliderList = attrList.m_lstGameObj[1];
        m_BallList = attrList.m_lstGameObj[2];
        m_BaseAttr = attrList.m_lstGameObj[3];
        m_DecRedPoint = attrList.m_lstGameObj[4];
        m_LevelUpRedPoint = attrList.m_lstGameObj[5];
        m_EffectPoints = attrList.m_lstGameObj[6];
        m_BgObj = attrList.m_lstGameObj[7];
        m_LevelUpNeed = attrList.m_lstGameObj[8];
        m_Level = attrList.m_lstLabel[0];
        m_NeedCount = attrList.m_lstLabel[1];
        // Button slot 2 is kept here for the enable and label changes in UpdateAttr, and is also
        // wired to LevelUpBtnOnClick below.
        m_LevelUpBtn = attrList.m_lstUIButton[2].GetComponent<UIButton>();

        //设置按钮监听事件
        attrList.m_lstUIButton[0].GetComponent<UIButton>().onClick.Add(new EventDelegate(AttrInfoBtnOnClick));
        attrList.m_lstUIButton[1].GetComponent<UIButton>().onClick.Add(new EventDelegate(DecBtnOnClick));
        attrList.m_lstUIButton[2].GetComponent<UIButton>().onClick.Add(new EventDelegate(LevelUpBtnOnClick));

        m_AttrLevel = new UILabel[4];
        m_AttrLevel[0] = m_BaseAttr.transform.Find("Attr1/Level").GetComponent<UILabel>();
        m_AttrLevel[1] = m_BaseAttr.transform.Find("Attr2/Level").GetComponent<UILabel>();
        m_AttrLevel[2] = m_BaseAttr.transform.Find("Attr3/Level").GetComponent<UILabel>();
        m_AttrLevel[3] = m_BaseAttr.transform.Find("Attr4/Level").GetComponent<UILabel>();

        m_AttrNextValue = new UILabel[4];
        m_AttrNextValue[0] = m_BaseAttr.transform.Find("Attr1/NextValue").GetComponent<UILabel>();
        m_AttrNextValue[1] = m_BaseAttr.transform.Find("Attr2/NextValue").GetComponent<UILabel>();
        m_AttrNextValue[2] = m_BaseAttr.transform.Find("Attr3/NextValue").GetComponent<UILabel>();
        m_AttrNextValue[3] = m_BaseAttr.transform.Find("Attr4/NextValue").GetComponent<UILabel>();

        m_AttrName = new UILabel[3];
        m_AttrName[0] = m_BaseAttr.transform.Find("Attr2/Label").GetComponent<UILabel>();
        m_AttrName[1] = m_BaseAttr.transform.Find("Attr3/Label").GetComponent<UILabel>();
        m_AttrName[2] = m_BaseAttr.transform.Find("Attr4/Label").GetComponent<UILabel>();

        // Slider and ball arrays are sized by the prefab's child counts, so adding children there
        // needs no code change.
        m_Slider = new UISprite[m_SliderList.transform.childCount];
        for (int i = 0; i < m_SliderList.transform.childCount; ++i)
        {
            m_Slider[i] = m_SliderList.transform.GetChild(i).GetComponent<UISprite>();
        }

        m_Ball = new UISprite[m_BallList.transform.childCount];

        for (int i = 0; i < m_Ball.Length; ++i)
        {
            // Stores each ball's Sprite child, whose spriteName InitLeftEffect switches from gray
            // to lit.
            m_Ball[i] = m_BallList.transform.GetChild(i).transform.Find("Sprite").GetComponent<UISprite>();
        }
    }

    /// <summary>
    /// Resets the left side to its empty look: every bar becomes a Filled sprite at 0 fill and
    /// every ball turns gray.
    /// </summary>
    void SetAllIsFalse()
    {
        for (int i = 0; i < m_SliderList.transform.childCount; ++i)
        {
            UISprite sprite = m_SliderList.transform.GetChild(i).GetComponent<UISprite>();
            sprite.type = UIBasicSprite.Type.Filled;
            sprite.fillAmount = 0.0f;
        }

        List<Tab_JiLingDestinyAddAttr> jiLingList = DataInstance<Tab_JiLingDestinyAddAttr>.Instance.ListData;

        for (int i = 0; i < m_BallList.transform.childCount; ++i)
        {
            m_BallList.transform.GetChild(i).transform.Find("Sprite").GetComponent<UISprite>().spriteName = "TianMingBall_Gray";
        }

        // Names come from Tab_JiLingDestinyAddAttr rows in list order, so the ball list needs at
        // least as many children as the table has rows or GetChild throws.
        for (int i = 0; i < jiLingList.Count; ++i)
        {
            m_BallList.transform.GetChild(i).Find("Name").GetComponent<UILabel>().text = jiLingList[i].Name;
        }
    }

    /// <summary>
    /// Handler for the level-up event: redraws the attribute panel, then the left side with its
    /// effects.
    /// </summary>
    void LevelUp()
    {
        UpdateAttr();
        SetLeftListState();
    }

    void UpdateAttr()
    {
        if(mJiLingData.DestinyLevel == 0)
        {
            for(int i = 0; i < m_AttrNextValue.Length; ++i)
            {
                m_AttrNextValue[i].gameObject.SetActive(false);
            }
        }
        else
        {
            for (int i = 0; i < m_AttrNextValue.Length; ++i)
            {
                m_AttrNextValue[i].gameObject.SetActive(true);
            }
        }


        // Level 0 has no row of its own, so it shows the level-1 row as the current values. For
        // example, level 0 gives tempLevel 1 and reads rows 1 and 2; level 3 reads rows 3 and 4.
        int tempLevel = (mJiLingData.DestinyLevel == 0 ? 1 : mJiLingData.DestinyLevel);
        Tab_JiLingDestinyLevelUp nextTab = DataInstance<Tab_JiLingDestinyLevelUp>.Instance.GetDataById(tempLevel);
        // Without the current row nothing is drawn, including the level label at the end.
        if (nextTab == null) return;
        UIManager.SetLabel(m_AttrLevel[0], tempLevel.ToString());

        UIManager.SetLabel(m_AttrLevel[1], nextTab.AttrValueList[0].ToString());

        UIManager.SetLabel(m_AttrLevel[2], nextTab.AttrValueList[1].ToString());

        UIManager.SetLabel(m_AttrLevel[3], nextTab.AttrValueList[2].ToString());


        // These names are overwritten from the next row when it exists, so the current row's IDs
        // only remain at max level.
        UIManager.SetLabel(m_AttrName[0], StrDictionary.GetClientDictionaryString(nextTab.AttrIDList[0]) + ":");

        UIManager.SetLabel(m_AttrName[1], StrDictionary.GetClientDictionaryString(nextTab.AttrIDList[1])+":");

        UIManager.SetLabel(m_AttrName[2], StrDictionary.GetClientDictionaryString(nextTab.AttrIDList[2])+":");

        // A missing row for tempLevel + 1 means the maximum level is reached.
        Tab_JiLingDestinyLevelUp nextLevelTab = DataInstance<Tab_JiLingDestinyLevelUp>.Instance.GetDataById(tempLevel + 1);

        if(nextLevelTab != null)
        {
            UIManager.SetLabel(m_AttrNextValue[0], (tempLevel + 1).ToString());

            // Each increase is next minus current; 100 at this level and 120 at the next shows
            // +20.
            UIManager.SetLabel(m_AttrNextValue[1], "+" + (nextLevelTab.AttrValueList[0] - nextTab.AttrValueList[0]).ToString());
     
            UIManager.SetLabel(m_AttrNextValue[2], "+" + (nextLevelTab.AttrValueList[1] - nextTab.AttrValueList[1]).ToString());
        
            UIManager.SetLabel(m_AttrNextValue[3], "+" + (nextLevelTab.AttrValueList[2] - nextTab.AttrValueList[2]).ToString());


            UIManager.SetLabel(m_AttrName[0], StrDictionary.GetClientDictionaryString(nextLevelTab.AttrIDList[0]) + ":");

            UIManager.SetLabel(m_AttrName[1], StrDictionary.GetClientDictionaryString(nextLevelTab.AttrIDList[1]) + ":");

            UIManager.SetLabel(m_AttrName[2], StrDictionary.GetClientDictionaryString(nextLevelTab.AttrIDList[2]) + ":");

            // At level 0 the cost is the level-1 row's CostValue, the price of reaching level 1;
            // otherwise it is the next row's. The increase labels stay hidden at level 0 because
            // they were switched off above.
            if (mJiLingData.DestinyLevel == 0)
                mJiLingData.SetNeedCountColor(m_NeedCount, money, nextTab.CostValue);
            else
                mJiLingData.SetNeedCountColor(m_NeedCount, money, nextLevelTab.CostValue);
        }
        else
        {
            // Max level: hide the increases and the cost panel, disable the button (nextLevelTab
            // is null here, so isEnabled becomes false) and relabel it with dictionary text 1752.
            for (int i = 0; i < m_AttrNextValue.Length; ++i)
            {
                m_AttrNextValue[i].transform.gameObject.SetActive(false);
            }
            m_LevelUpNeed.SetActive(false);
            m_LevelUpBtn.isEnabled = nextLevelTab != null ;
            m_LevelUpBtn.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1752);
        }
        // Shows the real DestinyLevel, so level 0 reads 0 even though the panel above shows row 1.
        UIManager.SetLabel(m_Level,StrDictionary.GetClientDictionaryString(30050061,mJiLingData.DestinyLevel));
    }


    void InitLeftEffect()
    {
        #region 下个属性没有解锁时特效处理
        // Ball 12 is handled on its own. It lights once the level reaches the unlock level of the
        // 13th Tab_JiLingDestinyAddAttr row in list order, so the list needs at least 13 rows and
        // the ball list 13 children.
        if (mJiLingData.DestinyLevel >= DataInstance<Tab_JiLingDestinyAddAttr>.Instance.ListData[12].UnlockingLevel)
        {
            m_Ball[12].spriteName = "TianMingBall";
            // The empty Effect check keeps repeated calls from stacking a second effect on the
            // same ball.
            if (m_BallList.transform.GetChild(12).transform.Find("Effect").childCount == 0)
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_JLtianming_01", m_BallList.transform.GetChild(12).transform.Find("Effect").gameObject, 0, "WS_UI_JLtianming_01");
            }
        }
        #endregion

        #region Ball光效和透明度更改
        for (int i = 0; i < m_Ball.Length; ++i)
        {
            // Balls before index GetExtractBaseData() - 1 are lit; a value of 4 lights balls 0-2.
            // Lit balls are never set back to gray here.
            if (i < mJiLingData.GetExtractBaseData() - 1)
            {
                m_Ball[i].spriteName = "TianMingBall";

                if (m_BallList.transform.GetChild(i).transform.Find("Effect").childCount == 0)
                {
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_JLtianming_01", m_BallList.transform.GetChild(i).transform.Find("Effect").gameObject, 0, "WS_UI_JLtianming_01");
                }
            }
        }
        #endregion

        #region 进度条填充
        for (int i = 0; i < m_Slider.Length; ++i)
        {
            // Returning leaves every bar at the zero fill from SetAllIsFalse while the level is
            // below 1.
            if (mJiLingData.DestinyLevel < 1) return;
            // Below the unlock level of AddAttr row id 2, every bar before index n-1 takes the
            // partial fill, where n = GetExtractBaseData().
            if (mJiLingData.DestinyLevel < DataInstance<Tab_JiLingDestinyAddAttr>.Instance.GetDataById(2).UnlockingLevel)
            {
                if (i < mJiLingData.GetExtractBaseData() - 1)
                {
                    m_Slider[i].color = Color.white;
                    m_Slider[i].fillAmount = mJiLingData.GetLastFillAmount();
                }
            }
            else
            {

                // From that unlock level on, bars before n-2 are full and bar n-2 takes the
                // partial fill. For example, n = 5 fills bars 0-2, partly fills bar 3, and leaves
                // bar 4 and later unchanged.
                if (i < mJiLingData.GetExtractBaseData() - 2)
                {
                    m_Slider[i].color = Color.white;
                    m_Slider[i].fillAmount = 1;
                }
                else if (i < mJiLingData.GetExtractBaseData() - 1)
                {
                    m_Slider[i].color = Color.white;
                    m_Slider[i].fillAmount = mJiLingData.GetLastFillAmount();
                }
            }
        } 
        #endregion
    }

    /// <summary>
    /// Used on level-up only: redraws the left side, then plays one effect on the background and
    /// one on every child of m_EffectPoints, passing 1000 and 2000 as the last CreateEffect
    /// argument.
    /// </summary>
    void SetLeftListState()
    {
        InitLeftEffect();

        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_ZC_zfshengji_01_tip", m_BgObj, 0, "WS_UI_ZC_zfshengji_01_tip", 1000);

        for (int i = 0; i < m_EffectPoints.transform.childCount; ++i)
        {
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_shuxingtisheng_01_tip", m_EffectPoints.transform.GetChild(i).transform.gameObject, 0, "WS_UI_shuxingtisheng_01_tip", 2000);
        }
    }

    void UpdateMoney()
    {
        // Cached in money so UpdateAttr can reuse it.
        money = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(61);
        int tempLevel = (mJiLingData.DestinyLevel == 0 ? 1 : mJiLingData.DestinyLevel);
        // As in UpdateAttr, at level 0 the cost is colored against the level-1 row's CostValue;
        // from level 1 on it uses the tempLevel + 1 row.
        Tab_JiLingDestinyLevelUp nextLevelTab = DataInstance<Tab_JiLingDestinyLevelUp>.Instance.GetDataById(tempLevel + 1);
        // At max level there is no next row, so the cost color is left as it was.
        if (nextLevelTab != null)
        {
            Tab_JiLingDestinyLevelUp costTab = (mJiLingData.DestinyLevel == 0 ? DataInstance<Tab_JiLingDestinyLevelUp>.Instance.GetDataById(tempLevel) : nextLevelTab);
            if (costTab != null)
                mJiLingData.SetNeedCountColor(m_NeedCount, money, costTab.CostValue);
        }
    }

    void UpdateRedPoint()
    {
        // Each red point is recomputed from JiLingData on every call: the level-up one from
        // BTianMingEnough, the bag one from TianMingDecom.
        m_LevelUpRedPoint.SetActive(mJiLingData.BTianMingEnough());
        m_DecRedPoint.SetActive(mJiLingData.TianMingDecom());
    }

    void AttrInfoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    void DecBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIID.UI_JILINGTIANMINGBAG);
    }

    void LevelUpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The request is blocked with tip 30050103 only when materials are short and a next level
        // still exists; in every other case it is sent.
        if (!mJiLingData.BTianMingEnough() && !TianMingMaxLevel())
        {
            MessageTipManager.ShowTips(30050103);
            return;
        }
        CG_JiLingDestinyLevelUp levelUp = new CG_JiLingDestinyLevelUp();
        NetWorkHelper.Instance.SendMessage(levelUp);
    }

    bool TianMingMaxLevel()
    {
        // Max level means Tab_JiLingDestinyLevelUp has no row for DestinyLevel + 1.
        Tab_JiLingDestinyLevelUp lvTab = DataInstance<Tab_JiLingDestinyLevelUp>.Instance.GetDataById(mJiLingData.DestinyLevel+1);
        return lvTab == null ? true : false;
    }
}
