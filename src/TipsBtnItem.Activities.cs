/*
 * Handles the action buttons on an item tip. Most handlers follow the same pattern: check a gate,
 * close the tip popup, then open a target panel. The gates include function-open checks, the
 * other-world check, level limits and server-time windows. Many pass a ShowUI callback that fires
 * a CEventManager event or pushes cached UI info once the panel's show step runs. Handlers share
 * the instance state m_SelectItem, m_CommonData and m_StrId, and read rows through
 * DataInstance<T>.Instance.GetDataById. Failures either store a message id in m_StrId and call
 * TipBtnOnClick(null), or call MessageTipManager.ShowTips directly; some handlers send a CG_
 * request instead of, or before, opening a panel.
 */
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class TipsBtnItem : ComponentBase
{

    #region 活动

    /// <summary>
    /// Opens the activity panel. Event_InitActivityItemList is fired with 1 and a null second
    /// argument only from inside the ShowUI callback, so it is tied to the panel's show step rather
    /// than raised before the panel is requested.
    /// </summary>
    private void JumpActivityUIBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();

        UIManager.ShowUI(UIType.ActivityPanel, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_InitActivityItemList, 1 /*0日常*/, null);
        });
    }

    /// <summary>
    /// The function-open and other-world checks both return before ClosePopUI, so the tip stays
    /// open when either of them fails.
    /// </summary>
    private void GuildBossItemBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        if (Utils.IsInOtherWorld())
        {
            return;
        }
        ClosePopUI();
        // With a guild (GuildId above zero), the boss-data request is sent before the rank panel
        // is shown. Without one, message id 11001 is stored in m_StrId and routed through
        // TipBtnOnClick.
        if (GameManager.gameManager.PlayerDataPool.GuildId > 0)
        {
            CG_GetGuildBossData sgd = new CG_GetGuildBossData();
            NetworkSystem.Instance.SendMessage(sgd);
            UIManager.ShowUI(UIType.GuildBossRankPanel);
        }
        else //无公会
        {
            m_StrId = 11001;
            TipBtnOnClick(null);
        }
    }

    #endregion

    #region 水晶与技能

    /// <summary>
    /// ClosePopUI runs before the STARSOUL check, so the tip is closed on both outcomes. On
    /// success, the skill panel opens with StarSoulUILogic.ItemButtonOnClick as its callback and
    /// 999 as the extra argument.
    /// </summary>
    private void SuiCongTelvarelPoBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        if (CheckUseLogic(EFunctionOpenID.STARSOUL))
        {
            UIManager.ShowUI(UIType.SkillDetailPanel, StarSoulUILogic.ItemButtonOnClick, 999);
        }
        else //功能未开
        {
            // This is the failure branch shared by many handlers here. The message id 2003071 is
            // stored in the instance field m_StrId, then TipBtnOnClick is called with no
            // GameObject. m_StrId keeps this value after the click.
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }

    private void SuiCongShenHunBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        // Both conditions must hold. A null item table row falls into the same 2003071 message as
        // a closed STARSOUL function.
        if (CheckUseLogic(EFunctionOpenID.STARSOUL) && m_SelectItem.GetCommonItemTab != null)
        {
            UIManager.ShowUI(UIType.SkillDetailPanel, delegate (bool bSuccess, object[] param)
            {
                // param[0] is cast to int, so this depends on the UseParam passed after the
                // callback arriving as the first element.
                CEventManager.Instance.FireEvent<int>(EEventType.Event_ShowPetSoulPanel, (int)param[0]);
            }, m_SelectItem.GetCommonItemTab.UseParam);
        }
        else //功能未开
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }

    private void SuiCongShuiPianBtnOnClick(GameObject vObj)
    {
        // The row is looked up before ClosePopUI, so a missing row leaves the tip open and does
        // nothing else.
        Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (commonItem == null)
        {
            return;
        }

        ClosePopUI();

        if (CheckUseLogic(EFunctionOpenID.STARSOUL))
        {
            UIManager.ShowUI(UIType.SkillDetailPanel, StarSoulUILogic.ItemButtonOnClick, commonItem.UseParamSec);
        }
        else
        {
            // When STARSOUL is not usable, this item asks the server to unlock the star-soul unit
            // named by UseParamSec instead of opening a panel. The bag panel is closed only if
            // GetUIByUIInfo finds it open.
            CG_UnLockStarSoulUnit sull = new CG_UnLockStarSoulUnit();
            sull.Id = commonItem.UseParamSec;
            NetworkSystem.Instance.SendMessage(sull);

            if (UIManager.GetUIByUIInfo(UIType.BagPanel) != null)
                UIManager.CloseUI(UIType.BagPanel);
        }
    }

    #endregion

    #region 额外功能开启，如経験丹等。

    private void SuiCongTelvarelYanDanBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        if (CheckUseLogic(EFunctionOpenID.STARSOUL))
        {
            // ExpItemPanel is requested only from inside SkillDetailPanel's show callback, so it
            // is never opened on its own by this handler.
            UIManager.ShowUI(UIType.SkillDetailPanel, delegate (bool bSync, object[] vParam)
            {
                UIManager.ShowUI(UIType.ExpItemPanel);
            });
        }
        else //功能未开
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }

    /// <summary>
    /// 查看技能详细面板计算卷轴面板
    /// </summary>
    /// <param name="vObj"></param>
    private void SuiCongKuoZhanKaOnClick(GameObject vObj)
    {
        ClosePopUI();
        // This uses the parameterless CheckUseLogic, unlike the STARSOUL-gated handlers above.
        if (CheckUseLogic())
        {
            UIManager.ShowUI(UIType.SkillDetailPanel, delegate (bool bSync, object[] vParam)
            {
                int id = 0;
                // Negative first parameters are clamped to 0: UseParamList[0] = -1 caches 0, while
                // 7 caches 7. m_CommonData is read when the callback runs, not at click time. The
                // id is cached before Event_SwitchPanel is fired.
                if (m_CommonData.UseParamList[0] >= 0)
                {
                    id = m_CommonData.UseParamList[0];
                }
                UIManager.AddCacheUIInfo(id);
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
            });
        }
        else
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }



    private void SuiCongJiBanOnClick(GameObject vObj)
    {
        // The row is checked before ClosePopUI; a missing row leaves the tip open.
        Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (vItem == null)
        {
            return;
        }
        ClosePopUI();

        if (CheckUseLogic())
        {
            UIManager.ShowUI(UIType.SkillDetailPanel, delegate (bool bSync, object[] vParam)
            {
                // The cached id is 3 plus UseParamSec times 100, so UseParamSec 5 gives 503. vItem
                // is captured by the closure and read when the callback runs.
                UIManager.AddCacheUIInfo(3 + vItem.UseParamSec * 100);
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
            });
        }
        else
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }


    private void SuiCongQiShenOnClick(GameObject vObj)
    {
        Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (vItem == null)
        {
            return;
        }
        ClosePopUI();

        if (CheckUseLogic())
        {
            UIManager.ShowUI(UIType.SkillDetailPanel, delegate (bool bSync, object[] vParam)
            {
                // Same encoding as SuiCongJiBanOnClick but with 4 added: UseParamSec 5 gives 504.
                UIManager.AddCacheUIInfo(4 + vItem.UseParamSec * 100);
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
            });
        }
        else
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }
    #endregion

    #region 坐骑的情况
    private void ZuoJiShouHunBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        if (CheckUseLogic(EFunctionOpenID.RIDE))
        {
            // If RIDE passes but the item has no table row, nothing opens and no message is shown,
            // although the tip is already closed.
            if (m_SelectItem.GetCommonItemTab != null)
            {
                UIManager.ShowUI(UIType.MountPanel, delegate(bool bSync, object[] vParam)
                {
                    // The int in vParam[0] is the UseParam passed as ShowUI's last argument,
                    // forwarded through Event_JumpZuoJiShouHun.
                    CEventManager.Instance.FireEvent<int>(EEventType.Event_JumpZuoJiShouHun, (int) vParam[0]);
                }, m_SelectItem.GetCommonItemTab.UseParam);
            }
        }
        else //功能未开
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }
    #endregion

    #region 血饮的情况
    /// <summary>
    /// 使用血肉突破逻辑
    /// </summary>
    /// <param name="vObj"></param>
    public void BloodLevelUpBtnOnClick(GameObject vObj)
    {
        ClosePopUI();


        if (CheckUseLogic(EFunctionOpenID.BloodLevelUp))
        {
            // The static OpenBloodFenJie flag is set to true before ShowUI and is not reset by
            // this handler.
            BloodLevelUpPanel.OpenBloodFenJie = true;
            UIManager.ShowUI(UIType.BloodLevelUpPanel);
        }
        else //功能未开
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }


    /// <summary>
    /// 祭血合成升级
    /// </summary>
    /// <param name="vObj"></param>
    public void BloodMixBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        if (CheckUseLogic(EFunctionOpenID.BloodCompose))
        {
            // The row is looked up only after the BloodCompose check passes. A missing row opens
            // nothing, though the tip was already closed.
            Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
            if (commonItem != null)
            {
                // Both the static jumpId and the cached UseParam for DestinyUI are set before
                // ShowUI is called.
                DestinyUI.jumpId = (int)EDestinyUIType.BloodCompose;
                UIManager.AddCacheUIInfoToUI((int)UIType.DestinyUI, commonItem.UseParam);
                UIManager.ShowUI(UIType.DestinyUI);
            }
        }
        else //功能未开
        {
            m_StrId = 2003071;
            TipBtnOnClick(null);
        }
    }

    #endregion

    #region 坐骑技能
    /// <summary>
    /// 使用道具跳转至坐骑技能
    /// </summary>
    /// <param name="vObj"></param>
    private void ZuoJiJiNengBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        // The lookup comes after ClosePopUI here, so a missing row closes the tip and opens
        // nothing.
        Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (vItem == null)
        {
            return;
        }
        UIManager.ShowUI(UIType.MountPanel, delegate(bool bSync, object[] vParam)
        {
            // vItem.UseParam goes straight into the event from the captured row, not through
            // ShowUI's extra parameter.
            CEventManager.Instance.FireEvent<int>(EEventType.Event_JumpZuoJiJiNeng, vItem.UseParam);
        });

    }
    #endregion

    #region 宠物試炼
    private void FittingPetBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        // vItem serves only as a presence check; the event argument is the constant 4.
        Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (vItem == null)
        {
            return;
        }
        UIManager.ShowUI(UIType.PetUIPanel, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 4);
        });
    }
    #endregion

    #region 副本道具使用逻辑

    /// <summary>
    /// The copy scene row is looked up and checked, but this handler then returns without opening a
    /// panel or closing the tip.
    /// </summary>
    private void CopySceneBtnOnClick_NoActivity(GameObject vObj)
    {
        if (m_CommonData == null)
        {
            return;
        }
        if (CheckFunctionOpen() == false)
        {
            return;
        }

        int copySceneId = m_CommonData.UseParamList[0];
        Tab_CopySceneLimit copySceneTab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(copySceneId);
        if (copySceneTab == null)
        {
            return;
        }
    }

    /// <summary>
    /// The lookup chain starts at m_CommonData.UseParamList[0], which gives a Tab_CopySceneLimit
    /// row. That row's ActivityID gives a Tab_ActivityBase row, and its JoinLimitType selects a
    /// level or job check. A switch on the copy scene id then chooses the enter panel.
    /// </summary>
    private void CopySceneBtnOnClick(GameObject vObg)
    {
        if (m_CommonData == null)
        {
            // Only this null check closes the tip before leaving; the early returns further down
            // leave it open.
            ClosePopUI();
            return;
        }
        if (CheckFunctionOpen() == false)
        {
            return;
        }

        // UseParamList[0] is both the limit table key and the switch key below.
        int copySceneId = m_CommonData.UseParamList[0];
        Tab_CopySceneLimit copySceneTab = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(copySceneId);
        if (copySceneTab == null)
        {
            return;
        }

        Tab_ActivityBase vActivityData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(copySceneTab.ActivityID);
        if (vActivityData == null)
        {
            return;
        }

        //COPY_TYPE_LELVEL = 0,	等级限制
        if (vActivityData.JoinLimitType == (int)ERepeatJoinLimitType.REPEAT_LIMIT_TYPE_LEVEL)
        {
            // For the level limit, a player level below JoinLimit shows tip 14700 with the
            // formatted required level and stops.
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level < vActivityData.JoinLimit)
            {
                //tellPlayer: 此活动需要到达xx级($){0}(#)才可参加
                MessageTipManager.ShowTips(14700, Utils.GetLvlString(vActivityData.JoinLimit));
                return;
            }
        }
        if (vActivityData.JoinLimitType ==(int) ERepeatJoinLimitType.REPEAT_JOB_LEVEL_LIMIT)
        //COPY_TYPE_CHANGEJOB = 2,			转生限制
        {
            // The job limit compares only the last decimal digit of ChangeJobId. For example, 23
            // gives 3, so JoinLimit 4 returns silently with no message, while JoinLimit 3 passes.
            if (GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 < vActivityData.JoinLimit)
            {
                return;
            }
        }
      
        // Each listed id opens PopEnterPanel and fires Event_SelectEnterPanel with its own
        // ECopySceneEnterType plus the activity row. Any other id opens nothing.
        switch (copySceneId)
        {
            case 702:
                UIManager.ShowUI(UIType.PopEnterPanel, delegate (bool bSync, object[] vParams)
                {
                    CEventManager.Instance.FireEvent<ECopySceneEnterType, Tab_ActivityBase>(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_Exp, vActivityData);
                });
                break;
            case 703:
                UIManager.ShowUI(UIType.PopEnterPanel, delegate (bool bSync, object[] vParams)
                {
                    CEventManager.Instance.FireEvent<ECopySceneEnterType, Tab_ActivityBase>(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_JalsaBexJiTanXu, vActivityData);
                });
                break;
            case 300:
                // For 300, when the FuLiDaTing instance-type activity is running, the activity
                // panel is opened and jumped to Palace instead of the enter popup.
                if (GameManager.gameManager.PlayerDataPool.FuLiDaTing.IsFuLiDaTingActivity(
                    (int)EFuLiDaTingActivityType.TYPE_INSTANCE) == true)
                {
                    UIManager.ShowUI(UIType.ActivityPanel, delegate (bool bSync, object[] vParam)
                    {
                        CEventManager.Instance.FireEvent<int>(EEventType.Event_ActivityJump, (int) EActivityType.Palace);
                    });
                }
                else
                {
                    UIManager.ShowUI(UIType.PopEnterPanel, delegate (bool bSync, object[] vParams)
                    {
                        CEventManager.Instance.FireEvent<ECopySceneEnterType, Tab_ActivityBase>(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_LiTianHuanTelvarel, vActivityData);
                    });
                }

                break;
            case 301:
                UIManager.ShowUI(UIType.PopEnterPanel, delegate (bool bSync, object[] vParams)
                {
                    CEventManager.Instance.FireEvent<ECopySceneEnterType, Tab_ActivityBase>(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_HuanTianShenDian, vActivityData);
                });
                break;
            case 959:   //古地密境
                UIManager.ShowUI(UIType.PopEnterPanel, delegate (bool bSync, object[] vParams)
                {
                    CEventManager.Instance.FireEvent<ECopySceneEnterType, Tab_ActivityBase>(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_GuDiMiTelvarel, vActivityData);
                });
                break;
            case 940: //统天秘境
                UIManager.ShowUI(UIType.PopEnterPanel, delegate (bool bSync, object[] vParams)
                {
                    CEventManager.Instance.FireEvent<ECopySceneEnterType, Tab_ActivityBase>(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_TongTianMiShi, vActivityData);
                });
                break;
            case 1201: //钻石副本
                UIManager.ShowUI(UIType.PopEnterPanel, delegate (bool bSync, object[] vParams)
                {
                    CEventManager.Instance.FireEvent<ECopySceneEnterType, Tab_ActivityBase>(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_MoneyCopyScene, vActivityData);
                });
                break;
            case 1210://神王游乐场
                UIManager.ShowUI(UIType.PopEnterPanel, delegate (bool bSync, object[] vParams)
                {
                    CEventManager.Instance.FireEvent<ECopySceneEnterType, Tab_ActivityBase>(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_ShenWangYouLeChang, vActivityData);
                });
                break;
        }
        // This is reached for every id that passed the checks, including ids the switch does not
        // handle.
        ClosePopUI();
    }

    #endregion

    #region 钻石副本
    private void CoinSceneBtnOnClick(GameObject vObj)
    {
        // Returns without closing the tip when in the other world or when the row is missing.
        if (Utils.IsInOtherWorld())
            return;

        Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (commonItem == null)
            return;

        // The player's level must reach MinLevelRequire; otherwise tip 11618 is shown.
        // CloseAllTipUI is used here rather than ClosePopUI.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < commonItem.MinLevelRequire)
        {
            MessageTipManager.ShowTips(11618);
            return;
        }

        UIManager.CloseAllTipUI();

        UIManager.ShowUI(UIType.DecomScene);
    }

    /// <summary>
    /// Same gates as CoinSceneBtnOnClick; only the opened panel differs.
    /// </summary>
    private void XiLianSCBtnOnClick(GameObject vObj)
    {
        if (Utils.IsInOtherWorld())
            return;

        Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_SelectItem.ItemId);
        if (commonItem == null)
            return;

        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < commonItem.MinLevelRequire)
        {
            MessageTipManager.ShowTips(11618);
            return;
        }

        UIManager.CloseAllTipUI();

        UIManager.ShowUI(UIType.EquipSlotRptScene);
    }

    private void SellBtnOnClick(GameObject vObj)
    {
        //请求二级密码验证
        ClosePopUI();
        // If the bag panel is open, the selected item is stored on the UIBagCtrl obtained through
        // CheckAndAddComp. The password request is sent whether or not the panel was found.
        GameObject uiObj = UIManager.GetUIByUIInfo(UIType.BagPanel);
        if (uiObj != null)
        {
            var behavior = this.CheckAndAddComp<UIBagCtrl>(uiObj);
            behavior.m_curSelectCitemForLevel2PwdUnLock = m_SelectItem;
        }
        CG_Level2PwdShow req = new CG_Level2PwdShow();
        // The request names the bag password type and carries the selected item's GUID as its only
        // list entry.
        req.type = (int)Level2PwdType.LEVEL2PWD_TYPE_UI_BAG;
        req.itemList.Add(m_SelectItem.ItemGuid);
        NetworkSystem.Instance.SendMessage(req);
    }

    private void PerSell()
    {
        // Returns quietly if no main player exists.
        Obj_MainPlayer vMainPlayer = ObjManager.Instance.MainPlayer;
        if (vMainPlayer == null)
        {
            return;
        }
        // Stackable items (MaxStackSize above 1) go through the batch popup with SellItem as the
        // action; other items sell a count of 1 directly.
        if (m_SelectItem.GetCommonItemTab.MaxStackSize > 1)
        {
            PopBatchUsed.OpenPopBatchUsedUI(m_SelectItem, vMainPlayer.SellItem, PopBatchUsed.BatchTipType.Sell);
        }
        else
        {
            vMainPlayer.SellItem(m_SelectItem, 1);
        }

    }

    private void SplitBtnOnClick(GameObject vObj)
    {
        Obj_MainPlayer vMainPlayer = ObjManager.Instance.MainPlayer;
        if (vMainPlayer == null)
        {
            return;
        }
        // At least one free backpack slot is required. A size of zero or less shows tip 11659 and
        // leaves the tip open.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() <= 0)
        {
            MessageTipManager.ShowTips(11659);
            return;
        }

        ClosePopUI();
        // The batch popup gets SplitItem as its action, and the use sound is played after the
        // popup is requested.
        PopBatchUsed.OpenPopBatchUsedUI(m_SelectItem, vMainPlayer.SplitItem, PopBatchUsed.BatchTipType.Split);
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffectId.eSoundEffect_Use, 1.0f);
    }
    #endregion

    #region 奇灵 勾玉
    private void ItemQiLingBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();

        // Tab 3 is cached for CirclePanel before either ShowUI call, so both branches open the
        // panel with that cached tab.
        UIManager.AddCacheUIInfoToUI(UIType.CirclePanel, 3); //跳转 tab 页
        // Item 103200101 opens the panel with an empty callback, so
        // Event_UseBtnOpt_QiLingItem_Set0 is not fired for it. Other items fire it with their own
        // item id.
        if (m_SelectItem.ItemId == 103200101)
        {
            UIManager.ShowUI(UIType.CirclePanel, delegate (bool bSync, object[] vParam)
            {
            });

            return;
        }


        UIManager.ShowUI(UIType.CirclePanel, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_UseBtnOpt_QiLingItem_Set0, m_SelectItem.ItemId);
        });

    }

    private void ItemShiZhuangBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }

        ClosePopUI();

        // This tests bit 48 of FunctionOpen after ClosePopUI, so the tip is already closed when
        // message 2003072 is shown.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 48))
        {//功能未开
            MessageTipManager.ShowTips(2003072);
            return;
        }

        FittingManager.Instance.ShowFittingUI(-1, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_GotoShiZhuangRanSe);
        });
    }

    private void OpenShiZhuangBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }    

        ClosePopUI();

        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 48))
        {//功能未开
            MessageTipManager.ShowTips(2003072);
            return;
        }

        int fittingId = -1;

        // A linear scan takes the first fitting row whose ItemID matches. With no match, or no
        // selected item, fittingId stays -1.
        if (m_SelectItem != null)
        {
            List<Tab_FittingBase> result = DataInstance<Tab_FittingBase>.Instance.ListData;
            for (int i = 0; i < result.Count; i++)
            {
                if (result[i].ItemID == m_SelectItem.ItemId)
                {
                    fittingId = result[i].Id;
                    break;
                }

            }

        }

        FittingManager.Instance.ShowFittingUI(-1, delegate (bool bSync, object[] vParam)
        {
            // Only positive ids are written to JumpFittingID and trigger Event_OpenFittingUI, so a
            // matched row with Id 0 behaves like no match.
            if(fittingId > 0)
            {
                GameManager.gameManager.PlayerDataPool.AvatarData.JumpFittingID = fittingId;
                CEventManager.Instance.FireEvent(EEventType.Event_OpenFittingUI);
            }
        });
    }

    #endregion

    /// <summary>
    /// Returns true in every case; no state is read.
    /// </summary>
    public bool IsOpenFestical()
    {
        return true;
    }

    #region 注魂

    public void ZhuHunBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        // Tab 6 is cached for CirclePanel before it is shown.
        UIManager.AddCacheUIInfoToUI(UIType.CirclePanel, 6);

        UIManager.ShowUI(UIType.CirclePanel);
    }

    #endregion

    #region 粽子礼包
    public void ItemZongZiBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }

        // In the other world the tip is closed and nothing else happens.
        if(Utils.IsInOtherWorld())
        {
            ClosePopUI();
            return;
        }

        //活动时间内才能使用
        ServerConfig sc = GameManager.gameManager.ServerCfg;
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        // The window is half-open: FestivalShopStart is inclusive and FestivalShopEnd exclusive,
        // so at exactly the end time tip 37017 is shown. ClosePopUI runs after both outcomes.
        if (nowTime >= sc.FestivalShopStart && nowTime < sc.FestivalShopEnd)
        {
            UIManager.ShowUI(UIType.StoreMallCommonPanel, delegate (bool bSync, object[] vParam)
            {
                //跳转页签
                CEventManager.Instance.FireEvent(EEventType.Event_OpenShop);
            });
        }
        else
        {
            MessageTipManager.ShowTips(37017);
        }

        ClosePopUI();
    }
    #endregion

    #region 狂欢道具
    public void ItemRandShopItemBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }

        if (Utils.IsInOtherWorld())
        {
            ClosePopUI();
            return;
        }

        //活动时间内才能使用
        ServerConfig sc = GameManager.gameManager.ServerCfg;
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        // Same half-open window rule using the random-shop times; only the event fired differs.
        if (nowTime >= sc.FesRandomShopStartTime && nowTime < sc.FesRandomShopEndTime)
        {
            UIManager.ShowUI(UIType.StoreMallCommonPanel, delegate (bool bSync, object[] vParam)
            {
                //跳转页签
                CEventManager.Instance.FireEvent(EEventType.Event_SwitchKuangHuan);
            });
        }
        else
        {
            MessageTipManager.ShowTips(37017);
        }

        ClosePopUI();
    }
    #endregion

    #region 抽奖
    public void LuckyRollBtnOnClick1(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        // Unlike the festival shop handlers, the other-world case returns here without closing the
        // tip.
        if (Utils.IsInOtherWorld())
        {
            return;
        }

        ServerConfig sc = GameManager.gameManager.ServerCfg;
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        // Start is inclusive and end exclusive. Outside the window, tip 37017 is shown instead of
        // the roll panel.
        if (nowTime >= sc.LuckyRollStartTime && nowTime < sc.LuckyRollEndTime)
        {
            UIManager.ShowUI(UIType.LuckyRollPanel);
        }
        else
        {//活动已结束,显示提示信息
            MessageTipManager.ShowTips(37017);
        }
        ClosePopUI();
    }

    public void BaoYuBtnOnClick(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        if (Utils.IsInOtherWorld())
        {
            return;
        }

        // Opens CirclePanel and selects tab 2 through the same Event_OnDiamondTabSelect that
        // FittingPetBtnOnClick uses with 4.
        UIManager.ShowUI(UIType.CirclePanel, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 2);
        });
        ClosePopUI();
    }

    public void LuckyRollBtnOnClick2(GameObject vObj)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        if (Utils.IsInOtherWorld())
        {
            return;
        }
        ServerConfig sc = GameManager.gameManager.ServerCfg;
        DateTime nowTime = ServerTimeHelper.GetCurDateTime();
        // The store mall tab is cached before the time check, so it is cached even when tip 37017
        // is shown and LuckyRollPanel is not opened.
        UIManager.AddCacheUIInfoToUI(UIType.StoreMallCommonPanel, (int)EStoreMallCommon.SwitchItem);
        if (nowTime >= sc.LuckyRollStartTime && nowTime < sc.LuckyRollEndTime)
        {
            UIManager.ShowUI(UIType.LuckyRollPanel);
        }
        else
        {//活动已结束,显示提示信息
            MessageTipManager.ShowTips(37017);
        }
        ClosePopUI();
    }
    #endregion

    #region 开服集字
    public bool IsOpenCollect()
    {
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        // CollectActivityEnd is taken as DateTime ticks. A value of zero or below counts as
        // closed.
        long end = playerData.CollectActivityEnd;
        if (end > 0)
        {
            DateTime endTime = new DateTime(end);
            DateTime nowTime = ServerTimeHelper.GetCurDateTime();
            // The end time is inclusive here, unlike the half-open shop windows, so a current time
            // equal to the end still counts as open.
            if (nowTime <= endTime)
            {
                return true;
            }
        }
        return false;
    }

    private void ItemCollectBtnOnClick(GameObject vObj)
    {
        // Every outcome reaches ClosePopUI, including the closed-activity tip.
        if (IsOpenCollect())
        {
            UIManager.ShowUI(UIType.KaiFuJiZiPanel, delegate (bool bSync, object[] vParams)
            {
                //活动界面开始后派发开服集字。
                CEventManager.Instance.FireEvent(EEventType.Event_ShowKaiFuJizi);
            });
        }
        else
        {
            MessageTipManager.ShowTips(37017);
        }
        ClosePopUI();
    }
    #endregion

    #region 好友赠送

    private void ItemFriendBtnOnClick(GameObject vObj)
    {
        ClosePopUI();
        // The friend sync request is sent before FriendViewPanel is requested.
        CG_SyncFriends req = new CG_SyncFriends();
        NetworkSystem.Instance.SendMessage(req);
        UIManager.ShowUI(UIType.FriendViewPanel);
    }

    #endregion

    #region 专精重置

    private void ItemZhuanTelvarelResetBtnOnClick(GameObject go)
    {
        // ClosePopUI runs after the check whether it passed or not.
        if (CheckUseLogic(EFunctionOpenID.OPEN_SELFHANDLE_JOB))
        {
            // Argument 2 comes back as param[0] in the callback, which forwards it through the
            // ZhuanTelvarel click event.
            UIManager.ShowUI(UIType.ReincarnationRankPanel, OnItemZhuanTelvarelResetClick, 2);
        }
        ClosePopUI();
    }

    private void OnItemZhuanTelvarelResetClick(bool bSuccess, object[] param)
    {
        // Two events fire in a fixed order: first the click event with the forwarded int, then the
        // parameterless reset event.
        CEventManager.Instance.FireEvent<int>(EEventType.Event_OnItemZhuanTelvarelClick, (int)param[0]); 
        CEventManager.Instance.FireEvent(EEventType.Event_OnItemZhuanTelvarelResetClick);
    }

    private void ItemZhuanTelvarelBtnOnClick(GameObject go)
    {
        if (CheckUseLogic(EFunctionOpenID.OPEN_SELFHANDLE_JOB))
        {
            // The rank panel is requested first with its callback and 2, then the plan panel.
            UIManager.ShowUI(UIType.ReincarnationRankPanel, OnItemZhuanTelvarelClick, 2);
            UIManager.ShowUI(UIType.ReincarnationPlanPanel);
        }
        ClosePopUI();
    }

    private void OnItemZhuanTelvarelClick(bool bSuccess, object[] param)
    {
        CEventManager.Instance.FireEvent<int>(EEventType.Event_OnItemZhuanTelvarelClick, (int)param[0]);
    }
    #endregion

    //捏脸道具
    private void KneadFaceBtnOnClick(GameObject go)
    {
        if (CheckFunctionOpen() == false)
        {
            return;
        }
        ClosePopUI();
        // m_LoginScene is cleared before the face panel is shown.
        GameManager.gameManager.PlayerDataPool.KneadFaceData.m_LoginScene = false;
        UIManager.ShowUI(UIType.KneadFaceJuese, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_KneadFaceItem);
        });
    }
    #region 旗灵勾玉,三圣,圣灵结

    /// <summary>
    /// 旗灵勾玉
    /// </summary>
    /// <param name="go"></param>
    public void QiLingQHBtnOnClick(GameObject go)
    { 
        // This and the following five handlers all open MountPanel and fire
        // Event_IntegralItemBtnClick from its callback; they differ only in the EItemButtonType
        // value passed.
        if(!CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        UIManager.ShowUI(UIType.MountPanel, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, (int)EItemButtonType.QiLingQH);
        });
    }

    public void SanShengQHBtnOnClick(GameObject go)
    {

        if (!CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        UIManager.ShowUI(UIType.MountPanel, delegate (bool bSync, object[] vParam)
        {
            // Passes KnightQH as the button type.
            CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, (int)EItemButtonType.KnightQH);
        });
    }
    /// <summary>
    /// 圣灵结
    /// </summary>
    /// <param name="go"></param>
    public void ShengLingJieBtnOnClick_0(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        UIManager.ShowUI(UIType.MountPanel, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, (int)EItemButtonType.SpiritLengthQH);
        });
    }
    /// <summary>
    /// 刀狂
    /// </summary>
    /// <param name="go"></param>
    public void ShengLingJieBtnOnClick_1(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        UIManager.ShowUI(UIType.MountPanel, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, (int)EItemButtonType.swordQH);
        });
    }
    /// <summary>
    /// 战歌
    /// </summary>
    /// <param name="go"></param>
    public void ShengLingJieBtnOnClick_2(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        UIManager.ShowUI(UIType.MountPanel, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, (int)EItemButtonType.ArchQH);
        });
    }
    /// <summary>
    /// 灼魂
    /// </summary>
    /// <param name="go"></param>
    public void ShengLingJieBtnOnClick_3(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        UIManager.ShowUI(UIType.MountPanel, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, (int)EItemButtonType.SpiritSoulQH);
        });
    }
    /// <summary>
    /// 御魔
    /// </summary>
    /// <param name="go"></param>
    public void ShengLingJieBtnOnClick_4(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        UIManager.ShowUI(UIType.MountPanel, delegate (bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, (int)EItemButtonType.CondorsQH);
        });
    }

    /// <summary>
    /// 血和灵玲石右键奖励
    /// </summary>
    /// <param name="go"></param>
    public void ShengLingJieBtnOnClick_5(GameObject go)
    {
        if (!CheckFunctionOpen())
        {
            return;
        }

        ClosePopUI();
        UIManager.ShowUI(UIType.MountPanel, delegate (bool bSync, object[] vParam)
        {
            // Passes HaemalChemicalsQH as the button type, after the same function-open check and
            // tip close as the other handlers in this group.
            CEventManager.Instance.FireEvent<int>(EEventType.Event_IntegralItemBtnClick, (int)EItemButtonType.HaemalChemicalsQH);
        });
    }
    #endregion
}
