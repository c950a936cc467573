/*
 * Drives a panel that shows ZhuanTelvarel entries on two pages of a grid chosen by the player's
 * MenPai, with details for one selected entry: unlock limits, current and next-level values, cost
 * and several red dots. Awake binds widgets from AttributeList by index, then OnEnable subscribes
 * to CEventManager events and builds the grid; OnDisable, also called from OnDestroy, unsubscribes
 * the same handlers. The Event_SetSelectZhuanTelvarelItem handler stores the chosen entry in
 * m_Data, and the detail Update methods read that shared state. Button handlers pass level-up and
 * reset requests to XingHunData or open other UIs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;

public class ZhuanTelvarelLogic : ComponentBase
{

    private UISprite m_LastBtn;

    private UISprite m_NextBtn;

    private UISprite m_ZhuanTelvarelIcon;

    private UILabel m_ZhuanTelvarelName;

    private UILabel m_ZhuanTelvarelLevel;

    private UILabel m_ZhuanTelvarelLimit;

    private UIScrollView m_MaxScrollView;

    private UILabel m_MaxLvlLabel;

    //上一等级显示文字
    private UILabel m_MaxLvlLabTitlt;

    private UIScrollView m_NextScrollView;

    private UILabel m_NextLvlLabel;

    private UILabel m_CostLabel;

    private GameObject m_LevelUpBtn;

    private GameObject m_FullLevelObj;

    private GameObject m_FenJieRedPoint;

    private GameObject m_LevelUpRedPoint;

    private GameObject m_FullLvlLabel;

    /// <summary>
    /// Holds four grid roots taken from AttributeList slots 0 to 3, indexed by MenPai / 10 - 1; for
    /// example, MenPai 23 gives index 1.
    /// </summary>
    private List<GameObject> m_ZhuanTelvarelRoot = new List<GameObject>(4);

    /// <summary>
    /// m_LastPanel, m_NextPanel, m_LastRoot and m_NextRoot are only assigned in
    /// InitZhuanTelvarelPanel, so they stay null until the grid has been built once.
    /// </summary>
    private GameObject m_LastPanel;

    private GameObject m_NextPanel;

    private GameObject m_LastRoot;

    private GameObject m_NextRoot;

    private GameObject m_DownRedPoint;//向下滑动时底部的红点

    /// <summary>
    /// Set only by UpdateCost and read by LevelUpBtnOnClick, so the check uses whatever the last
    /// cost refresh found.
    /// </summary>
    private bool m_bIsEnough = false;// 表示升级的时候是否有足够的锻练精华

    /// <summary>
    /// Written by UpdateDownRedPoint and mirrored straight into m_DownRedPoint.
    /// </summary>
    private bool m_bIsDowmRedPoint = false;
    // 是否显示底部向下滑动的红点

    private Tab_XingHunZhuanTelvarelBase m_Data;

    /// <summary>
    /// Binds fields purely by list position, so the prefab's AttributeList order must match these
    /// indices. Button slots 0 to 4 map to last page, next page, full level, level up and FenJie in
    /// that order.
    /// </summary>
    private void InitInspector()
    {
        AttributeList list = this.transform.GetComponent<AttributeList>();
        List<GameObject> tmpLstGameObj = list.m_lstGameObj;
        this.m_ZhuanTelvarelRoot.Add(tmpLstGameObj[0]);
        m_ZhuanTelvarelRoot.Add(tmpLstGameObj[1]);
        m_ZhuanTelvarelRoot.Add(tmpLstGameObj[2]);
        m_ZhuanTelvarelRoot.Add(tmpLstGameObj[3]);
        this.m_MaxScrollView = tmpLstGameObj[4].GetComponent<UIScrollView>();
        this.m_NextScrollView = tmpLstGameObj[5].GetComponent<UIScrollView>();
        this.m_LevelUpBtn = tmpLstGameObj[6];
        this.m_FullLevelObj = tmpLstGameObj[7];
        this.m_FenJieRedPoint = tmpLstGameObj[8];
        this.m_LevelUpRedPoint = tmpLstGameObj[9];
        this.m_FullLvlLabel = tmpLstGameObj[10];
        this.m_DownRedPoint = tmpLstGameObj[11];

        List<UILabel> tmpLstLabel = list.m_lstLabel;
        this.m_ZhuanTelvarelName = tmpLstLabel[0];
        m_ZhuanTelvarelLevel = tmpLstLabel[1];
        m_ZhuanTelvarelLimit = tmpLstLabel[2];
        m_MaxLvlLabel = tmpLstLabel[3];
        m_NextLvlLabel = tmpLstLabel[4];
        m_CostLabel = tmpLstLabel[5];
        m_MaxLvlLabTitlt = tmpLstLabel[6];

        List<UISprite> tmpLstSprite = list.m_lstSprite;
        this.m_LastBtn = tmpLstSprite[0];
        m_NextBtn = tmpLstSprite[1];
        m_ZhuanTelvarelIcon = tmpLstSprite[2];

        List<UIButton> tmpLstButton = list.m_lstUIButton;
        tmpLstButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(LastBtnOnClick)));
        tmpLstButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(NextBtnOnClick)));
        tmpLstButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(FullLvlBtnOnClick)));
        tmpLstButton[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(LevelUpBtnOnClick)));
        tmpLstButton[4].onClick.Add(new EventDelegate(new EventDelegate.Callback(FenJieBtnOnClick)));
    }

    public override void Awake()
    {
        // InitInspector must run before OnEnable, because OnEnable builds the grid and writes red
        // dots through the fields bound here.
        InitInspector();
        OnEnable();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the handlers registered in OnEnable, so the CEventManager no longer calls into
        // this component after it is destroyed.
        OnDisable();
    }

    public override void OnEnable()
    {
        // Each registration here has a matching UnRegisterEvent in OnDisable with the same event
        // type and handler, and the two lists must stay paired.
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetSelectAllFalse, SetSelectAllFalse);
        CEventManager.Instance.RegisterEvent<SMDZhuanTelvarelUnitData>(EEventType.Event_UpdateZhuanTelvarelItem, UpdateZhuanTelvarelItem);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ResetZhuanTelvarelList, ResetZhuanTelvarelList);
        CEventManager.Instance.RegisterEvent<Tab_XingHunZhuanTelvarelBase>(EEventType.Event_SetSelectZhuanTelvarelItem, SetSelectZhuanTelvarelItem);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateZhuanTelvarelCost, UpdateCost);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnItemZhuanTelvarelResetClick, ResetBtnOnClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateZhuanTelvarelDownRedPoint, UpdateDownRedPoint);
        // The grid is rebuilt on every enable, so the page and selection are chosen again from
        // ShowXingHunZhuanTelvarelId each time.
        InitZhuanTelvarelPanel();
        UpdateFenJieRedPoint();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetSelectAllFalse, SetSelectAllFalse);
        CEventManager.Instance.UnRegisterEvent<SMDZhuanTelvarelUnitData>(EEventType.Event_UpdateZhuanTelvarelItem, UpdateZhuanTelvarelItem);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ResetZhuanTelvarelList, ResetZhuanTelvarelList);
        CEventManager.Instance.UnRegisterEvent<Tab_XingHunZhuanTelvarelBase>(EEventType.Event_SetSelectZhuanTelvarelItem, SetSelectZhuanTelvarelItem);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateZhuanTelvarelCost, UpdateCost);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnItemZhuanTelvarelResetClick, ResetBtnOnClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateZhuanTelvarelDownRedPoint, UpdateDownRedPoint);
    }

    private void ResetZhuanTelvarelList()
    {
        InitZhuanTelvarelPanel();
    }

    private void UpdateZhuanTelvarelItem(SMDZhuanTelvarelUnitData vData)
    {
        // Only the visible page is refreshed. The hidden page is rebuilt by InitZhuanTelvarelPanel the
        // next time it is shown through the event path.
        if (this.m_LastPanel.activeSelf)
        {

            Transform lastParent = this.m_LastRoot.transform;
            for (int i = 0; i < lastParent.childCount; ++i)
            {
                // CheckAndAddComp returns the existing ZhuanTelvarelItem or adds one, so every child
                // can be treated as an item.
                ZhuanTelvarelItem zhuanjingitem = this.CheckAndAddComp<ZhuanTelvarelItem>(lastParent.GetChild(i).gameObject, true);
                // Only the item whose ID matches the updated unit is refreshed, plays its effect
                // and is reselected, so the detail area follows it. Every other item only runs
                // UpdateAdd.
                if (zhuanjingitem.ID == vData.Id)
                {
                    zhuanjingitem.UpdateZhuanTelvarel();
                    zhuanjingitem.PlayerEffect();
                    zhuanjingitem.UpdateAdd();
                    zhuanjingitem.ItemBtnOnClick();
                }
                else
                {
                    zhuanjingitem.UpdateAdd();
                }
            }
        }
        if (this.m_NextPanel.activeSelf)
        {
            Transform nextParent = this.m_NextRoot.transform;
            for (int i = 0; i < nextParent.childCount; ++i)
            {
                ZhuanTelvarelItem zhuanjingitem = this.CheckAndAddComp<ZhuanTelvarelItem>(nextParent.GetChild(i).gameObject, true);
                if (zhuanjingitem.ID == vData.Id)
                {
                    zhuanjingitem.UpdateZhuanTelvarel();
                    zhuanjingitem.PlayerEffect();
                    zhuanjingitem.UpdateAdd();
                    zhuanjingitem.ItemBtnOnClick();
                }
                else
                {
                    zhuanjingitem.UpdateAdd();
                }
            }
        }
        // Refreshed after the item loop, because a changed unit can change the FenJie dot even
        // when neither page is visible.
        UpdateFenJieRedPoint();
    }

    private void InitZhuanTelvarelPanel()
    {
        int tmpMenpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        // Integer division picks the career slot. For example, MenPai 11 gives 11 / 10 - 1 = 0,
        // the first root.
        int tmpCareerInt = tmpMenpai / 10 - 1;
        this.m_ZhuanTelvarelRoot[tmpCareerInt].SetActive(true);
        m_LastPanel = m_ZhuanTelvarelRoot[tmpCareerInt].transform.Find("ZhuanTelvarel_1").gameObject;
        m_LastRoot = m_ZhuanTelvarelRoot[tmpCareerInt].transform.Find("ZhuanTelvarel_1").Find("List").gameObject;
        m_NextPanel = m_ZhuanTelvarelRoot[tmpCareerInt].transform.Find("ZhuanTelvarel_2").gameObject;
        m_NextRoot = m_ZhuanTelvarelRoot[tmpCareerInt].transform.Find("ZhuanTelvarel_2").Find("List").gameObject;

        List<Tab_XingHunZhuanTelvarelBase> tmpList = DataInstance<Tab_XingHunZhuanTelvarelBase>.Instance.ListData;
        Transform lastTrans = this.m_LastRoot.transform;
        Transform nextTrans = this.m_NextRoot.transform;
        for (int i = 0; i < tmpList.Count; ++i)
        {
            // Entries with MenPai of zero or less are shared by every MenPai, and positive values
            // must equal the player's MenPai.
            if (tmpList[i].MenPai > 0 && tmpList[i].MenPai != tmpMenpai)
            {
                continue;
            }
            // Each table entry is matched to a grid child whose name is its Position as text. The
            // Last list is tried first and the Next list only if Last has no such child. Entries
            // with no matching child on either page are skipped.
            Transform tmpLast = lastTrans.Find(tmpList[i].Position.ToString());
            Transform tmpNext = nextTrans.Find(tmpList[i].Position.ToString());
            if (tmpLast != null)
            {
                ZhuanTelvarelItem last = this.CheckAndAddComp<ZhuanTelvarelItem>(tmpLast.gameObject, true);
                last.InitItem(tmpList[i]);
            }
            else if (tmpNext != null)
            {
                ZhuanTelvarelItem next = this.CheckAndAddComp<ZhuanTelvarelItem>(tmpNext.gameObject, true);
                next.InitItem(tmpList[i]);
            }
        }
        // Recomputed after InitItem, because the bottom dot depends on the levels of every entry
        // on both pages.
        this.UpdateDownRedPoint();

        Int64 id = GameManager.gameManager.PlayerDataPool.ShowXingHunZhuanTelvarelId;
        // A pending jump target whose ID ends above 15 in its last two digits opens the second
        // page. For example, ID 1016 gives 1016 % 100 = 16, so NextBtnOnClick runs. Any other ID,
        // or -1, opens the first page.
        if (id != -1 && id % 100 > 15) {
            NextBtnOnClick();
        } else {
            LastBtnOnClick();
        }
    }

    private void SetSelectAllFalse()
    {
        // Both roots are null before InitZhuanTelvarelPanel has run, and the check skips the work
        // in that case.
        if (m_LastRoot != null && m_NextRoot != null)
        {
            if (this.m_LastPanel.activeSelf)
            {
                Transform lastTrans = this.m_LastRoot.transform;
                for (int i = 0; i < lastTrans.childCount; ++i)
                {
                    this.CheckAndAddComp<ZhuanTelvarelItem>(lastTrans.GetChild(i).gameObject, true)
                        .SetSelect(false);
                }
            }
            if (this.m_NextPanel.activeSelf)
            {
                Transform nextTrans = this.m_NextRoot.transform;
                for (int i = 0; i < nextTrans.childCount; ++i)
                {
                    this.CheckAndAddComp<ZhuanTelvarelItem>(nextTrans.GetChild(i).gameObject, true)
                        .SetSelect(false);
                }
            }
        }
    }


    /// <summary>
    /// Sets m_Data first, because every Update call after it reads m_Data. The level text is built
    /// from the stored level and the table maximum, for example "3/10".
    /// </summary>
    public void SetSelectZhuanTelvarelItem(Tab_XingHunZhuanTelvarelBase vData)
    {
        m_Data = vData ;
        m_ZhuanTelvarelName.text = m_Data.Name;
        m_ZhuanTelvarelIcon.spriteName = m_Data.Icon;

        int currLevel = GameManager.gameManager.PlayerDataPool.XingHunData.GetZhuanTelvarelLvl(m_Data.ID);
        m_ZhuanTelvarelLevel.text = currLevel + "/" + m_Data.MaxLevel;
        UpdateZhuanTelvarelLimit();
        UpdateMaxLvl();
        UpdateNextLvl();
        UpdateCost();
        UpdateLevelUpRedPoint();
        UpdateDownRedPoint();
    }

    private void UpdateZhuanTelvarelLimit()
    {
        string tmpString = string.Empty;
        // UnLockIdList and UnLockValueList are read in parallel by index, so each needed level
        // sits at the same index as its Position. Negative positions and positions with no entry
        // for this MenPai are skipped.
        for (int i = 0; i < m_Data.UnLockIdList.Count; i++)
        {
            int tmpPostion = m_Data.UnLockIdList[i];
            if (tmpPostion < 0)
            {
                continue;
            }
            Tab_XingHunZhuanTelvarelBase tmp = GetZhuanTelvarelDataByPosition(tmpPostion);
            if (tmp == null)
            {
                continue;
            }
            int tmpNeedLevel = m_Data.UnLockValueList[i];
            var tmpUnitData = GameManager.gameManager.PlayerDataPool.XingHunData.GetZhuanTelvarelUnitByPosition(tmpPostion);
            // A position with no unit data counts as level 0, so its requirement reads as unmet
            // unless the needed level is 0 or less.
            int tmpCurLevel = tmpUnitData != null ? tmpUnitData.Level : 0;
            bool tmpboLevelOk = tmpCurLevel >= tmpNeedLevel;
            // Type 1 puts a dictionary string before every requirement except index 0. Other types
            // write the bare text. Each line is colored by whether the current level meets the
            // needed one and ends with a newline.
            if (m_Data.UnLockType == 1)
            {
                //类型1
                if (i != 0)
                {
                    tmpString += (tmpboLevelOk? "[399ff6]" : "[ff0000]") 
                        + StrDictionary.GetClientDictionaryString(1662491) 
                        + tmp.Name 
                        + (tmpCurLevel) 
                        + "/" 
                        + tmpNeedLevel;
                }
                else
                {
                    //第一个前面没有逗号
                    tmpString += (tmpboLevelOk? "[399ff6]" : "[ff0000]") + tmp.Name + (tmpCurLevel) + "/" + tmpNeedLevel;
                }
            }
            else
            {
                //类型2
                tmpString += (tmpboLevelOk? "[399ff6]" : "[ff0000]") + tmp.Name + (tmpCurLevel) + "/" + tmpNeedLevel;
            }
            tmpString += "\n";
        }
        //限制信息为空
        if (string.IsNullOrEmpty(tmpString))
        {
            this.m_ZhuanTelvarelLimit.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            this.m_ZhuanTelvarelLimit.transform.parent.gameObject.SetActive(true);
            m_ZhuanTelvarelLimit.text = tmpString;
        }
    }

    //更新转精当前最大等级的属性
    private void UpdateMaxLvl()
    {
        int tmpLvl = GameManager.gameManager.PlayerDataPool.XingHunData.GetZhuanTelvarelLvl(this.m_Data.ID); // 当前转精等级
        //计算出数值
        List<float> tmpParamList = new List<float>();
        // At level 0 or at MaxLevel the values are scaled by MaxLevel, and only the title text
        // differs between the two cases. Between them, values are scaled by the current level.
        if (tmpLvl <= 0 || tmpLvl == m_Data.MaxLevel)
        {
            //当前等级为0，或者为最大等级的时候显示最大等级的属性
            if (tmpLvl <= 0)
            {
                m_MaxLvlLabTitlt.text = StrDictionary.GetClientDictionaryString(4336);
            }
            else
            {
                m_MaxLvlLabTitlt.text = StrDictionary.GetClientDictionaryString(4334);
            }
            for (int i = 0; i < m_Data.DescParamList.Count; i++)
            {
                if (m_Data.DescParamList[i] > 0)
                {
                    // Only positive parameters become format arguments, so later values move up a
                    // slot. For example, DescParamList [5, 0, 2] with MaxLevel 10 gives arguments
                    // [50, 20].
                    tmpParamList.Add((m_Data.MaxLevel * m_Data.DescParamList[i]));
                }
            }
        }
        else
        {
            //否则显示当前等级的属性
            m_MaxLvlLabTitlt.text = StrDictionary.GetClientDictionaryString(4334);
            for (int i = 0; i < m_Data.DescParamList.Count; i++)
            {
                if (m_Data.DescParamList[i] > 0)
                {
                    tmpParamList.Add((tmpLvl * m_Data.DescParamList[i]));
                }
            }
        }
        int tmpCareerInt = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;
        // The argument count picks the dictionary overload. Counts above four match no branch and
        // leave the previous label text in place.
        if (tmpParamList.Count == 0)
        {
            // The description string is chosen per career from StrDictionary using the same MenPai
            // / 10 - 1 index as the grid roots.
            m_MaxLvlLabel.text = StrDictionary.GetClientDictionaryString(m_Data.StrDescIdList[tmpCareerInt]);
        }
        else if (tmpParamList.Count == 1)
        {
            m_MaxLvlLabel.text = StrDictionary.GetClientDictionaryString(m_Data.StrDescIdList[tmpCareerInt],
                tmpParamList[0]);
        }
        else if (tmpParamList.Count == 2)
        {
            m_MaxLvlLabel.text = StrDictionary.GetClientDictionaryString(m_Data.StrDescIdList[tmpCareerInt],
                tmpParamList[0], tmpParamList[1]);
        }
        else if (tmpParamList.Count == 3)
        {
            m_MaxLvlLabel.text = StrDictionary.GetClientDictionaryString(m_Data.StrDescIdList[tmpCareerInt],
                tmpParamList[0], tmpParamList[1],
                tmpParamList[2]);
        }
        else if (tmpParamList.Count == 4)
        {
            m_MaxLvlLabel.text = StrDictionary.GetClientDictionaryString(m_Data.StrDescIdList[tmpCareerInt],
                tmpParamList[0], tmpParamList[1],
                tmpParamList[2], tmpParamList[3]);
        }
        // Reset after the text changes so a shorter description does not stay scrolled away from
        // its start.
        m_MaxScrollView.ResetPosition();
    }

    // 更新下一级完善等级的属性
    private void UpdateNextLvl()
    {
        int curLvl = GameManager.gameManager.PlayerDataPool.XingHunData.GetZhuanTelvarelLvl(m_Data.ID);
        //满级状态
        if (curLvl >= m_Data.MaxLevel)
        {
            this.m_NextLvlLabel.text = string.Empty;
            m_FullLvlLabel.SetActive(true);
            
        }
        else
        {
            m_FullLvlLabel.SetActive(false);
            //计算出数值
            List<float> tmpParamList = new List<float>();
            for (int i = 0; i < m_Data.DescParamList.Count; i++)
            {
                if (m_Data.DescParamList[i] > 0)
                {
                    // Shows the value at the next level. For example, current level 3 and
                    // parameter 5 give (3 + 1) * 5 = 20.
                    tmpParamList.Add((curLvl + 1) * m_Data.DescParamList[i]);
                }
            }
            int tmpCareerInt = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;
            // Argument selection works as in UpdateMaxLvl, with zero or negative parameters
            // skipped. Counts above four hit no case and leave the old text.
            switch (tmpParamList.Count)
            {
                case 0:
                    m_NextLvlLabel.text = StrDictionary.GetClientDictionaryString(m_Data.StrDescIdList[tmpCareerInt]);
                    break;
                case 1:
                    m_NextLvlLabel.text = StrDictionary.GetClientDictionaryString(m_Data.StrDescIdList[tmpCareerInt],
                        tmpParamList[0]);
                    break;
                case 2:
                    m_NextLvlLabel.text = StrDictionary.GetClientDictionaryString(m_Data.StrDescIdList[tmpCareerInt],
                        tmpParamList[0], tmpParamList[1]);
                    break;
                case 3:
                    m_NextLvlLabel.text = StrDictionary.GetClientDictionaryString(m_Data.StrDescIdList[tmpCareerInt],
                        tmpParamList[0], tmpParamList[1],
                        tmpParamList[2]);
                    break;
                case 4:
                    m_NextLvlLabel.text = StrDictionary.GetClientDictionaryString(m_Data.StrDescIdList[tmpCareerInt],
                        tmpParamList[0], tmpParamList[1],
                        tmpParamList[2], tmpParamList[3]);
                    break;
            }
        }
        m_NextScrollView.ResetPosition();
    }

    // 更新转精升级的精华消耗
    private void UpdateCost()
    {
        // The cost row is looked up by the sum of all ZhuanTelvarel levels, not by the selected
        // entry's level, so every entry shares one cost at a given total.
        int tmpTotalLevel = GameManager.gameManager.PlayerDataPool.XingHunData.GetTotalZhuanTelvarelLevel();
        Tab_XingHunZhuanTelvarelLevelUp tmpData = DataInstance<Tab_XingHunZhuanTelvarelLevelUp>.Instance.
            GetDataById(tmpTotalLevel);
        if (tmpData == null)
        {
            // With no row for the current total, nothing changes: the buttons, cost label and
            // m_bIsEnough keep their previous state.
            return;
        }
        int currLevel = GameManager.gameManager.PlayerDataPool.XingHunData.GetZhuanTelvarelLvl(m_Data.ID);
        if (currLevel >= m_Data.MaxLevel)
        {
            //满级
            m_FullLevelObj.SetActive(true);
            m_LevelUpBtn.SetActive(false);
            // At full level only the point balance is shown, without a cost.
            m_CostLabel.text = "[399ff6]" + GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanTelvarelPoint;
        }
        else
        {
            m_FullLevelObj.SetActive(false);
            m_LevelUpBtn.SetActive(true);
            // Enough points means the balance is at least MoneyCost. For example, balance 300 and
            // cost 300 set m_bIsEnough to true, while balance 250 and cost 300 show the balance in
            // red before "/300".
            if (tmpData.MoneyCost <= GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanTelvarelPoint)
            {
                m_bIsEnough = true;
                m_CostLabel.text = "[399ff6]" + GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanTelvarelPoint  + "/" + tmpData.MoneyCost;
            }
            else
            {
                m_bIsEnough = false;
                m_CostLabel.text = "[ff0000]" + GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanTelvarelPoint + "[399ff6]/" 
                    + tmpData.MoneyCost;
            }
        }
        UpdateFenJieRedPoint();
    }


    // 更新分解转精的红点
    public void UpdateFenJieRedPoint()
    {
        bool tmpbool = GameManager.gameManager.PlayerDataPool.XingHunData.CheckZhuanTelvarelFenJieRedPoint();
        m_FenJieRedPoint.SetActive(tmpbool);
    }

    // 更新转精红点
    public void UpdateLevelUpRedPoint()
    {
        bool tmpbool = GameManager.gameManager.PlayerDataPool.XingHunData.CheckZhuanTelvarelLevelUpRedPoint();
        // The dot needs both the global level-up check and the selected entry's own limit check.
        // It uses m_Data, so an entry must already be selected.
        bool tmpLimitOk = XingHunData.CheckLastSkillLimit(m_Data);
        m_LevelUpRedPoint.SetActive(tmpbool && tmpLimitOk);
    }

    private void UpdateDownRedPoint()
    {
        // 更新末级转精是否可提升红点
        var tmpMenpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        int tmpCareerInt = tmpMenpai / 10 - 1;
        List<Tab_XingHunZhuanTelvarelBase> tmpList = DataInstance<Tab_XingHunZhuanTelvarelBase>.Instance.ListData;
        int tmpLastUpgradeNum = 0, tmpNextUpgradeNum = 0;  
        for (int i = 0; i < tmpList.Count; ++i)
        {
            if  (tmpList[i].MenPai > 0 && tmpList[i].MenPai != tmpMenpai)
            {
                continue;
            }
            int curLvl = GameManager.gameManager.PlayerDataPool.XingHunData.GetZhuanTelvarelLvl(tmpList[i].ID);
            // Positions below 16 count as the first page here. A first-page entry counts only when
            // it is below MaxLevel, without any cost or limit check.
            if (tmpList[i].Position < 16)
            {
               if (curLvl < tmpList[i].MaxLevel)
               {
                   ++tmpLastUpgradeNum;
               }
            }
            else
            {
                // The cost row depends only on the total level, so it is the same on every pass of
                // this loop.
                int tmpTotalLevel = GameManager.gameManager.PlayerDataPool.XingHunData.GetTotalZhuanTelvarelLevel();
                Tab_XingHunZhuanTelvarelLevelUp tmpData = DataInstance<Tab_XingHunZhuanTelvarelLevelUp>.Instance.
                    GetDataById(tmpTotalLevel);
                bool tmpboLimit = XingHunData.CheckLastSkillLimit(tmpList[i]);
                if (tmpboLimit)
                {
                    // Second-page entries count only if their limit passes, they are below
                    // MaxLevel and the balance is strictly greater than MoneyCost.
                    if (tmpData != null && curLvl < tmpList[i].MaxLevel && GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanTelvarelPoint > tmpData.MoneyCost)
                    {
                        ++tmpNextUpgradeNum;
                    }
                }
            }
        }
        // The bottom dot shows only when every first-page entry is maxed and at least one
        // second-page entry can still be raised. For example, counts 0 and 2 show it, while counts
        // 1 and 2 hide it.
        if (tmpLastUpgradeNum == 0 && tmpNextUpgradeNum > 0)
        {
            m_bIsDowmRedPoint = true;
        }
        else
        {
            m_bIsDowmRedPoint = false;
        }
        m_DownRedPoint.SetActive(m_bIsDowmRedPoint);
    }

    public void LastBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        m_LastBtn.spriteName = "StarSoul_30";
        m_LastBtn.GetComponent<UIButton>().normalSprite = "StarSoul_30";
        m_NextBtn.spriteName = "StarSoul_29";
        m_NextBtn.GetComponent<UIButton>().normalSprite = "StarSoul_29";
        if (this.m_LastRoot != null)
        {
            this.m_LastPanel.SetActive(true);
            Transform lastTrans = this.m_LastRoot.transform;
            // A pending ShowXingHunZhuanTelvarelId selects the child with that ID. The ID is then
            // reset to -1 whether or not a match was found, so the jump happens only once.
            if (GameManager.gameManager.PlayerDataPool.ShowXingHunZhuanTelvarelId != -1)
            {
                Tab_XingHunZhuanTelvarelBase lastItemData = DataInstance<Tab_XingHunZhuanTelvarelBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.ShowXingHunZhuanTelvarelId);
                for (int i = 0; i < lastTrans.childCount; ++i)
                {
                    ZhuanTelvarelItem zhuanTelvarelItem = this.CheckAndAddComp<ZhuanTelvarelItem>(lastTrans.GetChild(i).gameObject, true);   
                    // Items whose ID is -1 are skipped before the comparison.
                    if (zhuanTelvarelItem.ID != -1)
                    {
                        if (zhuanTelvarelItem.ID == GameManager.gameManager.PlayerDataPool.ShowXingHunZhuanTelvarelId)
                        {
                            zhuanTelvarelItem.ItemBtnOnClick();
                            break;
                        }
                    }
                }
                GameManager.gameManager.PlayerDataPool.ShowXingHunZhuanTelvarelId = -1;
            }
            else
            {
                // With no pending ID, the first child is selected. GetChild(0) needs the list to
                // have at least one child.
                this.CheckAndAddComp<ZhuanTelvarelItem>(lastTrans.GetChild(0).gameObject, true).
                    ItemBtnOnClick();
            }
         
        }
        // Hiding the other page keeps only one list visible, which the visible-page checks in
        // UpdateZhuanTelvarelItem and SetSelectAllFalse rely on.
        if (this.m_NextRoot != null)
        {
            this.m_NextPanel.SetActive(false);
        }
    }

    public void NextBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        m_LastBtn.spriteName = "StarSoul_29";
        m_LastBtn.GetComponent<UIButton>().normalSprite = "StarSoul_29";
        m_NextBtn.spriteName = "StarSoul_30";
        m_NextBtn.GetComponent<UIButton>().normalSprite = "StarSoul_30";
        // Mirror of LastBtnOnClick: it swaps the tab sprites, hides the first page, shows the
        // second and selects the pending ID or the first child.
        if (this.m_LastRoot != null)
        {
            this.m_LastPanel.SetActive(false);
        }
        if (this.m_NextRoot != null)
        {
            this.m_NextPanel.SetActive(true);
            Transform nextTrans = this.m_NextRoot.transform;
            if (GameManager.gameManager.PlayerDataPool.ShowXingHunZhuanTelvarelId != -1)
            {
                Tab_XingHunZhuanTelvarelBase nextItemData = DataInstance<Tab_XingHunZhuanTelvarelBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.ShowXingHunZhuanTelvarelId);
                for (int i = 0; i < nextTrans.childCount; ++i)
                {
                    ZhuanTelvarelItem zhuanTelvarelItem = this.CheckAndAddComp<ZhuanTelvarelItem>(nextTrans.GetChild(i).gameObject, true);       
                    if (zhuanTelvarelItem.ID != -1)
                    {
                        if (zhuanTelvarelItem.ID == GameManager.gameManager.PlayerDataPool.ShowXingHunZhuanTelvarelId)
                        {
                            zhuanTelvarelItem.ItemBtnOnClick();
                            break;
                        }
                    }      
                }
                // Cleared here as in LastBtnOnClick, so a later rebuild does not jump to this
                // entry again.
                GameManager.gameManager.PlayerDataPool.ShowXingHunZhuanTelvarelId = -1;
            }
            else
            {
                this.CheckAndAddComp<ZhuanTelvarelItem>(nextTrans.GetChild(0).gameObject, true).ItemBtnOnClick();
            }
        }
    }

    //重置按钮
    public void ResetBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        int tmpTotalLevel = GameManager.gameManager.PlayerDataPool.XingHunData.GetTotalZhuanTelvarelLevel();
        // With no levels spent there is nothing to reset, so only a tip is shown.
        if (tmpTotalLevel == 0)
        {
            MessageTipManager.ShowTips(1662495);
            return;
        }
        // Holding at least one of this item opens the reset UI. Without one, a confirm box shows
        // its shop price, and only OK sends the reset request.
        int tmpCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(103053010);
        if (tmpCount > 0)
        {
            //持有溶心之晶 打开溶心之晶使用面板
            UIManager.ShowUI(UIInfo.TipResetZhuanTelvarel, null);
        }
        else
        {
            int tmpCost = ShopHelper.GetItemMoneyCost(103053010, 1);
            string tmpCaption = StrDictionary.GetClientDictionaryString(1662496);
            string tmpCostDesc = StrDictionary.GetClientDictionaryString(1662497, tmpCost);
            MessageBoxLogic.OpenOKCancelBox(tmpCostDesc, tmpCaption, ResetZhuanTelvarelRequest);
        }
    }

    //重置转精请求
    private void ResetZhuanTelvarelRequest()
    {
        // Sends the reset through XingHunData.
        GameManager.gameManager.PlayerDataPool.XingHunData.ResetZhuaning();
    }


    //分解按钮
    public void FenJieBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // Opens the FenJie bag UI.
        UIManager.ShowUI(UIInfo.ZhuanTelvarelBagUI, null);
    }

    //转精点击按钮
    public void LevelUpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // The checks run in order: an entry must be selected, its limit must pass, and the last
        // UpdateCost must have found enough points. Only then is the level-up request sent.
        if (m_Data == null)
        {
            return;
        }
        if (XingHunData.CheckLastSkillLimit(m_Data) == false)
        {
            MessageTipManager.ShowTips(1662494);
            return;
        }
        if (m_bIsEnough == false)
        {
            MessageTipManager.ShowTips(1662484);
            return;
        }
        GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanTelvarelLevelUp(m_Data.ID);
        //检查底部的向下滑动的红点是否显示
        this.UpdateDownRedPoint();
    }

    public void HelpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        string tmpCaption = StrDictionary.GetClientDictionaryString(1662492);
        string tmpDesc = StrDictionary.GetClientDictionaryString(1662493);
        
        // Opens left-aligned help text built from two dictionary strings.
        HelpTipsUI.OpenWaitBox(tmpDesc, tmpCaption, NGUIText.Alignment.Left, 0);

    }

    //满级状态
    public void FullLvlBtnOnClick()
    {
        // Bound to the full-level object, so tapping it at max level shows a tip instead of
        // levelling up.
        MessageTipManager.ShowTips(4321);
    }

    //根据排列位置获得转精数据
    private Tab_XingHunZhuanTelvarelBase GetZhuanTelvarelDataByPosition(int nPosition)
    {
        Tab_XingHunZhuanTelvarelBase tmpTabBase = null;
        var tmpMenpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        List<Tab_XingHunZhuanTelvarelBase> tmpList = DataInstance<Tab_XingHunZhuanTelvarelBase>.Instance.ListData;
        // Scans the whole table with the same MenPai filter as the grid and keeps the last entry
        // whose Position matches. If none matches it returns null, and UpdateZhuanTelvarelLimit
        // then skips that requirement.
        for (int i = 0; i < tmpList.Count; ++i)
        {
            if  (tmpList[i].MenPai > 0 && tmpList[i].MenPai != tmpMenpai)
            {
                continue;
            }
            if (tmpList[i].Position == nPosition)
            {
                tmpTabBase = tmpList[i];
            }
        }
        return tmpTabBase;
    }
}
