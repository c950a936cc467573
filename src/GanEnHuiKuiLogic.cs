/*
 * Drives a purchase panel for a time-limited gift-bag offer. Awake binds the widgets, then finds
 * the running activity in the server config, which gives a trigger id and end time. It keeps the
 * gift-bag table rows tied to that trigger and calls InitAll. InitAll shows the first row still
 * within its purchase limit, or the last row marked as bought, and fills in the price, reward
 * items, model or card, texts, attributes and skill icons. InitAll runs again on each update event
 * while the panel is enabled. Update refreshes the countdown, OnClickBuy starts payment through
 * Utils.Pay, and skill icons open skill tips.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Shark;

/// <summary>
///  感恩回馈
/// </summary>
public class GanEnHuiKuiLogic : ComponentBase
{
    public UIScrollView m_ScrollView;
    public UIGrid m_Grid;
    /// <summary>
    /// Template object cloned into m_Grid once for each reward item of the shown row.
    /// </summary>
    GameObject m_ItemObj;
    GameObject m_CardShowObj;
    UIModel m_Model;
    UISprite m_CardSpr;
    UILabel m_TopLabel;
    UILabel m_Label5;
    UILabel m_Price;
    UILabel m_OldPrice;
    UILabel m_LeftTime;
    UILabel m_CombatPower;
    GameObject m_HasBuyObj;
    UITexture FakeTexture;

    /// <summary>
    /// Released in OnDestroy if it was ever assigned.
    /// </summary>
    Games.FakeObject.FakeObject FakeObj;
    GameObject m_AttrObj;
    UIGrid m_AttrGrid;
    GameObject m_AttrItem;
    UILabel m_Label1;
    UILabel m_Label2;
    UILabel m_Label3;
    UILabel m_Label4;
    UILabel m_Label6;
    UILabel m_Label7;
    UISprite m_MainSkillIcon;
    /// <summary>
    /// Parallel to m_MinorSkillId by index; OnClickSkill uses the index of the clicked icon to find
    /// its skill id.
    /// </summary>
    UISprite[] m_MinorSkillIcon = new UISprite[4];

    int m_MainSkillId = 0;
    int[] m_MinorSkillId = new int[4];

    public UIButton m_BtnClose;
    public UIButton m_BuyBtn;
    /// <summary>
    /// Row currently on screen; it stays null when no row matched, and InitRight, InitLAttr and
    /// SetSkill then do nothing.
    /// </summary>
    Tab_ContinuousGiftBags vConPurTab = null;

    /// <summary>
    /// Seconds component of the last countdown drawn; -1 cannot equal any remaining-seconds value
    /// from 0 to 59, so the first tick with time left always draws.
    /// </summary>
    int m_lastSecond = -1;

    List<Tab_ContinuousGiftBags> tabList;


    /// <summary>
    /// Set by InitRight from the shown row's RMBID; OnClickBuy reads price, names and shop ids from
    /// it.
    /// </summary>
    Tab_RMB m_RMB;
    /// <summary>
    /// Filled only by InitActivity; if no activity matches it keeps its default value, so
    /// OnClickBuy finds the remaining seconds at or below zero and refuses.
    /// </summary>
    DateTime m_EndTime;

    /// <summary>
    /// Stays -1 until InitActivity finds an activity; GetTab keeps only rows whose TrigerId equals
    /// it.
    /// </summary>
    int m_TrigerID = -1;
    int m_BitNum = 0;
    /// <summary>
    /// MenPai divided by 10, used 1-based by InitRight, e.g. MenPai 23 gives 2 and selects
    /// FakeObjIDList[1].
    /// </summary>
    int m_JobIndex = -1;

    /// <summary>
    /// Passed with each grid to NGUITools.HideChildren and GetChild, so that item cards and
    /// attribute rows are reused on each InitAll.
    /// </summary>
    GameObject itemRoot01;
    GameObject itemRoot02;

    /// <summary>
    /// Order matters: the roots and widget fields must exist before InitAll writes to them, and
    /// InitActivity must set m_TrigerID before GetTab filters on it.
    /// </summary>
    public override void Awake()
    {
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);

        // Passed to UIItemCtrl.ChangeItem for each reward card in InitRight.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
        AttributeList componenets = GetAttrList();
        m_ScrollView = componenets.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = componenets.m_lstGameObj[1].GetComponent<UIGrid>();
        m_ItemObj = componenets.m_lstGameObj[2];
        m_CardShowObj = componenets.m_lstGameObj[3];
        m_Model = CheckAndAddComp<UIModel>(componenets.m_lstGameObj[4]);
        m_CardSpr = componenets.m_lstGameObj[5].GetComponent<UISprite>();
        m_TopLabel = componenets.m_lstGameObj[6].GetComponent<UILabel>();
        m_HasBuyObj = componenets.m_lstGameObj[7];
        m_AttrObj = componenets.m_lstGameObj[8];
        m_AttrGrid = componenets.m_lstGameObj[9].GetComponent<UIGrid>();
        m_AttrItem = componenets.m_lstGameObj[10];
        m_Label5 = componenets.m_lstLabel[0];
        m_Price = componenets.m_lstLabel[1];
        m_OldPrice = componenets.m_lstLabel[2];
        m_LeftTime = componenets.m_lstLabel[3];
        m_CombatPower = componenets.m_lstLabel[4];
        m_Label1 = componenets.m_lstLabel[5];
        m_Label2 = componenets.m_lstLabel[6];
        m_Label3 = componenets.m_lstLabel[7];
        m_Label4 = componenets.m_lstLabel[8];
        m_Label6 = componenets.m_lstLabel[9];
        m_Label7 = componenets.m_lstLabel[10];
        FakeTexture = componenets.m_lstTexture[0];
        // Shows the active scene's fake-object camera render target in this texture.
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;

        m_MainSkillIcon = componenets.m_lstSprite[0];
        m_MinorSkillIcon[0] = componenets.m_lstSprite[1];
        m_MinorSkillIcon[1] = componenets.m_lstSprite[2];
        m_MinorSkillIcon[2] = componenets.m_lstSprite[3];
        m_MinorSkillIcon[3] = componenets.m_lstSprite[4];
        m_BtnClose = componenets.m_lstUIButton[0];
        m_BuyBtn = componenets.m_lstUIButton[1];
        m_BtnClose.onClick.Add(new EventDelegate(OnClickClose));
        m_BuyBtn.onClick.Add(new EventDelegate(OnClickBuy));

        // The main icon and all four minor icons share one handler, which tells them apart by
        // GameObject.
        UIEventListener.Get(m_MainSkillIcon.gameObject).onClick = OnClickSkill;
        for (int i = 0; i < 4; i++)
        {
            UIEventListener.Get(m_MinorSkillIcon[i].gameObject).onClick = OnClickSkill;
        }
        m_JobIndex = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;
        InitActivity();
        GetTab();
        // Called here so the update event is registered as soon as the panel is built.
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        // Each update event rebuilds the whole panel through InitAll; OnDisable removes the same
        // handler.
        CEventManager.Instance.RegisterEvent(EEventType.Event_GanEnHuiKuiMaiConPurUpdate, InitAll);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GanEnHuiKuiMaiConPurUpdate, InitAll);
    }

    public override void OnDestroy()
    {
        // Unregisters the event first, then destroys the fake object so nothing is left alive
        // after the panel is gone.
        OnDisable();
        base.OnDestroy();
        if (FakeObj != null)
        {
            FakeObj.Destroy();
            FakeObj = null;
        }
    }

    public override void Update()
    {
        UpdateTime();
    }

    /// <summary>
    /// Redraws only when the seconds component differs from the last one drawn, and shows units
    /// down from the largest nonzero one, e.g. 0 days 0 h 5 m 7 s becomes minutes and seconds only.
    /// Once the span is negative (seconds below zero), the expired text is shown and the buy button
    /// component is switched off.
    /// </summary>
    public void UpdateTime()
    {
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        TimeSpan leftTimeSpan = m_EndTime - ServerTimeHelper.GetCurDateTime();
        if (m_lastSecond != leftTimeSpan.Seconds)
        {
            if (leftTimeSpan.Days > 0)
            {
                string strTime = leftTimeSpan.Days.ToString() + Utils.Day +
                                 leftTimeSpan.Hours.ToString() + Utils.Hour +
                                 leftTimeSpan.Minutes.ToString() + Utils.Minute +
                                 leftTimeSpan.Seconds.ToString() + Utils.Second;
                m_LeftTime.text = StrDictionary.GetClientDictionaryString(40002005, strTime);
            }
            else if (leftTimeSpan.Hours > 0)
            {
                string strTime = leftTimeSpan.Hours.ToString() + Utils.Hour +
                                 leftTimeSpan.Minutes.ToString() + Utils.Minute +
                                 leftTimeSpan.Seconds.ToString() + Utils.Second;
                m_LeftTime.text = StrDictionary.GetClientDictionaryString(40002005, strTime);
            }
            else if (leftTimeSpan.Minutes > 0)
            {
                string strTime = leftTimeSpan.Minutes.ToString() + Utils.Minute +
                                 leftTimeSpan.Seconds.ToString() + Utils.Second;
                m_LeftTime.text = StrDictionary.GetClientDictionaryString(40002005, strTime);
            }
            else if (leftTimeSpan.Seconds >= 0)
            {
                string strTime = leftTimeSpan.Seconds.ToString() + Utils.Second;
                m_LeftTime.text = StrDictionary.GetClientDictionaryString(40002005, strTime);
            }
            else
            {
                m_LeftTime.text = StrDictionary.GetClientDictionaryString(139013);
                // Turns off the UIButton component itself; OnClickBuy still rechecks the end time.
                m_BuyBtn.enabled = false;
            }
            m_lastSecond = leftTimeSpan.Seconds;
        }
    }

    /// <summary>
    /// Picks the first kind-26 activity whose window holds the current server time, with start
    /// inclusive and end exclusive; StartTime and EndTime are read as tick counts.
    /// </summary>
    private void InitActivity()
    {
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        DateTime now = ServerTimeHelper.GetCurDateTime();
        for (int i = 0; i < cfg.DirectPurchaseActivities.Count; i++)
        {
            if (cfg.DirectPurchaseActivities[i].Kind != 26)
                continue;
            DateTime startTime = new DateTime(cfg.DirectPurchaseActivities[i].StartTime);
            DateTime endTime = new DateTime(cfg.DirectPurchaseActivities[i].EndTime);
            if (now >= startTime && now < endTime)
            {
                m_TrigerID = cfg.DirectPurchaseActivities[i].ActivityId;
                m_EndTime = endTime;
                break;
            }
        }
    }

    /// <summary>
    /// A row passes if its Id divided by 1000 or by 100 is 37, e.g. 37005 or 3712, and its TrigerId
    /// matches; table order is kept, and InitAll depends on it.
    /// </summary>
    private void GetTab()
    {
        tabList = new List<Tab_ContinuousGiftBags>();
        List<Tab_ContinuousGiftBags> allTabs = DataInstance<Tab_ContinuousGiftBags>.Instance.ListData;
        for (int i = 0; i < allTabs.Count; i++)
        {
            if ((allTabs[i].Id / 1000 == 37 || allTabs[i].Id / 100 == 37) && allTabs[i].TrigerId == m_TrigerID)
            {
                tabList.Add(allTabs[i]);
            }
        }
        InitAll();
    }

    /// <summary>
    /// Picks the first row still buyable; when every row is used up it shows the last row with the
    /// bought marker and hides the buy button; with no rows at all both widgets keep their current
    /// state.
    /// </summary>
    private void InitAll()
    {
        vConPurTab = null;
        foreach (var tab in tabList)
        {
            if (!CanBuyItemByRefresh(tab.RMBID))
                continue;
            vConPurTab = tab;
            break;
        }

        if (vConPurTab == null)
        {
            if (tabList.Count > 0)
            {
                vConPurTab = tabList[tabList.Count - 1];
                m_HasBuyObj.gameObject.SetActive(true);
                m_BuyBtn.gameObject.SetActive(false);
            }
        }
        else
        {
            m_HasBuyObj.gameObject.SetActive(false);
            m_BuyBtn.gameObject.SetActive(true);
        }
        InitRight();
        InitLAttr();
        SetSkill();
    }

    /// <summary>
    /// 初始化右侧
    /// </summary>
    private void InitRight()
    {
        if (vConPurTab == null)
            return;
        // Both display modes are hidden first, so a DisplayType other than 1 or 2 shows neither.
        m_Model.gameObject.SetActive(false);
        m_CardShowObj.gameObject.SetActive(false);
        Tab_RMB rmbTab = DataInstance<Tab_RMB>.Instance.GetDataById(vConPurTab.RMBID);
        if (rmbTab != null)
        {
            m_RMB = rmbTab;
            // Prices are stored in hundredths and divided with integer division, e.g. 650 shows as
            // 6.
            m_Price.text = StrDictionary.GetClientDictionaryString(40002003, m_RMB.Price / 100);
            m_OldPrice.text = StrDictionary.GetClientDictionaryString(30001009, m_RMB.OldMoney / 100);
        }

        // Cards from the previous row are cleared through HideChildren, then GetChild supplies one
        // card per listed item.
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);
        int itemCount = vConPurTab.ItemIdList.Count;
        for (int i = 0; i < itemCount; i++)
        {
            // A -1 id marks an empty slot; ItemNumList is read at the same index, so both lists
            // must line up.
            if (vConPurTab.ItemIdList[i] == -1)
                continue;

            GameObject bigCard = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemObj);
            bigCard.name = vConPurTab.ItemIdList[i].ToString();
            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(bigCard);
            CItem newitem = new CItem();
            newitem.ItemId = vConPurTab.ItemIdList[i];
            newitem.ItemCount = vConPurTab.ItemNumList[i];
            itemCtrl.ChangeItem(newitem, m_BitNum);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            // Keeps x and y and sets z to -1000, the same depth used for the skill icons.
            bigCard.transform.localPosition = new Vector3(bigCard.transform.localPosition.x, bigCard.transform.localPosition.y, -1000f);
        }

        // The grid is laid out after all cards exist, then the scroll view returns to its start.
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();

        if (vConPurTab.DisplayType == 1)
        {
            m_Model.gameObject.SetActive(true);
            // Model mode picks the entry for the player's job, using the 1-based m_JobIndex.
            Tab_CharModel CharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(vConPurTab.FakeObjIDList[m_JobIndex - 1]);
            if (CharModel != null)
            {
                m_Model.ShowUIModel(CharModel.ResPath, CharModel.Id);
            }
        }
        else if (vConPurTab.DisplayType == 2)
        {
            m_CardShowObj.gameObject.SetActive(true);
            // Card mode always uses the first entry of FakeObjIDList.
            Tab_ChapterCardBase cardTab = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(vConPurTab.FakeObjIDList[0]);
            if (cardTab != null)
            {
                UIManager.SetCardIcon(m_CardSpr, cardTab.CardIconName, CardIconType.CT_Normal);
            }
        }

        // Slot 2 feeds both the top label and m_Label3; a -1 hides the top label, while the other
        // labels keep their previous text.
        if (vConPurTab.StrDicIDList[2] != -1)
        {
            m_TopLabel.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[2]);
        }
        else
        {
            m_TopLabel.gameObject.SetActive(false);
        }

        if (vConPurTab.StrDicIDList[0] != -1)
        {
            m_Label1.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[0]);
        }

        if (vConPurTab.StrDicIDList[1] != -1)
        {
            m_Label2.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[1]);
        }

        if (vConPurTab.StrDicIDList[2] != -1)
        {
            m_Label3.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[2]);
        }

        if (vConPurTab.StrDicIDList[3] != -1)
        {
            m_Label4.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[3]);
        }

        if (vConPurTab.StrDicIDList[4] != -1)
        {
            m_Label5.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[4]);
        }

        if (vConPurTab.StrDicIDList[5] != -1)
        {
            m_Label6.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[5]);
        }

        if (vConPurTab.StrDicIDList[6] != -1)
        {
            m_Label7.text = StrDictionary.GetClientDictionaryString(vConPurTab.StrDicIDList[6]);
        }

        // Shows the row's combat value as a plain number.
        m_CombatPower.text = vConPurTab.Combat.ToString();
    }

    /// <summary>
    /// 初始化左侧属性
    /// </summary>
    private void InitLAttr()
    {
        // Builds one name/value row for each attribute id that is not negative, reading
        // AttrValueList at the same index, and hides the whole attribute block when none is valid.
        if (vConPurTab == null)
            return;

        bool hideAttr = true;
        NGUITools.HideChildren(m_AttrGrid, itemRoot02, 0);

        int attrCount = vConPurTab.AttrIdList.Count;
        for (int i = 0; i < attrCount; i++)
        {
            if (vConPurTab.AttrIdList[i] < 0)
                continue;
            hideAttr = false;
            GameObject go = NGUITools.GetChild(m_AttrGrid.gameObject, itemRoot02, m_AttrItem);
            go.name = vConPurTab.AttrIdList[i].ToString();
            // Child labels are found by the names Name and Count; a prefab without them is filled
            // only partly.
            Transform nameTran = go.transform.Find("Name");
            if (nameTran != null)
            {
                nameTran.GetComponent<UILabel>().text = UIManager.GetAttrNameById(vConPurTab.AttrIdList[i]);
            }
            nameTran = go.transform.Find("Count");
            if (nameTran != null)
            {
                // The value goes through ToString and long.Parse before formatting, then gets a +
                // prefix.
                nameTran.GetComponent<UILabel>().text = "+" + UIManager.GetAttrValueTxt(long.Parse(vConPurTab.AttrValueList[i].ToString()), (EPropertyType)vConPurTab.AttrIdList[i]);
            }

        }
        m_AttrGrid.Reposition();
        m_AttrObj.gameObject.SetActive(!hideAttr);
    }

    /// <summary>
    /// 技能图标处理
    /// </summary>
    void SetSkill()
    {
        // Only Type 3 rows show skills: the main skill comes from ImportantItemId, and four minor
        // ids come from CloseSpr split on '|', e.g. 101|102|103|104.
        if (vConPurTab == null)
            return;

        if (vConPurTab.Type != 3)
            return;

        m_MainSkillId = vConPurTab.ImportantItemId;
        Tab_PassiveSkillBase pSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(m_MainSkillId);
        if (pSkill != null)
        {
            UIManager.SetSkillIcon(m_MainSkillIcon, pSkill.Icon, SkillIconType.SI_Normal);
            m_MainSkillIcon.transform.localPosition = new Vector3(m_MainSkillIcon.transform.localPosition.x, m_MainSkillIcon.transform.localPosition.y, -1000f);
        }

        string[] skillIds = vConPurTab.CloseSpr.Split('|');
        for (int i = 0; i < 4; i++)
        {
            int num;
            // A slot that is not a number keeps its old id and icon; a skill id with no table
            // record ends the loop, leaving later icons unchanged.
            if (int.TryParse(skillIds[i], out num))
            {
                m_MinorSkillId[i] = int.Parse(skillIds[i]);

                pSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(m_MinorSkillId[i]);
                if (pSkill == null)
                    return;

                UIManager.SetSkillIcon(m_MinorSkillIcon[i], pSkill.Icon, SkillIconType.SI_Normal);
                m_MinorSkillIcon[i].transform.localPosition = new Vector3(m_MinorSkillIcon[i].transform.localPosition.x, m_MinorSkillIcon[i].transform.localPosition.y, -1000f);
            }
        }
    }

    /// <summary>
    /// Returns false when the RMB record is missing, when MDId is negative for refresh types 1 to
    /// 5, or when the purchase limit is reached; any other refresh type counts as buyable.
    /// </summary>
    private bool CanBuyItemByRefresh(int vCurRMBID)
    {
        Tab_RMB rmbTab = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (rmbTab == null)
        {
            return false;
        }
        bool isNotCanShow = true;
        int nCurValue = -1;
        int nTempValue = -1;
        int maxLimit = 0;
        int vCurLimit = 0;
        int refreshType = rmbTab.RefreshType;
        switch (rmbTab.RefreshType)
        {
            case -1:
            default:
                break;
            case 1:
                if (rmbTab.MDId < 0)
                {
                    isNotCanShow = false;
                    break;
                }
                maxLimit = rmbTab.LimitValue;
                nCurValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmbTab.MDId);
                // For daily, monthly and weekly types the stored value divided by 1000 goes to
                // CheckRefreshTime, and the value divided by 100 must equal the result before the
                // last two digits are taken as the purchase count.
                nTempValue = TimeCheckHelp.CheckRefreshTime(nCurValue / 1000, ERefreshType.ERT_ByDay);
                if ((nCurValue / 100) == nTempValue)
                {
                    vCurLimit = nCurValue % 100;
                    // With LimitValue 1, a stored value whose last two digits are 01 in the
                    // current period gives count 1, which is not below 1, so the row is not
                    // buyable.
                    if (!((nCurValue % 100) < rmbTab.LimitValue))
                    {
                        isNotCanShow = false;
                        break;
                    }
                }
                break;
            case 2:
                if (rmbTab.MDId < 0)
                {
                    isNotCanShow = false;
                    break;
                }
                maxLimit = rmbTab.LimitValue;
                nCurValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmbTab.MDId);
                nTempValue = TimeCheckHelp.CheckRefreshTime(nCurValue / 1000, ERefreshType.ERT_ByMonth);
                if ((nCurValue / 100) == nTempValue)
                {
                    vCurLimit = nCurValue % 100;
                    if (!((nCurValue % 100) < rmbTab.LimitValue))
                    {
                        isNotCanShow = false;
                        break;
                    }
                }
                break;
            case 3:
                if (rmbTab.MDId < 0)
                {
                    isNotCanShow = false;
                    break;
                }
                maxLimit = rmbTab.LimitValue;
                nCurValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmbTab.MDId);
                nTempValue = TimeCheckHelp.CheckRefreshTime(nCurValue / 1000, ERefreshType.ERT_ByWeek);
                if ((nCurValue / 100) == nTempValue)
                {
                    vCurLimit = nCurValue % 100;
                    if (!((nCurValue % 100) < rmbTab.LimitValue))
                    {
                        isNotCanShow = false;
                        break;
                    }
                }
                break;
            case 4:
            case 5:
                if (rmbTab.MDId < 0)
                {
                    isNotCanShow = false;
                    break;
                }
                maxLimit = rmbTab.LimitValue;
                nCurValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmbTab.MDId);
                // Types 4 and 5 use the stored value itself as the count, with no period check.
                vCurLimit = nCurValue;
                if (!(nCurValue < rmbTab.LimitValue))
                {
                    isNotCanShow = false;
                    break;
                }
                break;
        }
        return isNotCanShow;
    }

    private void Init()
    {
    }

    /// <summary>
    /// Accepts -1 or the shown RMB id; it disables the buy button and hides the old price.
    /// </summary>
    void OnEvent_BuyOver(int id)
    {
        if (id != -1 && id != m_RMB.ID)
            return;
        m_BuyBtn.isEnabled = false;
        m_OldPrice.gameObject.SetActive(false);
    }

    void OnClickClose()
    {
        UIManager.CloseUI(UIManager.UIMode.UM_GanEnHuiKui);
    }

    /// <summary>
    /// Refuses with a tip once the end time has passed; otherwise it sends the price in whole units
    /// and player, server and VIP details.
    /// </summary>
    void OnClickBuy()
    {
        ServerConfig cfg = GameManager.gameManager.ServerCfg;
        if ((m_EndTime - ServerTimeHelper.GetCurDateTime()).TotalSeconds <= 0)
        {
            MessageTipManager.ShowTips(139013);
            return;
        }

        PlayerData pData = GameManager.gameManager.PlayerDataPool;
        LoginData loginData = GameManager.gameManager.LoginInfo;
        // With a shop id, the quantity is 1; without one it is Price divided by 10, e.g. 600 gives
        // 60.
        int buyTimes = m_RMB.ShopId > 0 ? 1 : m_RMB.Price / 10;
        Utils.Pay(m_RMB.Name, m_RMB.ID,
            1, m_RMB.Price / 100, m_RMB.Name,
            pData.Money.GetMoney_YuanBao(),
            Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(),
            pData.MainPlayerBaseAttr.Level,
            pData.MainPlayerBaseAttr.RoleName,
            loginData.AccData.m_nServerId.ToString(), loginData.AccData.m_strServerName,
            pData.VipLvl.ToString(), m_RMB.PlatformProductId, m_RMB.ShopId, buyTimes.ToString(), false);
    }

    /// <summary>
    /// 打开技能tip
    /// </summary>
    void OnClickSkill(GameObject go)
    {
        // 0 means no skill; it is also the result when the clicked object matches none of the
        // icons.
        int skillId = 0;
        if (go == m_MainSkillIcon.gameObject)
        {
            skillId = m_MainSkillId;
        }
        else
        {
            for (int i = 0; i < 4; i++)
            {
                if (go == m_MinorSkillIcon[i].gameObject)
                {
                    skillId = m_MinorSkillId[i];
                    break;
                }
            }
        }

        if (skillId == 0)
            return;

        // Converts the icon's world position into the first UIRoot's local space, where the tip is
        // placed.
        Vector3 showPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, showPos, skillId, 0, 1, false, "");
    }
}
