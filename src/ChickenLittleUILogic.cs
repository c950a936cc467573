/*
 * Runs the activity's main panel. Awake binds widgets by list index, registers the two red-point
 * refresh events, fills the join count, level requirement, open hours and description from static
 * tables, and asks the server to open the activity UI. The daily-mission and gift-history tabs
 * close each other before showing. The PVP button checks location and level before sending a
 * cross-server match request. OnDestroy unregisters the events and fires a global red-point check.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using Shark;
using Games.LogicObj;

public class ChickenLittleUILogic : ComponentBase
{
    private UILabel m_joinCount;
    private UILabel m_levelLimit;
    private UILabel m_openTime;
    private UILabel m_activityDesc;
    private UnityEngine.GameObject m_dailyMissionRedPoint;
    private UnityEngine.GameObject m_mysteriousGiftRedPoint;
    /// <summary>
    /// Game objects 0 and 1 are the two red points. Labels 0 to 3 are join count, level limit, open
    /// time and description. Buttons 0 to 4 are the three tabs, PVP and close, in that order.
    /// </summary>
    private void GetAttr()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> listGO = attrList.m_lstGameObj;

        m_dailyMissionRedPoint = listGO[0];
        m_mysteriousGiftRedPoint = listGO[1];

        List<UILabel> listLabel = attrList.m_lstLabel;
        m_joinCount = listLabel[0];
        m_levelLimit = listLabel[1];
        m_openTime = listLabel[2];
        m_activityDesc = listLabel[3];

        List<UIButton> listUIButton = attrList.m_lstUIButton;
        listUIButton[0].onClick.Add(new EventDelegate(this.OnDailyMissionTabClick));
        listUIButton[1].onClick.Add(new EventDelegate(this.OnMysteriousGiftTabClick));
        listUIButton[2].onClick.Add(new EventDelegate(this.OnHowToPlayTabClcik));
        listUIButton[3].onClick.Add(new EventDelegate(this.OnPvpBtnClick));
        listUIButton[4].onClick.Add(new EventDelegate(this.OnClickCloseBtn));
    }

    /// <summary>
    /// Registration comes before InitPanel, which refreshes both red points once; later changes
    /// arrive through the registered events.
    /// </summary>
    public override void Awake()
    {
        this.GetAttr();
        this.HandlerOnEnable();
        this.InitPanel();

        CG_OpenChickenLittleUI msg = new CG_OpenChickenLittleUI();
        NetworkSystem.Instance.SendMessage(msg);
    }

    private void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshChickenLittleDailyMissionRedPoint, this.RefreshDailyMissionRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshChickenLittleMysteriousGiftRedPoint, this.RefreshMysteriousGiftRedPoint);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshChickenLittleDailyMissionRedPoint, this.RefreshDailyMissionRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshChickenLittleMysteriousGiftRedPoint, this.RefreshMysteriousGiftRedPoint);

        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
    }

    /// <summary>
    /// Without the Type_New row in Tab_ActivityChickenBase, the labels keep their prefab text and
    /// only the red points are refreshed.
    /// </summary>
    private void InitPanel()
    {
        Tab_ActivityChickenBase chickenData = DataInstance<Tab_ActivityChickenBase>.Instance.GetDataById((int)ChickenLittleType.Type_New);
        if (chickenData != null)
        {
            Tab_CopySceneLimit copySceneLimitData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById((int)ENumSceneCopyId.ChickenLittle);
            // The modulo binds before the subtraction, so only the last decimal digit of the
            // mission counter counts as used. JoinCount 3 with a counter of 21 gives 3 - 1 = 2,
            // shown as "2/3". A result of 0 or less takes the second color tag.
            int nSurplusCount = chickenData.JoinCount - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)copySceneLimitData.MDId) % 10;
            StringBuilder stringBuilder = MyStrBuilder.Get();
            if (nSurplusCount > 0)
            {
                stringBuilder.Append("[34BA45]");
            }
            else
            {
                stringBuilder.Append("[F93F4C]");
            }
            stringBuilder.Append(nSurplusCount);
            stringBuilder.Append("/");
            stringBuilder.Append(chickenData.JoinCount);
            string surplusCountText = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);
            this.m_joinCount.text = surplusCountText;

            Tab_FunctionBase functionDataPvp = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)EFunctionId.ChijiPVP);
            if (functionDataPvp != null)
            {
                stringBuilder = MyStrBuilder.Get();
                stringBuilder.Append("[34BA45]");
                stringBuilder.Append(StrDictionary.GetClientDictionaryString(1672035, functionDataPvp.UnlockParam));
                string levelLimitText = stringBuilder.ToString();
                MyStrBuilder.Recycle(stringBuilder);
                this.m_levelLimit.text = levelLimitText;
            }

            stringBuilder = MyStrBuilder.Get();
            // OpenTime and EndTime hold hour*100 + minute: 905 gives hour 9 and minute "05", and
            // 2130 gives hour 21 and minute "30". Only the minutes are zero-padded here; the hours
            // go to dictionary string 152000 as plain integers.
            if (chickenData.OpenTime % 100 < 10)
            {
                stringBuilder.Append("0");
            }
            stringBuilder.Append(chickenData.OpenTime % 100);
            string openMin = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);

            stringBuilder = MyStrBuilder.Get();
            if (chickenData.EndTime % 100 < 10)
            {
                stringBuilder.Append("0");
            }
            stringBuilder.Append(chickenData.EndTime % 100);
            string endMin = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);

            this.m_openTime.text = StrDictionary.GetClientDictionaryString(152000, chickenData.OpenTime / 100, openMin, chickenData.EndTime / 100, endMin);
            this.m_activityDesc.text = StrDictionary.GetClientDictionaryString(chickenData.ActivityDesc);
        }

        this.RefreshDailyMissionRedPoint();
        this.RefreshMysteriousGiftRedPoint();
    }

    /// <summary>
    /// The daily mission and gift history pages exclude each other: opening one closes the other,
    /// and a page already shown is not opened twice.
    /// </summary>
    private void OnDailyMissionTabClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        ///< close history page logic page
        if (UIManager.GetUIByUIInfo(EUIPrefabPath.FL2_MysteriousGiftHistoryRecordTips))
        {
            UIManager.CloseUI(EUIPrefabPath.FL2_MysteriousGiftHistoryRecordTips);
        }

        if (!UIManager.GetUIByUIInfo(EUIPrefabPath.YQS_UI_ChiJiSun_DailyMission))
        {
            UIManager.ShowUI(EUIPrefabPath.YQS_UI_ChiJiSun_DailyMission, null);
        }
    }

    private void OnMysteriousGiftTabClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        ///< close daily mission logic page.
        if (UIManager.GetUIByUIInfo(EUIPrefabPath.YQS_UI_ChiJiSun_DailyMission))
        {
            UIManager.CloseUI(EUIPrefabPath.YQS_UI_ChiJiSun_DailyMission);
        }

        if (!UIManager.GetUIByUIInfo(EUIPrefabPath.FL2_MysteriousGiftHistoryRecordTips))
        {
            UIManager.ShowUI(EUIPrefabPath.FL2_MysteriousGiftHistoryRecordTips, null);
        }
    }

    private void OnHowToPlayTabClcik()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        if (!UIManager.GetUIByUIInfo(EUIPrefabPath.GameHelp))
        {
            UIManager.ShowUI(EUIPrefabPath.GameHelp, null);
        }
    }

    /// <summary>
    /// The sound plays even when the request is refused. Inside another world nothing else happens,
    /// and below the ChijiPVP unlock level tip 1135 is shown. If the function row is missing, the
    /// level check is skipped and the match request is still sent.
    /// </summary>
    private void OnPvpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        if (Utils.IsInOtherWorld())
        {
            return;
        }

        Tab_FunctionBase functionDataPvp = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)EFunctionId.ChijiPVP);
        if(functionDataPvp != null)
        {
            if(GameManager.gameManager.PlayerDataPool.AttrData.Level < functionDataPvp.UnlockParam)
            {
                MessageTipManager.ShowTips(1135);
                return;
            }
        }

        CG_RequestKuaFuActivityMach request = new CG_RequestKuaFuActivityMach();
        request.KuaFuActivityId = (int)KuaFuActivityId.Chiji;
        NetworkSystem.Instance.SendMessage(request);
    }

    private void OnClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1.0f);

        UIManager.CloseUI(EUIPrefabPath.YQS_UI_ChiJiSun, true);
    }

    /// <summary>
    /// Both refresh methods only mirror the manager's current check into the red point; they run
    /// once from InitPanel and again on each matching event.
    /// </summary>
    private void RefreshDailyMissionRedPoint()
    {
        this.m_dailyMissionRedPoint.SetActive(GameManager.gameManager.UpAndRedPointManager.CheckChickenLittleDailyMissionRedPoint());
    }

    private void RefreshMysteriousGiftRedPoint()
    {
        this.m_mysteriousGiftRedPoint.SetActive(GameManager.gameManager.UpAndRedPointManager.CheckChickenLittleMysteriousGiftRedPoint());
    }
}
