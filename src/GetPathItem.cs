/*
 * Drives one row in an item's list of ways to obtain it. InitItem fills the row from a
 * Tab_GetPathBase record and stores that record, the item id and the index in fields, and
 * InitNoneItem turns the row into a plain text line with no button. A click runs ItemBtnOnClick,
 * which checks that the record's function is open, then branches on the record's type: it opens a
 * UI (through OnOpenUI), auto-paths to an NPC, jumps into an activity, or opens a compound dialog.
 * Most branches end by closing or moving aside other panels through CloseOtherTip or the closing
 * steps in ItemBtnOnClick. InitItem must run before a click, because the handlers and their
 * delayed UI callbacks read m_Data, m_ItemId, m_Index, m_WantBuyIndex and m_GetLevel when they
 * run.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class GetPathItem : ComponentBase
{
    /// <summary>
    /// Shows the record name. In some modes the name is wrapped in underline markup.
    /// </summary>
    private UILabel m_ItemName;
    /// <summary>
    /// Collider of the row's button. InitNoneItem disables it so a placeholder row cannot be
    /// clicked, and the normal InitItem branch enables it again.
    /// </summary>
    private BoxCollider m_BoxCol;
    /// <summary>
    /// Icon object. Its UISprite takes the record's icon in the KaiFu branch, and InitNoneItem
    /// hides the whole object.
    /// </summary>
    private GameObject m_FakeObj;
    private UILabel m_BtnLab;
    /// <summary>
    /// Stays null until InitItem runs. While it is null, ItemBtnOnClick skips all jump logic and
    /// only closes the recharge panels.
    /// </summary>
    private Tab_GetPathBase m_Data;
    /// <summary>
    /// Index given to InitItem. OnOpenUI passes it on to ShopHelper when it opens the shop buy
    /// path.
    /// </summary>
    private int m_Index = 0;
    private int m_ItemId;
    /// <summary>
    /// Filled only for type 6 records, from ParamList[1]. The type 6 click copies it into
    /// PlayerDataPool.JumpItemLevel.
    /// </summary>
    private int m_GetLevel;
    /// <summary>
    /// InitItem sets this to 1 when nIndex is 1 and never sets it back to 0. OpenUIOnCall_Auction
    /// uses it as the default auction GotoType.
    /// </summary>
    private int m_WantBuyIndex = 0;
    /// <summary>
    /// Chooses which InitItem branch runs. SetTuiJianState also reads it, so only rows built in
    /// KaiFu mode respond to that event.
    /// </summary>
    private bool m_isKaiFuActivity = false;
    /// <summary>
    /// Holds the record id only for KaiFu rows and stays -1 otherwise. SetTuiJianState compares it
    /// with 601.
    /// </summary>
    private int m_dataId = -1;

    //---jump type    
    private enum EGetPathType
    {
        /// <summary>
        /// ItemBtnOnClick casts these values to int and compares them with the record's integer
        /// type column, so each number must stay as written.
        /// </summary>
        Type_OpenUI=0,         //打开ui    
        Type_AutoFindWay=1,   //问路    
        Type_Activity=2,      //活动    
        Type_CardHeCheng=3,   //卡片合成    
        Type_PeiShiHeCheng=4,  //配饰合成   
        Type_TriggerActivity=5, //开福活动跳转到其他功能
        Type_ActivityAndCopySceneEnterUI=6, // 活动和副本入口跳转
    }

    /// <summary>
    /// Binding has to come first so the label, icon and collider fields exist before InitItem uses
    /// them. The event listener is added here, not in OnEnable, so it stays registered from Awake
    /// until OnDestroy, even while the object is disabled.
    /// </summary>
    public override void Awake()
    {
        SetAttributes();
        HandlerOnEnable();
    }


    //设置绑定属性
    private void SetAttributes()
    {
        // The attribute lists are read by position: GameObj[0] is the icon, Label[0] the name,
        // Label[1] the button text, and UIButton[0] the clickable button. The prefab's lists must
        // keep this order.
        AttributeList AttrList = GetAttrList();
        m_FakeObj = AttrList.m_lstGameObj[0];
        m_ItemName = AttrList.m_lstLabel[0];
        m_BtnLab = AttrList.m_lstLabel[1];

        // The click handler is attached once, here. It reads the current fields when it fires, so
        // a row can be filled again with InitItem without attaching the handler again.
        AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(ItemBtnOnClick)));

        // The collider is taken from the same button object, so disabling it in InitNoneItem stops
        // that button's clicks.
        m_BoxCol = AttrList.m_lstUIButton[0].gameObject.GetComponent<BoxCollider>();
    }



    private void HandlerOnEnable()
    {
        // Listens for a bool that shows or hides the "TuiJianRoot" child. The same method group is
        // removed in OnDestroy.
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetGetPathItemTuiJianState, SetTuiJianState);
    }
    public override void OnDestroy()
    {
        // The base cleanup runs first, then the handler is removed, so the manager keeps no
        // reference to a destroyed component.
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetGetPathItemTuiJianState, SetTuiJianState);
    }
    //设置推荐状态
    private void SetTuiJianState(bool isActivity)
    {
        // The event only affects rows set up in KaiFu mode whose record id is 601. InitItem shows
        // the child for both 601 and 700, but a later event changes only the 601 row. A 700 row
        // keeps the state InitItem gave it.
        if (m_isKaiFuActivity)
        {
            if (transform != null)
            {
                Transform temp = transform.Find("TuiJianRoot");
                if (temp != null)
                {
                    if (m_dataId == 601)
                    {
                        // Calls SetActive only when the state actually changes, so firing the
                        // event again with the same value does nothing.
                        if (temp.gameObject.activeSelf != isActivity)
                        {
                            temp.gameObject.SetActive(isActivity);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 初始化获取途径
    /// </summary>
    /// <param name="nIndex"></param>
    /// <param name="nItemId"></param>
    public void InitItem(Tab_GetPathBase vData, int nItemId, int nIndex,
        bool isKaiFuPaiHang = false, bool isCardTips = false, bool isSPTips = false, string SPGetPath = "")
    {
        // nIndex 1 makes the auction jump default to GotoType 1. Any other value leaves the
        // previous m_WantBuyIndex in place.
        if (nIndex == 1)
        {
            m_WantBuyIndex = 1;//想要购买的是第二个服务器
        }
        m_isKaiFuActivity = isKaiFuPaiHang;
        // The KaiFu branch sets the name and the icon sprite. It leaves m_BtnLab, the icon's
        // active state and the collider as they already were.
        if (isKaiFuPaiHang)
        {
            m_dataId = vData.Id;
            m_Index = nIndex;
            m_Data = vData;
            m_ItemId = nItemId;
            m_ItemName.text = m_Data.Name;
            m_FakeObj.GetComponent<UISprite>().spriteName = m_Data.Icon;
            // Resizes the sprite to the native size of the new icon, so icons of different sizes
            // show at their real size.
            m_FakeObj.GetComponent<UISprite>().MakePixelPerfect();
            if (transform != null)
            {
                Transform temp = transform.Find("TuiJianRoot");
                if (temp != null)
                {
                    // Records 601 and 700 show the "TuiJianRoot" child and every other record
                    // hides it. The activeSelf checks skip SetActive calls that would change
                    // nothing.
                    if (vData.Id == 601 || vData.Id == 700)
                    {
                        if (!temp.gameObject.activeSelf)
                        {
                            temp.gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        if (temp.gameObject.activeSelf)
                        {
                            temp.gameObject.SetActive(false);
                        }
                    }
                }
            }
        }
        else
        {
            // Turns the icon and collider back on, because InitNoneItem may have turned them off
            // on this same row before.
            m_FakeObj.SetActive(true);
            m_BoxCol.enabled = true;
            m_Index = nIndex;
            m_Data = vData;
            m_ItemId = nItemId;

            // isCardTips wins over isSPTips when both are true. Each case wraps its text in NGUI
            // [u]...[/u] underline tags; for a record named "Shop" the label reads "[u]Shop[/u]".
            if (isCardTips)
            {
                StringBuilder str = MyStrBuilder.Get();
                str.Append("[u]");
                str.Append(m_Data.Name);
                str.Append("[/u]");
                string txt = str.ToString();
                // The builder goes back to the pool only after ToString, so the label keeps its
                // own string.
                MyStrBuilder.Recycle(str);

                m_ItemName.text = txt;
            }
            else if (isSPTips)
            {
                StringBuilder str = MyStrBuilder.Get();
                str.Append("[u]");
                // Only the shown text comes from SPGetPath. m_Data is still vData, so a click
                // follows vData's record.
                str.Append(SPGetPath);
                str.Append("[/u]");
                string txt = str.ToString();
                MyStrBuilder.Recycle(str);

                m_ItemName.text = txt;
            }
            else
            {
                m_ItemName.text = m_Data.Name;
            }
            m_BtnLab.text = m_Data.BtnDesc;
        }
        // Runs in both branches. A type 6 record needs at least two ParamList entries, and the
        // value read here is used only when the row is clicked.
        if (vData.type == (int)EGetPathType.Type_ActivityAndCopySceneEnterUI)
        {
            m_GetLevel = vData.ParamList[1];
        }
    }

    /// <summary>
    /// Turns the row into a message line. The icon is hidden, the collider is disabled so clicks
    /// stop, and the text comes from the client dictionary entry for NoPathID.
    /// </summary>
    public void InitNoneItem(Tab_GetPathInfo vData)
    {
        m_FakeObj.SetActive(false);
        m_BoxCol.enabled = false;
        m_ItemName.text = StrDictionary.GetClientDictionaryString(vData.NoPathID);
    }

    /// <summary>
    /// 按钮响应
    /// </summary>
    public void ItemBtnOnClick()
    {
        // If no record was ever set, the method goes straight to the three recharge panel closes
        // at the end.
        if (m_Data != null)
        {
            // A FuncBaseID of -1 means the record has no function gate. Otherwise the bit at index
            // FuncBaseID in FunctionOpen must be set. A locked function shows a tip and returns,
            // which also skips the tip and recharge closing steps below.
            if (m_Data.FuncBaseID != -1 && !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, m_Data.FuncBaseID))
            {
                // Function 83 picks its tip from ChangeJobLevel: 0, 1 and 2 each have their own
                // tip id, and any other level shows nothing.
                if (m_Data.FuncBaseID == 83)
                {
                    int jobChangeLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel;

                    if (jobChangeLevel == 0)
                        MessageTipManager.ShowTips(350009, null);
                    else if (jobChangeLevel == 1)
                        MessageTipManager.ShowTips(350010, null);
                    else if (jobChangeLevel == 2)
                        MessageTipManager.ShowTips(350011, null);
                }
                else
                {
                    // Every other locked function shows the LockedTipsID from its function table
                    // row. If no row is found, no tip is shown.
                    Tab_FunctionBase tab_FunctionBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_Data.FuncBaseID);
                    if (tab_FunctionBase != null)
                    {
                        MessageTipManager.ShowTips(tab_FunctionBase.LockedTipsID);
                    }
                }

                return;
            }

            // A type with no matching case does nothing here, but the closing steps after the
            // switch still run.
            switch (m_Data.type)
            {
                case (int)EGetPathType.Type_OpenUI:
                    //打开界面
                    OnOpenUI(m_Data, m_ItemId);
                    break;
                case (int)EGetPathType.Type_AutoFindWay:
                    //自动寻路
                    AutoSearchPoint aspvar = new AutoSearchPoint(m_Data.ParamList[0], m_Data.ParamList[2], m_Data.ParamList[3]);
                    aspvar.ChangeSenceType = 2;
                    //目标npc
                    GameManager.gameManager.AutoSearch.BuildPath(aspvar, true, true, 2, OnSelectNPC, new object[] { m_Data.ParamList[1] });
                    // Closes at most two UIs: the most recently cached UI id, which is popped off
                    // the stack, and then the current UI if one is set.
                    if (UIManager.Instance().m_CacheLastUIIds.Count > 0)
                    {
                        int lastUIInfo = UIManager.Instance().m_CacheLastUIIds.Pop();
                        UIManager.CloseUI(lastUIInfo, false);
                    }
                    if (UIManager.Instance().m_CurUIId != -1)
                    {
                        UIManager.CloseUI(UIManager.Instance().m_CurUIId, false);
                    }
                    break;
                case (int)EGetPathType.Type_Activity:
                    //活动
                    UIManager.CloseUI((int)EUIType.SanFunctionPanel);
                    GameObject GetPath = UIManager.GetUIByUIInfo((int)EUIType.ActivityUI);
                    if (GetPath != null)
                    {
                        //如果是跨服活动，则直接走跳转接口
                        if (GameManager.gameManager.PlayerDataPool.FuLiDaTing.IsFuLiDaTingActivity(m_Data.ParamList[0]))
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, 56);
                        }
                        else
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, m_Data.ParamList[0]);
                        }
                    }
                    else
                    {
                        UIManager.ShowUI((int)EUIType.ActivityUI, (bool bSync, object[] vParam) =>
                        {
                            //如果是跨服活动，则直接走跳转接口
                            if (GameManager.gameManager.PlayerDataPool.FuLiDaTing.IsFuLiDaTingActivity(m_Data.ParamList[0]))
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, 56);
                            }
                            else
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, m_Data.ParamList[0]);

                            }
                        });
                    }
                    // ActivityTuiJian is not closed. It is moved to (5000, 5000), off screen, so
                    // it stays loaded but out of view.
                    GameObject getArtUI = UIManager.GetUIByUIInfo((int)EUIType.ActivityTuiJian);
                    if (getArtUI != null)
                    {
                        GameObject GetArt = UIManager.GetUIByUIInfo((int)EUIType.ActivityTuiJian);
                        GetArt.transform.localPosition = new Vector3(5000, 5000, 0);
                    }
                    break;
                case (int)EGetPathType.Type_CardHeCheng:
                    //卡片合成
                    //先获取卡片id，通过卡片id获得卡片抽卡编号 
                    int index = m_Data.ParamList[0];
                    Tab_CardBase tData = DataInstance<Tab_CardBase>.Instance.GetDataById(index);

                    if (tData == null)
                        return;

                    //判定当前是哪个界面
                    CardGamePanel.TabType tabType = CardGamePanel.GetCurrentTab();

                    // Card tips are closed first, then the compound dialog opens with the card
                    // row's own ID.
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseCardTipsPanel);
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowCardCompoundDlg, tData.ID);

                    break;
                case (int)EGetPathType.Type_PeiShiHeCheng:

                    // 配饰强化  
                    UIManager.ShowUI((int)EUIType.DiamondCompound, (bool bSync, object[] vParam) =>
                    {
                        //通过物品id判定是哪个
                        GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = m_Data.ParamList[0];
                    });

                    // Begin 界面逻辑会把玩家带回"配饰镶嵌"导致隐藏的"天降道具"界面冒出来 
                    if (UIManager.GetUIByUIInfo((int)EUIType.AcrossActivityMailRewardUI) != null)
                    {
                        // This panel is moved to (5000, 5000), off screen, and not closed, the
                        // same way CloseOtherTip handles other panels.
                        GameObject GetArt = UIManager.GetUIByUIInfo((int)EUIType.AcrossActivityMailRewardUI);
                        GetArt.transform.localPosition = new Vector3(5000, 5000, 0);
                    }
                    // End 

                    break;

                case (int)EGetPathType.Type_TriggerActivity:
                    // For type 5, ParamList[0] is the activity id and ParamList[1] is the UI id to
                    // show. CloseOtherTip runs only when the activity is open; otherwise tip
                    // 1671001 is shown.
                    int ActivityId = m_Data.ParamList[0];
                    bool isOpen = GameManager.gameManager.PlayerDataPool.TopRightActivityData.IsActivityOpenById(ActivityId);
                    if (isOpen)
                    {
                        //打开Ui界面
                        UIManager.ShowUI(m_Data.ParamList[1]);
                        CloseOtherTip();
                    }
                    else
                    {
                        MessageTipManager.ShowTips(1671001);
                    }
                    break;
                case (int)EGetPathType.Type_ActivityAndCopySceneEnterUI:
                    // JumpItemLevel is set before anything opens, so the activity UI can read it.
                    // The callbacks are nested: ActivityUI loads, the jump fires, the activity row
                    // is looked up, then ActivityCopySceneEnter2UI loads and receives a fixed
                    // enter type together with that row.
                    GameManager.gameManager.PlayerDataPool.JumpItemLevel = m_GetLevel;
                    UIManager.ShowUI((int)EUIType.ActivityUI, (bool bSync, object[] vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_ActivityJump, m_Data.ParamList[0]);
                        Tab_ActivityBase tData234 = DataInstance<Tab_ActivityBase>.Instance.GetDataById(m_Data.ParamList[0]);
                        UIManager.ShowUI((int)EUIType.ActivityCopySceneEnter2UI, (bool bSync1, object[] vParam1) =>
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_JalsaBexJiTanXu, tData234);
                        });
                    });

                    // Begin 界面逻辑会把玩家带回"任务"导致隐藏的"天降道具"界面冒出来 
                    if (UIManager.GetUIByUIInfo((int)EUIType.ActivityTuiJian) != null)
                    {
                        GameObject GetArt = UIManager.GetUIByUIInfo((int)EUIType.ActivityTuiJian);
                        GetArt.transform.localPosition = new Vector3(5000, 5000, 0);
                    }
                    // End 
                    break;
            }
            // Runs after every switch case that did not return early: it closes all tip UIs. If
            // ChangeJobUI is open, it also fires the event that records a jump to return to.
            UIManager.CloseAllTipUI();
            // Unity's implicit GameObject-to-bool conversion is used, so a destroyed or missing UI
            // counts as false.
            if (UIManager.GetUIByUIInfo((int)EUIType.ChangeJobUI))
            {
                CEventManager.Instance.FireEvent(EEventType.Event_SetJumpIdForReturn);
            }
        }
        // These three closes run whenever the method gets this far, including when m_Data is null.
        UIManager.CloseUI((int)EUIType.RechargeFirstReceiveUI);
        UIManager.CloseUI((int)EUIType.FirstRechargeUI);
        UIManager.CloseUI((int)EUIType.FirstRecharge2UI);
    }

    //打开界面
    private void OnOpenUI(Tab_GetPathBase vData, int nItemId)
    {
        // ParamList[0] holds the UI id to switch on. A value of -1 returns right away. Returns
        // inside some cases (Godequip or QHUI while in the other world, and the level check in
        // QHUI) also skip the CloseOtherTip call at the end.
        if (vData.ParamList[0] == -1)
            return;

        switch (vData.ParamList[0])
        {
            case (int)EUIType.ShopSopThreeUI:
                // CloseSopThreePanel is passed in as the callback, and m_Index goes along with the
                // item id.
                ShopHelper.OpenShopBuyItemById(nItemId, CloseSopThreePanel, m_Index);
                break;
            case (int)EUIType.ItemAuctionUI:
                // The item id is passed as the ShowUI parameter, and OpenUIOnCall_Auction reads it
                // back from param[0].
                UIManager.ShowUI((int)EUIType.ItemAuctionUI, OpenUIOnCall_Auction, nItemId);
                if (UIManager.Instance().HaveSopThreeTipPanel)//关闭紧急求购界面
                {
                    UIManager.Instance().CloseOrOpenTipUI(false);
                }
                break;
            case (int)EUIType.ActivityUI:
                UIManager.ShowUI((int)EUIType.ActivityUI, (bool bSync, object[] vParam) =>
                {
                    //选择战力排名界面
                    CEventManager.Instance.FireEvent(EEventType.Event_InitActivityItemList, 1);
                });
                break;
            case (int)EUIType.MissionUI:

                // ParamList[1] chooses the mission tab. -1 opens the UI as it is. 1 needs the
                // MissionUIOpenNum mission data to be at least 101, or tip 1662125 is shown. Any
                // other value is cached as it is; for example 3 caches 3 and then fires
                // SwitchPanel.
                if (vData.ParamList[1] == -1)
                {
                    UIManager.ShowUI((int)EUIType.MissionUI);
                }
                else if (vData.ParamList[1] == 1)
                {
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MissionUIOpenNum) >= 101)
                    {
                        UIManager.ShowUI((int)EUIType.MissionUI, (bool bSync, object[] vParam) =>
                        {
                            UIManager.AddCacheUIInfo(1);
                            //切换到主界面
                            CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                        });
                    }
                    else
                    {
                        MessageTipManager.ShowTips(1662125);
                    }

                }
                else
                {
                    UIManager.ShowUI((int)EUIType.MissionUI, (bool bSync, object[] vParam) =>
                    {
                        UIManager.AddCacheUIInfo(vData.ParamList[1]);
                        //切换到主界面
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    });
                }

                break;

            case (int)EUIType.DiamondCompound:
                UIManager.ShowUI((int)EUIType.DiamondCompound, (bool bSync, object[] vParam) =>
                {
                    GameManager.gameManager.PlayerDataPool.InlayData.CurrentItemId = nItemId;
                    CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondCompoundPanelActiveTab, vData.ParamList[1]);
                });
                break;
            case (int)EUIType.Godequip:
                if (Utils.IsInOtherWorld()) return;

                // Values below 1 are raised to 1, so -1 and 0 both open tab 1. The cache is
                // written before ShowUI, unlike the QHUI case, which writes it in the callback.
                int tempIndex = vData.ParamList[1];
                if (tempIndex < 1)
                    tempIndex = 1;
                UIManager.AddCacheUIInfoToUI((int)EUIType.Godequip, tempIndex);

                UIManager.ShowUI((int)EUIType.Godequip, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
                break;
            case (int)EUIType.ChatSystem:

                // Despite the case id, this opens other screens. 1 opens PlayerAttrUI on the
                // achievement panel, and 4 opens ShopItemMain tab 4 with the decompose panel. Any
                // other value opens nothing, and only CloseOtherTip runs.
                if (vData.ParamList[1] == 1)
                {
                    UIManager.ShowUI(UIInfo.PlayerAttrUI, (bool success, object[] objs) =>
                    {
                        CEventManager.Instance.FireEvent<int>(EEventType.Event_SwitchToAchievementPanel, -1);
                    });
                }
                else if (vData.ParamList[1] == 4)
                {
                    UIManager.AddCacheUIInfoToUI((int)EUIType.ShopItemMain, 4);

                    UIManager.ShowUI((int)EUIType.ShopItemMain, (bool success, object[] objs) =>
                    {
                        CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 4);
                        CEventManager.Instance.FireEvent(EEventType.Event_ShowJuHunDecomposePanel);

                    });
                }

                break;
            case (int)EUIType.QHUI:
                if (Utils.IsInOtherWorld()) return;

                // Tabs other than JuHun open directly. The JuHun tab needs AttrData.Level of at
                // least 100; below that, tip 14516 is shown and the method returns.
                if (vData.ParamList[1] != (int)EQHState.JuHun)
                {
                    UIManager.ShowUI((int)EUIType.QHUI, (bool bSync, object[] vParam) =>
                    {
                        UIManager.AddCacheUIInfoToUI((int)EUIType.QHUI, vData.ParamList[1]);
                        //切换到主界面
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    });
                }
                else
                {
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 100)
                    {
                        MessageTipManager.ShowTips(14516);
                        return;
                    }
                    UIManager.ShowUI((int)EUIType.QHUI, (bool bSync, object[] vParam) =>
                    {
                        UIManager.AddCacheUIInfoToUI((int)EUIType.QHUI, vData.ParamList[1]);
                        //切换到主界面
                        CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                    });
                }
                break;
            case (int)EUIType.ShenQiAchievementUI:
                if (vData.ParamList[1] == (int)ERenZhuGoTo.Right)
                {
                    UIManager.ShowUI((int)EUIType.ShenQiAchievementUI, (bool bSync, object[] vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_ShowShenQiRenZhu);
                    });
                }
                else
                {
                    UIManager.ShowUI((int)EUIType.ShenQiAchievementUI);
                }
                break;
            case (int)EUIType.HBLuckyDraw:

                UIManager.ShowUI((int)EUIType.HBLuckyDraw, (bool bSync, object[] vParam) =>
                {
                    UIManager.AddCacheUIInfoToUI((int)EUIType.HBLuckyDraw, vData.ParamList[1]);
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });

                break;
            case (int)EUIType.ChapterMainUI:
                // If ChapterMainUI is not loaded, it is shown and the tab is cached (-1 becomes
                // 0). SwitchPanel fires right away, not in the callback. If it is already loaded,
                // card tips and the chapter detail are closed, the source tab is recorded for the
                // card shop, and tab 2 is selected.
                if (UIManager.GetUIByUIInfo((int)EUIType.ChapterMainUI) == null)
                {

                    UIManager.ShowUI((int)EUIType.ChapterMainUI, (bool bSync, object[] vParam) =>
                    {
                    });
                    if (vData.ParamList[1] == -1)
                    {
                        UIManager.AddCacheUIInfo(0);
                    }
                    else
                    {
                        UIManager.AddCacheUIInfo(vData.ParamList[1]);
                    }

                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                }
                else
                {
                    CardGamePanel.TabType tabType = CardGamePanel.GetCurrentTab();

                    CEventManager.Instance.FireEvent(EEventType.Event_CloseCardTipsPanel);
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseChapterDetailPanel);

                    switch (tabType)
                    {
                        case CardGamePanel.TabType.CardExpand:
                            GameManager.gameManager.PlayerDataPool.CardGameData.GoToCardShopType = CardGameData.eGoToCardShopType.FromCardTab;
                            break;
                        // From the star picture tab, the row's item id is also stored, so the
                        // panel that opens can go to that picture.
                        case CardGamePanel.TabType.StarPictureTab:
                            GameManager.gameManager.PlayerDataPool.CardGameData.GoToCardShopType = CardGameData.eGoToCardShopType.FromStarPictureTab;
                            GameManager.gameManager.PlayerDataPool.CardGameData.ShouldOpenPanel = true;
                            GameManager.gameManager.PlayerDataPool.CardGameData.OpenPanelForStarPictureId = m_ItemId;
                            break;
                        default:
                            break;
                    }

                    CEventManager.Instance.FireEvent(EEventType.Event_SetCardGamePanelTab, 2);
                }
                break;
            case (int)EUIType.MoneyTreasureUI:
                // The tab from ParamList[1] is cached before the UI opens, so the UI can read it
                // while it loads.
                UIManager.AddCacheUIInfoToUI((int)EUIType.MoneyTreasureUI, vData.ParamList[1]);

                UIManager.ShowUI((int)EUIType.MoneyTreasureUI);
                break;
            case (int)EUIType.ChangeJobUI:

                // Clears ShowArtifactId to -1 before ChangeJobUI opens.
                GameManager.gameManager.PlayerDataPool.ArtifactData.ShowArtifactId = -1;

                UIManager.ShowUI((int)EUIType.ChangeJobUI, (bool bSync, object[] vParam) =>
                {
                    UIManager.AddCacheUIInfo(vData.ParamList[1]);
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
                break;


            case (int)EUIType.ItemMergePanel:

                UIManager.ShowUI((int)EUIType.ItemMergePanel, (bool bSync, object[] vParam) =>
                {
                    // ParamList[1] chooses the event. 2 sends ParamList[2] and 2 to the pet soul
                    // panel, 1 sends ParamList[2] as an item button click, and any other value is
                    // sent as an integral item click.
                    if (vData.ParamList[1] == 2)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_ShowPetSoulPanel, vData.ParamList[2], (int)vData.ParamList[1]);

                    }
                    else if (vData.ParamList[1] == 1)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_OnItemButtonClick, vData.ParamList[2]);
                    }
                    else
                    {
                        //切换到主界面
                        CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick, vData.ParamList[1]);
                    }

                });
                break;
            case (int)EUIType.T100CashBackEntryPanel:
                UIManager.ShowUI((int)EUIType.T100CashBackEntryPanel, (bool bSync, object[] vParam) =>
                {
                    //切换到主界面
                    CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick, vData.ParamList[1]);

                });
                break;
            case (int)EUIType.MailUI:

                UIManager.AddCacheUIInfoToUI((int)EUIType.MailUI, vData.ParamList[1]);

                UIManager.ShowUI((int)EUIType.MailUI, (bool bSync, object[] vParam) =>
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel)
                );
                break;

            case (int)EUIType.FashionShop:
                UIManager.ShowUI((int)EUIType.FashionShop, (bool bSync, object[] vParam) =>
                {
                    //切换到主界面
                    CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick, vData.ParamList[1]);

                });
                break;
            case (int)EUIType.ShopItemMain:

                UIManager.AddCacheUIInfoToUI((int)EUIType.ShopItemMain, vData.ParamList[1]);
                UIManager.ShowUI((int)EUIType.ShopItemMain, (bool bSync, object[] vParam) => CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel));
                break;
            // Matched by the literal 100, not an EUIType member. It opens GuildChooseTabUI and
            // passes ParamList[1] to SwitchPanel.
            case 100:
                UIManager.ShowUI(UIInfo.GuildChooseTabUI, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_SwitchPanel, vData.ParamList[1]);
                });
                break;
            case (int)EUIType.GuildSearchUI:
                // A GuildId below 1 shows tip 1671026 instead of opening the UI. The GuildShopMain
                // case below uses the same check.
                if (GameManager.gameManager.PlayerDataPool.GuildId < 1)
                {
                    MessageTipManager.ShowTips(1671026);
                }
                else
                {
                    UIManager.ShowUI((int)EUIType.GuildSearchUI);
                }
                break;
            case (int)EUIType.EntranceTreeUI:
                DestinyUI.jumpId = vData.ParamList[1];
                UIManager.ShowUI((int)EUIType.EntranceTreeUI, (bool bSync, object[] vParam) =>
                {
                    UIManager.AddCacheUIInfoToUI((int)EUIType.EntranceTreeUI, vData.ParamList[2]);
                });
                break;
            case (int)EUIType.KaiFuActivityUI:
                // Sub-mode 1 builds the server open date with the time of day dropped and adds 7
                // days. For example, an open time of the 10th at 15:00 gives a cutoff of the 17th
                // at 00:00. Before the cutoff it only fires the discount shop event, and only if
                // the KaiFu UI is already loaded; it never opens that UI.
                if (vData.ParamList[1] == 1)
                {
                    //在开服七天后没有
                    DateTime time = ServerTimeHelper.GetCurDateTime();
                    DateTime openSerTime = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month
                        , GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
                    DateTime openSerTimeOver = openSerTime.AddDays(7d);
                    if (time >= openSerTimeOver)
                    {
                        MessageTipManager.ShowTips(2080013);//2080013=已结束;
                    }
                    else
                    {
                        GameObject GetKaiFuUI = UIManager.GetUIByUIInfo((int)EUIType.KaiFuActivityUI);
                        if (GetKaiFuUI)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_OpenKaiFuActivityZheKouShop);
                        }
                    }
                }
                else if (vData.ParamList[1] == 2)//排行榜
                {
                    // Sub-mode 2 opens the UI only while IsOpenRank returns true; otherwise tip
                    // 8521 is shown.
                    if (IsOpenRank())//判断开服时间有没有到7天
                        UIManager.ShowUI((int)EUIType.KaiFuActivityUI);
                    else
                        MessageTipManager.ShowTips(8521);//功能未开放
                }
                break;
            case (int)EUIType.GuildShopMain:
                if (GameManager.gameManager.PlayerDataPool.GuildId < 1)
                {
                    MessageTipManager.ShowTips(1671026);
                }
                else
                {
                    UIManager.ShowUI((int)EUIType.GuildShopMain, (bool bSync, object[] vParam) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitGuildShopSwitchInfo, true, nItemId);
                    });
                }
                break;
            case (int)EUIType.CardTreasurehunt:
                ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
                DateTime dt = ServerTimeHelper.GetCurDateTime();

                // The window includes its start time and excludes its end time. A time exactly at
                // CardTreasureHuntEndTime shows tip 2003127.
                if (dt >= serverConfig.CardTreasureHuntStartTime && dt < serverConfig.CardTreasureHuntEndTime)
                {
                    // Reads m_Data instead of vData. The only call passes m_Data, so both refer to
                    // the same record.
                    UIManager.ShowUI(m_Data.ParamList[0]);
                }
                else
                {
                    MessageTipManager.ShowTips(2003127);
                }

                break;
            case (int)EUIType.CardCooperationActivity:
                DateTime cardCooperationNow = ServerTimeHelper.GetCurDateTime();
                if (cardCooperationNow >= GameManager.gameManager.ServerCfg.CardJiBanActivityStartTime && cardCooperationNow < GameManager.gameManager.ServerCfg.CardJiBanActivityEndTime)
                {
                    // Inside the window, it only switches tabs when CardRankUI is already loaded.
                    // It does not open any UI.
                    if (UIManager.GetUIByUIInfo(UIInfo.CardRankUI) != null)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_CardChangeTabToFanPai);
                    }
                }
                else
                {
                    MessageTipManager.ShowTips(2003127);
                }
                break;
            case (int)EUIType.FestivalExchangeActivityPanel:
                DateTime maltreatNow = ServerTimeHelper.GetCurDateTime();
                // ParamList[1] chooses the shop (1) or drop (2) window, each with its own start
                // and end times, which include the start and exclude the end. Other values open
                // nothing.
                switch (vData.ParamList[1])
                {
                    case 1:
                        if (maltreatNow >= GameManager.gameManager.ServerCfg.FestivalShopStart3 && maltreatNow < GameManager.gameManager.ServerCfg.FestivalShopEnd3)
                        {
                            UIManager.ShowUI((int)EUIType.FestivalExchangeActivityPanel, (bool bSync, object[] vParam) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_OpenShop3);
                            });
                        }
                        else
                        {
                            MessageTipManager.ShowTips(2003127);
                        }
                        break;
                    case 2:
                        if (maltreatNow >= GameManager.gameManager.ServerCfg.FestivalDropStart3 && maltreatNow < GameManager.gameManager.ServerCfg.FestivalDropEnd3)
                        {
                            UIManager.ShowUI((int)EUIType.FestivalExchangeActivityPanel, (bool bSync, object[] vParam) =>
                            {
                                CEventManager.Instance.FireEvent(EEventType.Event_OpenDrop3);
                            });
                        }
                        else
                        {
                            MessageTipManager.ShowTips(2003127);
                        }
                        break;
                    default:
                        break;
                }
                break;
            case (int)EUIType.BossHomeEntraceUI:
                UIManager.ShowUI((int)EUIType.BossHomeEntraceUI, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 2);
                });
                break;
            // No action for this UI; only CloseOtherTip runs.
            case (int)EUIType.ChessJuedi_2007:
                break;
            case (int)EUIType.Festival51Face:
                UIManager.ShowUI((int)EUIType.Festival51Face, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, vData.ParamList[1]);
                });
                break;
            // 自选礼包ui 
            case (int)EUIType.XuanShangChooseRewardUI:
                // A ChangeJobLevel below 5 shows tip 8521 instead of opening the UI.
                if (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel < 5)
                {
                    MessageTipManager.ShowTips(8521);//功能未开放
                }
                else
                {
                    UIManager.ShowUI((int)EUIType.XuanShangChooseRewardUI);
                }
                break;

            case (int)EUIType.SummonStartUI:
                UIManager.ShowUI((int)EUIType.SummonStartUI, (bool bSync, object[] vParam) =>
                {
                    // The shop setup values are fixed numbers passed along unchanged. They do not
                    // come from the record.
                    CEventManager.Instance.FireEvent(EEventType.Event_SetShopId, 103, 2030641, 25721, 25722);
                });
                break;
            case (int)EUIType.WelfareCenterEntranceUI:
                UIManager.ShowUI((int)EUIType.WelfareCenterEntranceUI, (bool bSync, object[] vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, vData.ParamList[1]);
                });
                break;
            default:
                // Any UI id without its own case is opened directly from ParamList[0].
                UIManager.ShowUI(m_Data.ParamList[0]);
                break;
        }
        // Reached only by cases that did not return early.
        CloseOtherTip();
    }
    /// <summary>
    /// Clears overlays after a jump. Some panels are closed outright. Others are moved to (5000,
    /// 5000), off screen, so they stay loaded but cannot be seen.
    /// </summary>
    private void CloseOtherTip()
    {
        //关闭上层菜单界面
        UIManager.CloseUI((int)EUIType.BosshomeTuiJianUI);//Boss家园
        // Checks that the UI exists before closing it, using Unity's GameObject-to-bool
        // conversion.
        if (UIManager.GetUIByUIInfo(UIInfo.TipChangeName))
        {
            UIManager.CloseUI(UIInfo.TipChangeName);//礼包购买界面
        }
        if (UIManager.GetUIByUIInfo((int)EUIType.TopRightGetItemUi) != null)//红包抢夺界面
        {
            GameObject GetArt = UIManager.GetUIByUIInfo((int)EUIType.TopRightGetItemUi);
            GetArt.transform.localPosition = new Vector3(5000, 5000, 0);
        }

        UIManager.CloseUI((int)EUIType.MessageTip);
        UIManager.CloseUI((int)EUIType.MoneyHuPage);
        UIManager.CloseUI((int)EUIType.RobMoneyActivityUI);
        UIManager.CloseUI((int)EUIType.Festival510);
        UIManager.CloseUI((int)EUIType.KingStatueList);
        UIManager.CloseUI((int)EUIType.MLRankingUI);
        UIManager.CloseUI((int)EUIType.SanFunctionPanel);
        if (UIManager.GetUIByUIInfo((int)EUIType.ActivityCopySceneEnter2UI) != null)
        {
            GameObject GetArt = UIManager.GetUIByUIInfo((int)EUIType.ActivityCopySceneEnter2UI);
            GetArt.transform.localPosition = new Vector3(5000, 5000, 0);
        }
        if (UIManager.GetUIByUIInfo(UIInfo.TipMopUp) != null)
        {
            GameObject GetArt = UIManager.GetUIByUIInfo(UIInfo.TipMopUp);
            GetArt.transform.localPosition = new Vector3(5000, 5000, 0);
        }
        if (UIManager.GetUIByUIInfo((int)EUIType.BosshomeTuiJianUI) != null)
        {
            GameObject GetArt = UIManager.GetUIByUIInfo((int)EUIType.BosshomeTuiJianUI);
            GetArt.transform.localPosition = new Vector3(5000, 5000, 0);
        }
        if (UIManager.GetUIByUIInfo((int)EUIType.ReClickDrawUI) != null)
        {
            GameObject GetArt = UIManager.GetUIByUIInfo((int)EUIType.ReClickDrawUI);
            GetArt.transform.localPosition = new Vector3(5000, 5000, 0);
        }
        if (UIManager.GetUIByUIInfo((int)EUIType.ReClickDrawResultUI) != null)
        {
            GameObject GetArt = UIManager.GetUIByUIInfo((int)EUIType.ReClickDrawResultUI);
            GetArt.transform.localPosition = new Vector3(5000, 5000, 0);
        }
    }

    #region 礼包
    /// <summary>
    /// Returns true when bit Index of the receive mask is clear. For example, mask 5 (binary 101)
    /// with Index 1 gives 5 &amp; 2 = 0, so true; with Index 2 it gives 4, so false. C# uses only
    /// the low five bits of an int shift count, so Index 32 tests bit 0.
    /// </summary>
    public bool GetYuanBaoInvest(int Index)//获取领取状态
    {
        int ReceiveValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.YuanBaoInvestReceive);
        if ((ReceiveValue & (1 << Index)) == 0)
        {
            return true;
        }
        else
            return false;
    }

    /// <summary>
    /// Returns true as soon as any row of the current invest type has a clear receive bit. A
    /// missing type row gives false.
    /// </summary>
    public bool IsCanYuanBaoInvest()//红点提示
    {
        int CurInvestTypeID = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.CurInvestType);
        Tab_SYHYuanBaoInvestType tab_SYHYuanBaoInvestType = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(CurInvestTypeID);
        if (tab_SYHYuanBaoInvestType == null)
        {
            return false;
        }
        List<Tab_SYHYuanBaoInvest> Vips = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
        for (int i = 0; i < Vips.Count; i++)//当前期数
        {
            // The row ID encodes the type and the bit: ID 305 means type 3 (305 / 100) and bit 5
            // (305 % 100).
            if (Vips[i].ID / 100 == CurInvestTypeID)
            {
                int Level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
                int Index = Vips[i].ID % 100;
                if (GetYuanBaoInvest(Index))
                {
                    return true;
                }
            }
        }
        return false;
    }
    #endregion

    /// <summary>
    /// Passed to ShopHelper as the callback when the shop opens. It closes the tip panel only if
    /// one is present.
    /// </summary>
    private void CloseSopThreePanel()
    {
        if (UIManager.Instance().HaveSopThreeTipPanel)//关闭紧急求购界面
        {
            UIManager.Instance().CloseOrOpenTipUI(false);
        }
    }

    private void OpenUIOnCall_Auction(bool bSucc, object[] param)
    {
        // param[0] is the nItemId that OnOpenUI passed to ShowUI.
        int itemId = Convert.ToInt32(param[0]);
        GameManager.gameManager.AuctionManager.GotoItemId = itemId;
        // m_WantBuyIndex is the default. It is replaced below only when the item is found and its
        // AuctionType is in its class's TypeList.
        GameManager.gameManager.AuctionManager.GotoType = m_WantBuyIndex;
        List<Tab_AuctionItem> itemList = DataInstance<Tab_AuctionItem>.Instance.ListData;
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].ID == itemId)
            {
                Tab_AuctionClass auctionClass = DataInstance<Tab_AuctionClass>.Instance.GetDataById(itemList[i].AuctionClass);
                // GotoType becomes the position of AuctionType in the class list. For example,
                // with TypeList [4, 7, 9] and AuctionType 7, GotoType is 1. Only the first
                // matching item row is used.
                for (int j = 0; j < auctionClass.TypeList.Count; j++)
                {
                    if (auctionClass.TypeList[j] == itemList[i].AuctionType)
                    {
                        GameManager.gameManager.AuctionManager.GotoType = j;
                        break;
                    }
                }
                return;
            }
        }
    }

    //选中目标npc
    private void OnSelectNPC(object[] vParams)
    {
        // Unboxes the role base id that BuildPath's callback arguments carried. If no matching
        // character is found in the scene, nothing is selected.
        int roleBaseId = (int)vParams[0];

        Obj_Character character = Singleton<ObjManager>.Instance.FindObjCharacterInSceneByRoleBaseId(roleBaseId, true);
        if (character != null)
        {
            Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(character, true);
        }

    }
    // 是否登录七天
    private bool IsOpenRank()
    {
        //开服时间
        DateTime openSerTime = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month
      , GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        //排行榜开放时间
        Tab_ClientConfig tab_ClientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfig.RankInterface);
        // Default window of 9 days. The configured Param replaces it only when it is greater than
        // 9, so values of 9 or less keep 9.
        int OpenDay = 9;//7天时间+2天领取时间
        if (tab_ClientConfig.Param > 9)
            OpenDay = tab_ClientConfig.Param;//取配置时间
        // The deadline is the open date with the time of day dropped, plus OpenDay days.
        openSerTime = openSerTime.AddDays(OpenDay);
        //当前时间
        DateTime time = ServerTimeHelper.GetCurDateTime();
        TimeSpan ts = openSerTime - time;
        // The cast to int cuts TotalDays toward zero, so part of the day after the deadline still
        // counts. For example, 12 hours past the deadline gives -0.5, which becomes 0 and returns
        // true; 36 hours past gives -1 and returns false.
        if ((int)ts.TotalDays >= 0)
        {
            return true;
        }
        else
            return false;
    }
}
