/*
 * Shows the result of a mop-up of a copy scene and lets the player sweep again. OnEnable
 * subscribes InitAfterMopUpUI to Event_InitAfterMopUpUI and OnDisable unsubscribes it. Each result
 * message binds the widgets, works out whether the player has enough cost items (m_bCanMopUp) and
 * entries left (m_bCanJoin), fills the reward grid and stores the boss count. GoOnBtnClick reads
 * those flags and the copy scene id to choose the request sent. InitMopUpTxt, JugleMopUp and
 * ReMopUpByGuDi handle scene 958, where bosses are paid with score or YuanBao.
 */
using Shark;
using Games.Item;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class MopUpUILogic : ComponentBase
{
    // gameobj
    private UIScrollView m_MopUpScrollView;
    private UIGrid m_MopUpGrid;
    private GameObject m_MopUpItemObj;
    private GameObject m_HaveCountPanel;
    private GameObject m_NoHaveCountPanel;
    /// labels
    private UILabel m_Exp;                                       //经验
    private UILabel m_Money;                                     //金钱
    private UILabel m_CurLabel;                                  // 拥有道具数量
    private UILabel m_CostLabel;                              // 本次扫荡所需
    private UIItemCtrl m_CostItem;                            // 花费消耗道具
    // member
    private GameObject itemRoot01;
    /// <summary>
    /// Both flags are set only in InitAfterMopUpUI and read in GoOnBtnClick, and a sweep request
    /// goes out only when both are true.
    /// </summary>
    private bool m_bCanMopUp = false;
    private bool m_bCanJoin = false;                         //是否有足够的次数进入副本
    private Tab_CopySceneLimit m_CopySceneData = null;      //副本数据
    private int m_nLevelLimit = 0;                          //等级领取限制
    /// <summary>
    /// Each boss in this count is paid with ScoreCost score or BossConst YuanBao in InitMopUpTxt
    /// and JugleMopUp.
    /// </summary>
    private int m_BossNum = 0;                              // 古墓扫荡BOSS
    private const int BossConst = 40;                       // 古墓扫荡BOSS消耗
    private const int ScoreCost = 400;                      // 古墓积分扣除
    private const int MaxCostNum = 9999;
    /// <summary>
    /// Filled once in Awake and passed to each UIItemCtrl.ChangeItem call for reward items.
    /// </summary>
    private int m_BitNum = 0;                               ///位数
    private GameObject m_effectRoot;
    private GameObject m_effectPrefab;

    // fun
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6702);
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GC_MopUpCopyScene_Ret>(EEventType.Event_InitAfterMopUpUI, InitAfterMopUpUI);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_MopUpCopyScene_Ret>(EEventType.Event_InitAfterMopUpUI, InitAfterMopUpUI);
        m_effectRoot.SetActive(false);
    }

    private void InitInspector()
    {
        // The AttributeList order is fixed. Game objects 0 to 11 are the scroll view, grid, item
        // template, exp and money labels, owned and cost labels, cost item, the two count panels,
        // the effect root and the effect prefab. Buttons 0 to 2 are close, sweep again and
        // continue.
        AttributeList attlist = transform.GetComponent<AttributeList>();
        List<GameObject> objxList = attlist.m_lstGameObj;
        m_MopUpScrollView = objxList[0].GetComponent<UIScrollView>();
        m_MopUpGrid = objxList[1].GetComponent<UIGrid>();
        m_MopUpItemObj = objxList[2];
        m_Exp = objxList[3].GetComponent<UILabel>();
        m_Money = objxList[4].GetComponent<UILabel>();
        m_CurLabel = objxList[5].GetComponent<UILabel>();
        m_CostLabel = objxList[6].GetComponent<UILabel>();
        m_CostItem = CheckAndAddComp<UIItemCtrl>(objxList[7]);
        m_HaveCountPanel = objxList[8];
        m_NoHaveCountPanel = objxList[9];
        m_effectRoot = objxList[10];
        m_effectPrefab = objxList[11];
        EventDelegate.Add(attlist.m_lstUIButton[0].onClick, ClickCloseBtn);
        EventDelegate.Add(attlist.m_lstUIButton[1].onClick, GoOnBtnClick);
        EventDelegate.Add(attlist.m_lstUIButton[2].onClick, ClickGoOnBtn);

        // Created only on the first call, so later result messages reuse the same parent node.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);   //物品父节点

        //特效
        m_effectRoot.SetActive(false);
        NGUITools.AddChild(m_effectRoot, m_effectPrefab);
        m_effectRoot.SetActive(true);
    }
    
    private void InitAfterMopUpUI(GC_MopUpCopyScene_Ret vMsg)
    {
        // Widgets are bound on every result message rather than in Awake, so this must run before
        // any field below is used.
        InitInspector();
        Tab_CopySceneLimit copySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vMsg.CopySceneId);
        m_CopySceneData = copySceneData;
        m_nLevelLimit = vMsg.LevelLimit;
        if (copySceneData != null)
        {
            Tab_ActivityBase _tabActivity = DataInstance<Tab_ActivityBase>.Instance.GetDataById(copySceneData.ActivityID);

            if (_tabActivity != null)
            {
                Tab_MopUpBase MopUp = DataInstance<Tab_MopUpBase>.Instance.GetDataById(_tabActivity.MopUpID);
                CItem _cItem = new CItem();
                _cItem.ItemId = MopUp.ItemID;
                m_CostItem.ChangeItem(_cItem);
                m_CostItem.m_ShowGetPath = false;
                // Mission data values pack two numbers: value / 100 is compared with the
                // CheckRefreshTime result, and value % 100 is a count. For 1203 with a current
                // value of 12, the cost is CountMaxList[3]. If the high part differs, index 0 is
                // used.
                int curcount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)_tabActivity.MopUpMDID);
                int CurBuyTimes = TimeCheckHelp.CheckRefreshTime(curcount, ERefreshType.ERefreshType_Day);
                int NeedItemCount = 0;

                if (curcount / 100 == CurBuyTimes)
                {
                    NeedItemCount = MopUp.CountMaxList[curcount % 100];
                }
                else
                {
                    NeedItemCount = MopUp.CountMaxList[0];
                }
                m_CostLabel.text = NeedItemCount.ToString();               // 所需道具显示

                /// 道具数量是否足够
                int havecount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(MopUp.ItemID);
                // With too few items the sweep is blocked and the owned-count label is recolored.
                // The count text is set in both cases.
                if (havecount < NeedItemCount)
                {
                    m_bCanMopUp = false;
                    m_CurLabel.color = Utils.GetColorByString("FFFFFF");
                }
                else
                {
                    m_bCanMopUp = true;
                }
                m_CurLabel.text = havecount.ToString();
            }

            #region 显示场景信息
            // StrCopySceneID is the packed entry count for this scene and buyCount the packed
            // count of bought entries, each split into a high part (/100) and a used count (%100).
            int StrCopySceneID = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);

            int buyCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
            int curRefreshTimes = TimeCheckHelp.CheckRefreshTime(StrCopySceneID / 100, ERefreshType.ERefreshType_Day);

            // A high part that differs from the current value means no entries are recorded for
            // this cycle, so entering is allowed and the have-count panel shows.
            if (StrCopySceneID / 100 != curRefreshTimes)
            {
                m_bCanJoin = true;

                m_HaveCountPanel.SetActive(true);
                m_NoHaveCountPanel.SetActive(false);
            }

            else
            {
                /// 是否有副本剩余次数
                if (buyCount / 100 != curRefreshTimes)
                {
                    if (_tabActivity.Rounds - StrCopySceneID % 100 != 0)
                    {
                        m_bCanJoin = true;
                    }
                    else
                    {
                        m_bCanJoin = false;
                    }
                }
                else
                {
                    if (_tabActivity.Rounds + buyCount % 100 - StrCopySceneID % 100 != 0)
                    {
                        m_bCanJoin = true;
                    }
                    else
                    {
                        m_bCanJoin = false;
                    }

                }

                // The panel choice adds the VIP bonus for the player's VIP level instead of bought
                // entries, so it can disagree with m_bCanJoin. With Rounds 3, a VIP bonus of 1 and
                // 3 used, it gives 1 and shows the have-count panel even when nothing was bought.
                Tab_VIPLimit _VipData = DataInstance<Tab_VIPLimit>.Instance.GetDataById(m_CopySceneData.VIPLimitID);
                int _PlayerCurVip = GameManager.gameManager.PlayerDataPool.VipLvl;

                if (_VipData != null)
                {
                    int CalcCount = _tabActivity.Rounds + _VipData.VIPList[_PlayerCurVip] - StrCopySceneID % 100;

                    m_HaveCountPanel.SetActive(CalcCount > 0);
                    m_NoHaveCountPanel.SetActive(CalcCount <= 0);

                }
                else
                {
                    int CalcCount = _tabActivity.Rounds - StrCopySceneID % 100;

                    m_HaveCountPanel.SetActive(CalcCount > 0);
                    m_NoHaveCountPanel.SetActive(CalcCount <= 0);
                }
            }
            #endregion

            // Hides the children left from an earlier result before the grid is filled again.
            NGUITools.HideChildren(m_MopUpGrid, itemRoot01, 0);       //如果有子节点，隐藏所有子节点

            List<int> _itemIdList = new List<int>();    //物品列表
            _itemIdList.AddRange(vMsg.ItemID);
            List<int> _itemCountList = new List<int>();
            _itemCountList.AddRange(vMsg.ItemNum);
            // Scene 958 lists its rewards by quality. Every other scene shows its non-card items
            // first, then its BenYuan entries.
            if (vMsg.CopySceneId != 958)    //古墓特殊处理
            {
                // Scene 300 can repeat an item id, so entries are merged by summing counts in
                // first-seen order. Ids A, B, A with counts 1, 2, 3 become A, B with 4, 2.
                if (vMsg.CopySceneId == 300)    //水月迷宫特殊处理，网络传来的数据需要自己进行合并
                {
                    _itemIdList.Clear();
                    _itemCountList.Clear();
                    for (int i = 0; i < vMsg.ItemID.Count; i++)
                    {
                        bool bHasThisItem = false;
                        for (int j = 0; j < _itemIdList.Count; j++)
                        {
                            if (vMsg.ItemID[i] == _itemIdList[j])
                            {
                                bHasThisItem = true;
                                _itemCountList[j] += vMsg.ItemNum[i];
                            }
                        }
                        if (!bHasThisItem)
                        {
                            _itemIdList.Add(vMsg.ItemID[i]);
                            _itemCountList.Add(vMsg.ItemNum[i]);
                        }
                    }
                }

                for (int i = 0; i < _itemIdList.Count; i++)
                {
                    GameObject go = NGUITools.GetChild(m_MopUpGrid.gameObject, itemRoot01, m_MopUpItemObj);
                    // A child is fetched for every item, but items of the ItemCardBao class are
                    // not filled into it.
                    if (Games.Item.ItemTool.GetItemClass(_itemIdList[i]) != EItemClass.EItemClassType_ItemCardBao)
                    {
                        UIItemCtrl item = CheckAndAddComp<UIItemCtrl>(go);
                        CItem _item = new CItem();
                        _item.ItemId = _itemIdList[i];
                        _item.ItemCount = _itemCountList[i];
                        item.ChangeItem(_item, m_BitNum);
                        item.SetBtnOnClickNoneBtnAndNoneGetPath();

                    }
                }

                //物品增加本源显示
                for (int i = 0; i < vMsg.BenYuanList.Count; i++)
                {
                    // BenYuan entries come after the items, with their count text blanked and
                    // their buttons and get-path hidden.
                    GameObject goIronClad = NGUITools.GetChild(m_MopUpGrid.gameObject, itemRoot01, m_MopUpItemObj);
                    BenYuanItemCtrl item = CheckAndAddComp<BenYuanItemCtrl>(goIronClad);
                    item.gameObject.SetActive(true);
                    item.IsShowBtn(false);
                    item.ChangeItem(vMsg.BenYuanList[i]);
                    item.IsShowBtn(false);
                    item.transform.Find("ItemCountTxt").GetComponent<UILabel>().text = "";
                    item.SetGetPath(false);
                }

            }
            else
            {
                int nNumGu = 0;
                // Qualities are walked from 5 down to 1, so higher-quality items come first, and
                // adding stops after 10 items. The inner break ends only the current pass, but
                // every later pass breaks at once too. Items with no Tab_CommonItem row, or with a
                // quality outside 1 to 5, are not shown.
                for (int j = 5; j >= 1; j--)
                {
                    for (int i = 0; i < _itemIdList.Count; i++)
                    {
                        if (nNumGu >= 10)
                        {
                            break;
                        }
                        Tab_CommonItem _CommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(_itemIdList[i]);

                        if (_CommonItem != null)
                        {
                            if (_CommonItem.Quality != j)
                                continue;
                            else
                            {
                                nNumGu++;
                                GameObject goGu = NGUITools.GetChild(m_MopUpGrid.gameObject, itemRoot01, m_MopUpItemObj);
                                UIItemCtrl item = CheckAndAddComp<UIItemCtrl>(goGu);
                                CItem _Gu = new CItem();
                                _Gu.ItemId = _itemIdList[i];
                                _Gu.ItemCount = _itemCountList[i];
                                item.ChangeItem(_Gu, m_BitNum);
                                item.SetBtnOnClickNoneBtnAndNoneGetPath();
                            }
                        }
                    }
                }
            }

            //Exp
            if (vMsg.Exp > 0)
            {
                m_Exp.gameObject.SetActive(true);
                // Scenes 951 to 956 swap the icon sprite beside this value, and the text is still
                // built by GetExpString.
                if (m_CopySceneData.Id >= 951 && m_CopySceneData.Id <= 956)
                {
                    m_Exp.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "gold_012";
                }
                m_Exp.text = Utils.GetExpString(vMsg.Exp);
            }
            else
            {
                m_Exp.gameObject.SetActive(false);
                m_Exp.text = string.Empty;
            }

            //Money
            if (vMsg.MoneyNUm > 0)
            {
                m_Money.text = string.Empty;
            }
            else
            {
                m_Money.text = string.Empty;
            }
            // BossNum is stored only when it is sent and positive; otherwise it is zero.
            m_BossNum = 0;
            if (vMsg.BossNumSpecified)
            {
                if (vMsg.BossNum > 0)
                {
                    m_BossNum = vMsg.BossNum;
                }
            }
            // The grid is repositioned and the scroll view reset only after all children are
            // added, so the layout covers the whole new list.
            m_MopUpGrid.Reposition();
            m_MopUpScrollView.ResetPosition();
        }

        return;
    }

    /// <summary>
    /// 继续扫荡
    /// </summary>
    public void GoOnBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_CopySceneData != null)
        {
            // Scenes 1101 and 1131 send type 3. Scene 958 sends type 2 with MoneyAdd set to the
            // boss count. Every other scene sends type 0 with the stored level limit.
            if (m_bCanJoin && m_bCanMopUp)
            {
                if (m_CopySceneData.Id == 1101 || m_CopySceneData.Id == 1131)   //狂热战场从活动界面扫荡
                {
                    CG_MopUpCopyScene_Ask Ask = new CG_MopUpCopyScene_Ask();
                    Ask.CopySceneId = m_CopySceneData.Id;
                    Ask.Type = 3;
                    NetworkSystem.Instance.SendMessage(Ask);
                }
                else if (m_CopySceneData.Id == 958)         //古墓魔棺需要发送是否使用积分和砭石还是没用
                {
                    string sTemp = InitMopUpTxt();
                    // When there are bosses, the request is sent only from ReMopUpByGuDi once the
                    // box is confirmed. With no bosses it is sent here with MoneyAdd 0.
                    if (m_BossNum != 0)
                    {
                        MessageBoxLogic.OpenOKCancelBox(sTemp, null, ReMopUpByGuDi);
                    }
                    else
                    {
                        CG_MopUpCopyScene_Ask Ask = new CG_MopUpCopyScene_Ask();
                        Ask.Type = 2;
                        Ask.CopySceneId = m_CopySceneData.Id;
                        Ask.MoneyAdd = m_BossNum;
                        NetworkSystem.Instance.SendMessage(Ask);
                    }
                }
                else                                        //其他副本的扫荡
                {
                    CG_MopUpCopyScene_Ask Ask = new CG_MopUpCopyScene_Ask();
                    Ask.Type = 0;
                    Ask.CopySceneId = m_CopySceneData.Id;
                    Ask.Level = m_nLevelLimit;
                    NetworkSystem.Instance.SendMessage(Ask);
                }

                // The panel closes whichever branch ran, including right after opening the confirm
                // box.
                CloseBtnOnClick();
            }
            else if (!m_bCanMopUp)
            {
                // This check comes before the entry check, so this tip is shown when both items
                // and entries are lacking.
                MessageTipManager.ShowTips(24012);
            }
            else if (!m_bCanJoin)
            {
                // With no VIP limit row only a tip is shown. With one, the buy-count window opens
                // and receives this scene's data through an event fired in its load callback.
                Tab_VIPLimit _VipData = DataInstance<Tab_VIPLimit>.Instance.GetDataById(m_CopySceneData.VIPLimitID);
                if (_VipData == null)
                {
                    MessageTipManager.ShowTips(24034);
                }
                else
                {
                    //购买副本次数
                    UIManager.ShowUI(UIInfo.TipBuyCopySceneCount,
                        (bool bSync, object[] vParams) =>
                        {
                            CEventManager.Instance.FireEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, this.m_CopySceneData);
                        });
                    CloseBtnOnClick();
                }
            }

        }

    }

    public string InitMopUpTxt()
    {
        // Score is spent on bosses first: each ScoreCost of score pays for one boss, and each boss
        // left costs BossConst. With 5 bosses and 1300 score, 3 are paid with 1200 score and 2
        // with 80. With 2500 score, all 5 are paid with 2000 score.
        int BossNumCount = m_BossNum;
        int nScoreCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_Score);
        int nScoreNum = nScoreCount / ScoreCost;

        if (BossNumCount > nScoreNum)
        {
            BossNumCount -= nScoreNum;
        }
        else
        {
            nScoreNum = BossNumCount;
            BossNumCount = 0;
        }

        // The pooled builder is turned into a string before it is recycled, because it may be
        // handed out again afterwards.
        StringBuilder _TxtBuilder = MyStrBuilder.Get();

        _TxtBuilder.Append(StrDictionary.GetClientDictionaryString(24051, m_BossNum));

        // Only non-zero parts are added, and the joining text 1662036 appears only when both the
        // score part and the boss part are present.
        if (nScoreNum > 0)
        {
            _TxtBuilder.Append("[34BA45]");
            _TxtBuilder.Append(nScoreNum * ScoreCost);
            _TxtBuilder.Append(StrDictionary.GetClientDictionaryString(1662035));
        }
        if (BossNumCount > 0)
        {
            if (nScoreNum > 0)
            {
                _TxtBuilder.Append(StrDictionary.GetClientDictionaryString(1662036));
                _TxtBuilder.Append("[34BA45]");
                _TxtBuilder.Append(BossNumCount * BossConst);
                _TxtBuilder.Append(StrDictionary.GetClientDictionaryString(1662037));

            }
            else
            {
                _TxtBuilder.Append("[34BA45]");
                _TxtBuilder.Append(BossNumCount * BossConst);
                _TxtBuilder.Append(StrDictionary.GetClientDictionaryString(1662037));
            }
        }

        string cc = _TxtBuilder.ToString();
        MyStrBuilder.Recycle(_TxtBuilder);

        return cc;
    }

    /// <summary>
    /// 计算积分与古墓晶石够了没
    /// </summary>
    /// <returns></returns>
    public bool JugleMopUp()
    {
        // Uses the same split as InitMopUpTxt, but checks only the YuanBao for bosses that score
        // does not cover. With 5 bosses and 1300 score, 2 are left, so at least 80 is needed.
        int BossNumCount = m_BossNum;
        int m_MyMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        int nScoreCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_Score);
        int nScoreNum = nScoreCount / ScoreCost;

        if (BossNumCount > nScoreNum)
        {
            BossNumCount -= nScoreNum;
        }
        else
        {
            BossNumCount = 0;
        }
        // When score covers every boss the needed amount is 0, so this returns true even with no
        // YuanBao.
        if (m_MyMoney < BossNumCount * BossConst)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 积分与晶石足够时发送古墓扫荡请求，否则提示不足
    /// </summary>
    public void ReMopUpByGuDi()
    {
        // Called when the confirm box opened by GoOnBtnClick is accepted. MoneyAdd carries the
        // full boss count, not the number left after score.
        if (JugleMopUp())
        {
            CG_MopUpCopyScene_Ask Ask = new CG_MopUpCopyScene_Ask();
            Ask.Type = 2;
            Ask.CopySceneId = m_CopySceneData.Id;
            Ask.MoneyAdd = m_BossNum;
            NetworkSystem.Instance.SendMessage(Ask);
        }
        else
        {
            MessageTipManager.ShowTips(1662038);
        }
    }



    /// <summary>
    /// 扫荡关闭按钮
    /// </summary>
    private void ClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        CloseBtnOnClick();
    }

    /// <summary>
    /// 扫荡继续
    /// </summary>
    private void ClickGoOnBtn()
    {
        // Bound to the third button. Unlike GoOnBtnClick, it sends nothing and only closes the
        // panel.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CloseBtnOnClick();
    }


    /// <summary>
    /// 关闭
    /// </summary>
    public void CloseBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.MopUpUI);
    }

}
