/*
 * Runs the entry panel buttons for one copy scene. It hides the base panel's first button and
 * ticket control, keeps the second and third buttons, and refreshes the attended/allowed label
 * whenever a buy-count update event is raised. The label and both button handlers read the same
 * two mission data values. Each value packs a daily refresh stamp in value / 100 and a count in
 * value % 100. When exactly nothing is left for the day, either button opens the buy-count dialog
 * instead of acting. Otherwise the second button opens the mop-up dialog and the third sends a
 * CG_MopUpCopyScene_Ask of type 1.
 */
using System;
using System.Linq;
using System.Text;

using Shark;
using UnityEngine;

/// <summary>
/// 巨魂秘境传送按钮逻辑
/// </summary>
public class JuHunCopyScene : EnterModelPanelLogic
{
    /// <summary>
    /// 等级限制参数
    /// </summary>
    public int LevelLimit { get; set; }

    int m_CDTime = 0;

    bool m_bIsCD = false;
    bool m_bIsEnougth = false;
    bool m_bCanJoin = false;

    bool m_IsCD = false;

    /// <summary>
    /// Sets up attributes, then subscribes through OnEnable, so buy events can refresh the count
    /// label from the start.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateCopyScene);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateCopyScene);
    }

    /// <summary>
    /// Unsubscribes through OnDisable, so the event manager no longer holds this panel's handler
    /// after destruction.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Runs the base setup first, then hides the ticket control and the first button and relabels
    /// the two remaining buttons from client dictionary strings.
    /// </summary>
    public override void InitEnterPanel(Tab_ActivityBase vData, bool bIsCanBuyCount, bool bIsNeedMenPiao)
    {
        base.InitEnterPanel(vData, bIsCanBuyCount, bIsNeedMenPiao);

        m_MenPiaoCtrl.gameObject.SetActive(false);

        m_Btn1.SetActive(false);
        m_Btn2.SetActive(true);
        m_Btn3.SetActive(true);

        m_Btn2.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(185010);
        m_Btn3.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(185011);
    }

    /// <summary>
    /// Rebuilds the "attended/allowed" text. A count only applies when its stamp equals the current
    /// daily refresh stamp; otherwise it is treated as zero. Example: Rounds 3, attend value 45601,
    /// buy value 45602 and a refresh stamp of 456 give "1/5". With a stale attend stamp the text
    /// would be "0/5".
    /// </summary>
    private void UpdateCopyScene()
    {
        int lastAttendCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        int lastBuyTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);

        // The refresh stamp is derived from the attend stamp and is also used to judge the buy
        // stamp, so purchases from an earlier period are not added to the limit.
        int refreshTime = TimeCheckHelp.CheckRefreshTime(lastAttendCount / 100, ERefreshType.ERT_Daily);
        // A stale attend stamp means nothing has been attended in the current period, so the
        // numerator is 0.
        if (lastAttendCount / 100 != refreshTime)
        {
            StringBuilder str = MyStrBuilder.Get();
            str.Append(0);
            str.Append("/");
            if (lastBuyTimes / 100 != refreshTime)
            {
                str.Append(m_Data.Rounds);
            }
            else
            {
                str.Append(m_Data.Rounds + lastBuyTimes % 100);
            }
            string countStr = str.ToString();
            MyStrBuilder.Recycle(str);
            m_CountLimit.text = countStr;
        }
        else
        {
            // The attend count is current but the purchases are stale, so the limit is the base
            // Rounds only.
            if (lastBuyTimes / 100 != refreshTime)
            {
                StringBuilder str = MyStrBuilder.Get();
                str.Append(lastAttendCount % 100);
                str.Append("/");
                str.Append(m_Data.Rounds);
                string countStr = str.ToString();
                MyStrBuilder.Recycle(str);
                m_CountLimit.text = countStr;
            }
            else
            {
                StringBuilder str = MyStrBuilder.Get();
                str.Append(lastAttendCount % 100);
                str.Append("/");
                str.Append(m_Data.Rounds + lastBuyTimes % 100);
                string countStr = str.ToString();
                MyStrBuilder.Recycle(str);
                m_CountLimit.text = countStr;
            }
        }
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, some with their own tip. The current
    /// scene must exist, must not be of type 2 and must not be scene 101 or 352. The Sacred
    /// activity must have a mop-up config. The player level must be at least LimitLvl. The mop-up
    /// function bit must be set.
    /// </summary>
    public override void Btn2OnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        base.Btn2OnClick();

        //是否是英雄殿
        Tab_SceneClass sceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);

        if (sceneClass == null)
        {
            return;
        }

        if (sceneClass.Type == 2 || sceneClass.SceneID == 101 || sceneClass.SceneID == 352)
        {
            //进入英雄殿副本中不能使用扫荡
            MessageTipManager.ShowTips(24018);
            return;
        }

        //检测是否可以进入扫荡副本
        Tab_ActivityBase tab_ActivityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById((int)Games.GlobeDefine.EActivityType.Sacred);

        if (tab_ActivityBase == null)
        {
            return;
        }

        Tab_MopUpBase mopUpBase = DataInstance<Tab_MopUpBase>.Instance.GetDataById(tab_ActivityBase.MopUpID);

        if (mopUpBase == null)
        {
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < mopUpBase.LimitLvl)
        {
            //扫荡所需等级不足
            MessageTipManager.ShowTips(24042, new object[] { StrDictionary.GetClientDictionaryString(1671008) });
            return;
        }

        byte[] functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;

        if ((!BitOperator.GetBitFlag(functionOpen, (int)EFunctionOpen.MopUpEntranceCount)))
        {
            //扫荡副本入口没有开启
            MessageTipManager.ShowTips(24043);
            return;
        }

        bool needBuy = false;
        int lastAttendCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        int lastBuyTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);

        int refreshTime = TimeCheckHelp.CheckRefreshTime(lastAttendCount / 100, ERefreshType.ERT_Daily);

        // Remaining entries are Rounds, plus today's purchases, minus today's attendance. A stale
        // attend stamp leaves the full allowance, so the code goes straight to the mop-up dialog.
        if (lastAttendCount / 100 != refreshTime)
        {
            needBuy = true;
        }
        else
        {
            if (lastBuyTimes / 100 != refreshTime)
            {
                // Exactly zero left: the buy-count dialog is shown instead, and the entry panel
                // stays open because of the return.
                if (m_Data.Rounds - lastAttendCount % 100 != 0)
                {
                    needBuy = true;
                }
                else
                {
                    // The init event is fired from the ShowUI callback and passes this panel's
                    // copy scene data to the buy dialog.
                    UIManager.ShowUI(UIInfo.TipBuyCopySceneCount, (bool bSync, object[] vParams) =>
                    {
                        CEventManager.Instance.FireEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    });
                    return;
                }
            }
            else
            {
                // Today's purchases are current, so the allowance is Rounds plus the bought count
                // before today's attendance is subtracted.
                if (m_Data.Rounds + lastBuyTimes % 100 - lastAttendCount % 100 != 0)
                {
                    needBuy = true;
                }
                else
                {
                    UIManager.ShowUI(UIInfo.TipBuyCopySceneCount, (bool bSync, object[] vParams) =>
                    {
                        CEventManager.Instance.FireEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    });
                    return;
                }
            }
        }

        // The mop-up dialog receives both the copy scene data and the activity data through its
        // init event, then the entry panel is closed.
        UIManager.ShowUI(UIInfo.TipJunSaoDang, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent<Tab_CopySceneLimit, Tab_ActivityBase>(EEventType.Event_InitJuHunMopUpNeedUI, m_CopySceneData, m_Data);
        });
        UIManager.CloseUI(UIInfo.CopyScenEnterUI, true);
    }

    /// <summary>
    /// Uses the same remaining-count logic as Btn2OnClick, but is gated by JugleGotoCopyScene and
    /// returns early when that returns false.
    /// </summary>
    public override void Btn3OnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        base.Btn3OnClick();

        if (!JugleGotoCopyScene())
        {
            return;
        }

        bool needBuy = false;
        int lastAttendCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        int lastBuyTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);

        int refreshTime = TimeCheckHelp.CheckRefreshTime(lastAttendCount / 100, ERefreshType.ERT_Daily);

        if (lastAttendCount / 100 != refreshTime)
        {
            needBuy = true;
        }
        else
        {
            if (lastBuyTimes / 100 != refreshTime)
            {
                if (m_Data.Rounds - lastAttendCount % 100 != 0)
                {
                    needBuy = true;
                }
                else
                {

                    UIManager.ShowUI(UIInfo.TipBuyCopySceneCount, (bool bSync, object[] vParams) =>
                    {
                        CEventManager.Instance.FireEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    });
                    return;
                }
            }
            else
            {
                if (m_Data.Rounds + lastBuyTimes % 100 - lastAttendCount % 100 != 0)
                {
                    needBuy = true;
                }
                else
                {
                    UIManager.ShowUI(UIInfo.TipBuyCopySceneCount, (bool bSync, object[] vParams) =>
                    {
                        CEventManager.Instance.FireEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    });
                    return;
                }
            }
        }

        // Every path reaching here has set needBuy. A player in a team is asked to confirm first,
        // and LeaveTeamAndGoCopyScene receives the copy scene id. The early return keeps the entry
        // panel open in that case.
        if (needBuy)
        {
            if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeam())
            {
                //离开队伍
                MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(24033), string.Empty, LeaveTeamAndGoCopyScene, null, m_CopySceneData.Id, null, NGUIText.Alignment.Center, -1, -1, null, null, null, null, null);
                return;
            }
            else
            {
                // A player not in a team sends a type 1 request for this copy scene directly, then
                // falls through to close the entry panel.
                CG_MopUpCopyScene_Ask proto = new CG_MopUpCopyScene_Ask();
                proto.Type = 1;
                proto.CopySceneId = m_CopySceneData.Id;
                NetworkSystem.Instance.SendMessage(proto);
            }
        }
        UIManager.CloseUI(UIInfo.CopyScenEnterUI, true);
    }

    /// <summary>
    /// Opens the buy-count dialog without checking the remaining count, passing this panel's copy
    /// scene data through the init event.
    /// </summary>
    public override void BuyAddCountBtnOnClick()
    {
        base.BuyAddCountBtnOnClick();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);

        UIManager.ShowUI(UIInfo.TipBuyCopySceneCount, (bool bSync, object[] vParams) =>
        {
            CEventManager.Instance.FireEvent<Tab_CopySceneLimit>(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
        });
    }
}
