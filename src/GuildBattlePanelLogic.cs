/*
 * Top-level guild battle panel that chooses between a ready view and a bracket view from
 * GuildBattleData.State. Awake attaches both child logics, registers for the battle-info reply
 * event and hides both views. It then either requests fresh data from the server or, when the
 * cached state still fits the current time, shows a view at once. The reply event calls Init,
 * which enables the matching child. The panel also handles the enter-scene button, checking
 * re-entry, eligibility and a one-hour guild membership rule before sending the enter request.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Shark;

/// <summary>
/// 宗门战部落争霸主面板控制脚本
/// </summary>
class GuildBattlePanelLogic : ComponentBase
{
    GuildBattleReadyPanelLogic ReadyLogic;
    GuildBattleBeginPanelLogic BeginLogic;

    GuildBattleData GuildBattleInfo
    {
        get { return GameManager.gameManager.GuildManager.GuildBattle; }
    }

    ServerConfig ServerCfg
    {
        get { return GameManager.gameManager.ServerCfg; }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Awake()
    {
        InitInspector();

        // The handler is registered before the request is sent, so the reply can trigger Init.
        OnEnable();

		// Both views start hidden, and Init later enables one of them.
		ClearPanel();

        if (NeenRequest())
        {
            CG_RequestGuildBattleInfo server = new CG_RequestGuildBattleInfo();
            NetworkSystem.Instance.SendMessage(server);
        }
        else
            Init();
    }

    /// <summary>
    /// 初始化控件
    /// </summary>
    void InitInspector()
    {
        AttributeList component = transform.GetComponent<AttributeList>();
        var goList = component.m_lstGameObj;
        var labelList = component.m_lstLabel;
        var spList = component.m_lstSprite;
        var texList = component.m_lstTexture;
        var btnList = component.m_lstUIButton;

        // CheckAndAddComp gives each child object its logic component: game object 0 is the ready
        // view and game object 1 is the bracket view.
        ReadyLogic = CheckAndAddComp<GuildBattleReadyPanelLogic>(goList[0]);
        BeginLogic = CheckAndAddComp<GuildBattleBeginPanelLogic>(goList[1]);

        btnList[1].onClick.Add(new EventDelegate(OnEnterSceneBtnClick));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_RetRequestGuildBattleInfo, Init);
    }

	public override void OnDisable()
	{
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RetRequestGuildBattleInfo, Init);
	}

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// 刷新
    /// </summary>
    void Init()
    {
        // Error, None and BeginNULL show the ready view. Every other state shows the bracket view.
        if (GuildBattleInfo.State == EGuildBattleState.GuildBattleError || 
            GuildBattleInfo.State == EGuildBattleState.GuildBattleNone ||
            GuildBattleInfo.State == EGuildBattleState.GuildBattleBeginNULL)
        {
            ReadyLogic.SetRootObjActive(true);
            ReadyLogic.OnEnable();
        }
        else
        {
            BeginLogic.SetRootObjActive(true);
            BeginLogic.OnEnable();
        }
    }

    /// <summary>
    /// 是否需要请求数据
    /// </summary>
    /// <returns></returns>
    bool NeenRequest()
    {
        // Returns false when the cached state still matches the current time window, so no request
        // is needed. An error state never triggers a request.
        if (GuildBattleInfo.State == EGuildBattleState.GuildBattleError)
            return false;

        var cdt = ServerTimeHelper.GetCurDateTime();
        int nDayOfWeek = cdt.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)cdt.DayOfWeek;

        // Packs day, hour and minute into one comparable number, the same form used by the
        // ServerConfig times. For example, Wednesday 19:30 gives 3*10000 + 19*100 + 30 = 31930.
        int nTime = nDayOfWeek * 10000 + cdt.Hour * 100 + cdt.Minute;

        // The bounds are exclusive, so a time exactly equal to either bound falls through and
        // triggers a request.
        if (GuildBattleInfo.State == EGuildBattleState.GuildBattleNone || GuildBattleInfo.State == EGuildBattleState.GuildBattleBeginNULL)
        {
            if (nTime > ServerCfg.GuildBattleNotBeginTime && nTime < ServerCfg.GuildBattleReadyTime)
                return false;
        }
        else if (GuildBattleInfo.State == EGuildBattleState.GuildBattleReady)
        {
            if (nTime > ServerCfg.GuildBattleReadyTime && nTime < ServerCfg.GuildBattleOneRoundTime)
                return false;
        }
        else if (GuildBattleInfo.State == EGuildBattleState.GuildBattleEnd)
        {
            if (nTime > ServerCfg.GuildBattleEndTwoRoundTime && nTime < ServerCfg.GuildBattleNotBeginTime)
                return false;
        }

        return true;
    }

    void ClearPanel()
    {
        ReadyLogic.SetRootObjActive(false);
        BeginLogic.SetRootObjActive(false);
    }

    /// <summary>
    /// 进入场景按钮
    /// </summary>
    public void OnEnterSceneBtnClick()
    {
        // A player already inside the battle gets tip 14208 instead of a new enter request.
        if (GuildBattleInfo.IsEnteredGuildBattle())
        {
            MessageTipManager.ShowTips(14208);
            return;
        }
        if (GuildBattleInfo.CanEnterGuildBattleScene(GameManager.gameManager.PlayerDataPool.GuildId) == false)
            return;

        GuildContainer GuildContainer = GameManager.gameManager.GuildManager.GuildContainerForMem;

        SMDGuildMember tempMember = null;
        // Without an entry for the main player in the member dictionary, the click does nothing.
        // JoinTime is in ticks and is converted to milliseconds before being subtracted from the
        // server time. 3600000 ms is one hour, so a shorter membership gets tip 14203.
        if (!GuildContainer.GuildMemberDict.TryGetValue(ObjManager.Instance.MainPlayer.GUID, out tempMember))
        {
            return;
        }
        //入帮时间不满1小时
        if (ServerTimeHelper.CurServerTime - (tempMember.JoinTime / TimeSpan.TicksPerMillisecond) < 3600000L)
            MessageTipManager.ShowTips(14203);
        else
        {
            // The enter request is sent only after every check above has passed.
            var server = new CG_RequestEnterGuildBattleScene();
            NetworkSystem.Instance.SendMessage(server);
        }
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void OnCloseBtnClick()
    {
    }
}
