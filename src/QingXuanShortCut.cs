/*
 * Drives a two-tab shortcut panel for a camp activity and reads every figure from the shared
 * CSQingXuanData in the player data pool. Awake wires the prefab references and buttons, runs the
 * enable logic and creates an update timer. OnEnable opens the first tab and registers three event
 * handlers, which OnDisable removes; OnDestroy also calls OnDisable. One tab shows collection
 * counts and go-to or submit buttons chosen by SubmitType. The other tab shows boss health, both
 * camps' damage bars and the remaining small bosses. Button clicks pick a table row by camp and
 * pass it to GoToTargetPos, which starts automatic pathing.
 */
using UnityEngine;
using Games.GlobeDefine;
using UnityEngine.UI;
using Shark;
using System;


public class QingXuanShortCut : ComponentBase
{
    private GameObject m_ZhenYingPanel;
    private GameObject m_HuiMiePanel;
    private GameObject m_HuiMieActiveRoot;
    private GameObject m_HuiMieDeActiveRoot;

    private GameObject m_ZhenYingBtn2;
    private GameObject m_HuiMieBtn2;

    private GameObject m_Root2;
    private GameObject m_Root2Time;
    private GameObject m_HuimieActiveRoot;
    private GameObject m_HuimieDeActiveRoot;

    private GameObject m_DropIcon1;
    private GameObject m_DropIcon2;

    private UILabel m_CaiJiCount1;
    private UILabel m_CaiJiCount2;
    private UILabel m_BigBossBloodValue;
    private UILabel m_XianBloodValue;
    private UILabel m_LingBloodValue;
    private UILabel m_SmallBossCount;
    private UILabel m_SelfCampCount;
    private UILabel m_BossName;
    private UIProgressBar m_BloodProgressBar;
    private UIProgressBar m_RedProgressBar;
    private UIProgressBar m_BlueProgressBar;
    private UISprite m_ItemIcon2;
    private UISprite m_BossHeadIcon;

    private UIButton m_GotoNormalBtn;
    private UIButton m_GotoHighBtn;
    private UIButton m_SubmitNormalBtn;
    private UIButton m_SubmitHighBtn;

    /// <summary>
    /// Looked up through the global pool on every access, so each refresh reads whatever object the
    /// pool holds at that moment.
    /// </summary>
    private CSQingXuanData CSQingXuanData{ get { return GameManager.gameManager.PlayerDataPool.CSQingXuanData; } }

    public override void Awake()
    {
        SetAttributes();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void SetAttributes()
    {
        // These indexes must match the order in which the prefab's attribute list was filled. A
        // missing entry throws an out-of-range error here.
        AttributeList list = GetAttrList();

        m_ZhenYingPanel = list.m_lstGameObj[0];
        m_HuiMiePanel = list.m_lstGameObj[1];

        m_ZhenYingBtn2 = list.m_lstGameObj[2];
        m_HuiMieBtn2 = list.m_lstGameObj[3];

        m_Root2 = list.m_lstGameObj[4];
        m_Root2Time = list.m_lstGameObj[5];
        m_BloodProgressBar = list.m_lstGameObj[6].GetComponent<UIProgressBar>();
        m_HuimieActiveRoot = list.m_lstGameObj[7];
        m_HuimieDeActiveRoot = list.m_lstGameObj[8];
        m_RedProgressBar = list.m_lstGameObj[9].GetComponent<UIProgressBar>();
        m_BlueProgressBar = list.m_lstGameObj[10].GetComponent<UIProgressBar>();
        m_DropIcon1 = list.m_lstGameObj[11];
        m_DropIcon2 = list.m_lstGameObj[12];

        m_CaiJiCount1 = list.m_lstLabel[0];
        m_CaiJiCount2 = list.m_lstLabel[1];
        m_BigBossBloodValue = list.m_lstLabel[2];
        m_XianBloodValue = list.m_lstLabel[3];
        m_LingBloodValue = list.m_lstLabel[4];
        m_SmallBossCount = list.m_lstLabel[5];
        m_SelfCampCount = list.m_lstLabel[6];
        m_BossName = list.m_lstLabel[7];

        m_ItemIcon2 = list.m_lstSprite[0];
        m_BossHeadIcon = list.m_lstSprite[1];

        // The first two buttons switch tabs. Both submit buttons share one handler because
        // SubmitBtnClick picks its target from the camp, not from the button that was pressed.
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(ZhenYingBntClick));
        list.m_lstUIButton[1].onClick.Add(new EventDelegate(HuiMieBntClick));

        m_GotoNormalBtn = list.m_lstUIButton[2];
        m_GotoNormalBtn.onClick.Add(new EventDelegate(GotoNormalBtnClick));

        m_GotoHighBtn = list.m_lstUIButton[3];
        m_GotoHighBtn.onClick.Add(new EventDelegate(GotoHighBtnClick));

        m_SubmitNormalBtn = list.m_lstUIButton[4];
        m_SubmitNormalBtn.onClick.Add(new EventDelegate(SubmitBtnClick));

        m_SubmitHighBtn = list.m_lstUIButton[5];
        m_SubmitHighBtn.onClick.Add(new EventDelegate(SubmitBtnClick));

        // The boss name and head icon come from a chain of lookups: the NPC row, then its DataID
        // in the base attribute table, then that row's CharModelID for the head sprite.
        var npcData = DataInstance<Tab_CSQXuanSNpc>.Instance.GetDataById(526000);
        UIManager.SetLabel(m_BossName, npcData.Name);
        var baseAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(npcData.DataID);
        var charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(baseAttr.CharModelID);
        UIManager.SetSprite(m_BossHeadIcon, charModel.HeadPic);
    }

    public override void OnEnable()
    {
        // Each enable resets the view to the first tab and re-checks the time root and the camp
        // icon, so the panel never reopens on the boss tab.
        ZhenYingBntClick();
        UpdateRoot2Time();
        SetItemIcon2();

        // Each registration here is paired with a removal in OnDisable, so any new event needs
        // both sides.
        CEventManager.Instance.RegisterEvent(EEventType.Event_QXuanUpdateZhenYingPanel, UpdateZhenYingPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_QXuanUpdateBossInfoPanel, UpdateBossPanel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetQXGoToBossBtnActive, SetHuiMiePanelActive);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_QXuanUpdateZhenYingPanel, UpdateZhenYingPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_QXuanUpdateBossInfoPanel, UpdateBossPanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetQXGoToBossBtnActive, SetHuiMiePanelActive);
    }

    public void ShowHuiMiePanel()
    {
        // Switches tabs only while the object is active. While it is inactive the call does
        // nothing, and the next OnEnable opens the first tab anyway.
        if(gameObject.activeSelf)
            HuiMieBntClick();
    }

    /// <summary>
    /// The two roots exclude each other: after any call exactly one of them is visible.
    /// </summary>
    private void SetHuiMiePanelActive(bool active)
    {
        m_HuimieActiveRoot.SetActive(active);
        m_HuimieDeActiveRoot.SetActive(!active);
    }

    public override void Update()
    {
        if(gameObject.activeSelf)
            UpdateRoot2Time();
    }

    public void UpdateRoot2Time()
    {
        DateTime dt = ServerTimeHelper.GetCurDateTime();
        // Root2 shows during the server-time window 12:00 to 12:29 (hour 12 and minute below 30),
        // or at any time once SubmitType is 2. For example, 12:45 with SubmitType 1 shows the time
        // root instead.
        if ((dt.Hour >= 12 && dt.Minute < 30 && dt.Hour < 13) || this.CSQingXuanData.SubmitType == 2)
        {
            // Each SetActive is guarded by a state check, so repeated calls from Update change
            // nothing when the state already matches.
            if (!m_Root2.activeSelf)
                m_Root2.SetActive(true);

            if(m_Root2Time.activeSelf)
                m_Root2Time.SetActive(false);
        }
        else 
        {
            if(m_Root2.activeSelf)
                m_Root2.SetActive(false);

            if (!m_Root2Time.activeSelf)
                m_Root2Time.SetActive(true);
        }
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    ///  更新ZhenYingPanel
    /// </summary>
    private void UpdateZhenYingPanel()
    {
        // Refreshes both count labels and then the button set. All three read the current
        // CSQingXuanData, so their order doesn't matter.
        SetCaiJiCount1();
        SetCaiJiCount2();
        SetBtnState();
    }

    private void ZhenYingBntClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        m_ZhenYingPanel.SetActive(true);
        m_HuiMiePanel.SetActive(false);

        m_ZhenYingBtn2.SetActive(false);
        m_HuiMieBtn2.SetActive(true);

        UpdateZhenYingPanel();
    }

    private void HuiMieBntClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        m_ZhenYingPanel.SetActive(false);
        m_HuiMiePanel.SetActive(true);

        m_ZhenYingBtn2.SetActive(true);
        m_HuiMieBtn2.SetActive(false);
        SetHuiMiePanelActive(this.CSQingXuanData.Bossing);
        UpdateBossPanel();
    }

    /// <summary>
    ///  设置Item2图标
    /// </summary>
    private void SetItemIcon2()
    {
        // Camps 1 and 2 each get their own icon; any other camp leaves the sprite as it was.
        switch (this.CSQingXuanData.BattleCamp)
        {
            case 1:
                UIManager.SetSprite(m_ItemIcon2, "collect_icon1");
                break;
            case 2:
                UIManager.SetSprite(m_ItemIcon2, "collect_icon2");
                break;
        }
    }

    /// <summary>
    ///  设置我们的按钮状态
    /// </summary>
    private void SetBtnState()
    {
        // SubmitType decides which go-to buttons become submit buttons. 0 shows both go-to
        // buttons, 1 swaps the normal go-to for the normal submit, and 2 swaps the high go-to for
        // the high submit. Other values leave the buttons as they were.
        switch (this.CSQingXuanData.SubmitType)
        {
            case 0:
                m_GotoNormalBtn.gameObject.SetActive(true);
                m_GotoHighBtn.gameObject.SetActive(true);
                m_SubmitNormalBtn.gameObject.SetActive(false);
                m_SubmitHighBtn.gameObject.SetActive(false);
                break;
            case 1:
                m_GotoNormalBtn.gameObject.SetActive(false);
                m_GotoHighBtn.gameObject.SetActive(true);
                m_SubmitNormalBtn.gameObject.SetActive(true);
                m_SubmitHighBtn.gameObject.SetActive(false);
                break;
            case 2:
                m_GotoNormalBtn.gameObject.SetActive(true);
                m_GotoHighBtn.gameObject.SetActive(false);
                m_SubmitNormalBtn.gameObject.SetActive(false);
                m_SubmitHighBtn.gameObject.SetActive(true);
                break;
        }
    }

    #region 按钮事件

    private void GotoNormalBtnClick()
    {
        // A count exactly equal to the cap blocks the trip and shows a tip instead. Otherwise the
        // target row is chosen by camp.
        if (this.CSQingXuanData.CollectNum == this.CSQingXuanData.MaxNumColllect)
        {
            MessageTipManager.ShowTips(1170053);
            return;
        }

        Tab_CSQXuanSNpc csqXuanNpc = null;
        switch (this.CSQingXuanData.BattleCamp)
        {
            case 1:
                csqXuanNpc = DataInstance<Tab_CSQXuanSNpc>.Instance.GetDataById(9001);
                break;
            case 2:
                csqXuanNpc = DataInstance<Tab_CSQXuanSNpc>.Instance.GetDataById(9002);
                break;
        }

        GoToTargetPos(csqXuanNpc);
    }

    private void GotoHighBtnClick()
    {
        if (this.CSQingXuanData.SeniorCollectNum == this.CSQingXuanData.MaxNumSeniorCollect)
        {
            MessageTipManager.ShowTips(1170053);
            return;
        }

        Tab_CSQXuanSNpc csqXuanNpc = null;
        switch (this.CSQingXuanData.BattleCamp)
        {
            case 1:
                csqXuanNpc = DataInstance<Tab_CSQXuanSNpc>.Instance.GetDataById(9003);
                break;
            case 2:
                csqXuanNpc = DataInstance<Tab_CSQXuanSNpc>.Instance.GetDataById(9004);
                break;
        }

        GoToTargetPos(csqXuanNpc);
    }

    private void SubmitBtnClick()
    {
        Tab_CSQXuanSNpc csqXuanNpc = null;
        switch (this.CSQingXuanData.BattleCamp)
        {
            case 1:
                csqXuanNpc = DataInstance<Tab_CSQXuanSNpc>.Instance.GetDataById(526002);
                break;
            case 2:
                csqXuanNpc = DataInstance<Tab_CSQXuanSNpc>.Instance.GetDataById(526003);
                break;
        }

        GoToTargetPos(csqXuanNpc, true);
    }

    #endregion

    /// <summary>
    /// Any running auto-search is cleared first so the new path replaces it. For submit trips the
    /// NPC is looked up again from the camp, and its id is passed to BuildPath so that OnSelectNPC
    /// receives it as its first parameter.
    /// </summary>
    private void GoToTargetPos(Tab_CSQXuanSNpc csqXuanSNpc, bool isSubmit = false)
    {
        if (GameManager.gameManager.AutoSearch.IsAutoSearching)
        {
            GameManager.gameManager.AutoSearch.ClearData();
        }

        if (isSubmit)
        {
            int npcId = -1;
            int battleCamp = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BattleCamp;
            switch (battleCamp)
            {
                case 1:
                    npcId = 526002;
                    break;
                case 2:
                    npcId = 526003;
                    break;
            }
            // Camps other than 1 and 2 leave npcId at -1, and no path is built.
            if (npcId == -1)
                return;

            Tab_CSQXuanSNpc submitNpc = DataInstance<Tab_CSQXuanSNpc>.Instance.GetDataById(npcId);
            if (submitNpc != null)
            {
                AutoSearchPoint destPointSubmit = new AutoSearchPoint(submitNpc.SceneID, submitNpc.PosX, submitNpc.PosZ);
                destPointSubmit.ChangeSenceType = 2;
                GameManager.gameManager.AutoSearch.BuildPath(destPointSubmit, true, false, 2f, OnSelectNPC, npcId);
            }
        }
        else
        {
            // Non-submit trips always target scene 1650 at the row's X and Z, with a callback that
            // does nothing.
            AutoSearchPoint destPoint = new AutoSearchPoint(1650, csqXuanSNpc.PosX, csqXuanSNpc.PosZ);
            GameManager.gameManager.AutoSearch.BuildPath(destPoint, true, true, 1.5f, AutoPathCallBack);
        }
    }

    void OnSelectNPC(object[] vParams)
    {
        // Expects the NPC id as its first parameter, as passed by the submit branch above. The
        // character is selected only if it is found in the scene.
        int roleBaseId = (int)vParams[0];
        Games.LogicObj.Obj_Character objChar = Singleton<ObjManager>.Instance.FindObjCharacterInSceneByRoleBaseId(roleBaseId, true);
        if (objChar != null)
        {
            Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(objChar, true);
        }
    }

    private void AutoPathCallBack(params object[] param)
    {
    }

    /// <summary>
    ///  设置采集棒棒糖数量
    /// </summary>
    private void SetCaiJiCount1()
    {
        var sb = MyStrBuilder.Get();
        // The label reads like "3/5", prefixed with one color tag when the count equals the cap
        // and another otherwise, for example "[34BA45]5/5" when full.
        sb.Append(this.CSQingXuanData.CollectNum == this.CSQingXuanData.MaxNumColllect?"[34BA45]" : "[FBFFFF]");
        sb.Append(this.CSQingXuanData.CollectNum);
        sb.Append("/");
        sb.Append(this.CSQingXuanData.MaxNumColllect);
        var style = sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(m_CaiJiCount1, style);
    }

    /// <summary>
    ///  设置采集棒棒糖数量
    /// </summary>
    private void SetCaiJiCount2()
    {
        // Same format as SetCaiJiCount1, using the senior count and its cap.
        var sb = MyStrBuilder.Get();
        sb.Append(this.CSQingXuanData.SeniorCollectNum == this.CSQingXuanData.MaxNumSeniorCollect ? "[34BA45]" : "[FBFFFF]");
        sb.Append(this.CSQingXuanData.SeniorCollectNum);
        sb.Append("/");
        sb.Append(this.CSQingXuanData.MaxNumSeniorCollect);
        var style = sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(m_CaiJiCount2, style);
    }

    /// <summary>
    ///  更新混沌界面
    /// </summary>
    private void UpdateBossPanel()
    {
        //大Boss血量
        UIManager.SetLabel(m_BigBossBloodValue, StrDictionary.GetClientDictionaryString(1170085, (this.CSQingXuanData.BossCurHp / (float)this.CSQingXuanData.BossMaxHp * 100).ToString("N2")));
        // Health is current over max as a float. For example, 4500 of 10000 sets the bar to 0.45,
        // and the label above shows the percentage formatted N2 as "45.00".
        m_BloodProgressBar.Set(this.CSQingXuanData.BossCurHp / (float)this.CSQingXuanData.BossMaxHp, true);
        //双方伤害
        if (this.CSQingXuanData.RedDamage > 0)
        {
            // Damage is divided by 100,000 and then by 1,000, that is by 10^8, and shown with
            // three decimals: 250,000,000 shows as "2.500". Zero damage leaves the label as it
            // was.
            string redDamage = StrDictionary.GetClientDictionaryString(2003284, (this.CSQingXuanData.RedDamage / 100000.0f / 1000f).ToString("N3"));
            UIManager.SetLabel(m_XianBloodValue, redDamage);
        }
        if (this.CSQingXuanData.BlueDamage > 0)
        {
            string blueDamage = StrDictionary.GetClientDictionaryString(2003284, (this.CSQingXuanData.BlueDamage / 100000.0f / 1000f).ToString("N3"));
            UIManager.SetLabel(m_LingBloodValue, blueDamage);
        }
        // Both bars share one scale taken from the larger damage. For example, red 95,000,000 and
        // blue 40,000,000 give a scale of 1,000,000,000 and bars of 0.095 and 0.04.
        var maxDamage = GetDamageProgressMaxValue(this.CSQingXuanData.RedDamage >= this.CSQingXuanData.BlueDamage ? this.CSQingXuanData.RedDamage : this.CSQingXuanData.BlueDamage);
        m_RedProgressBar.Set((float)GetDamageProgressValue(this.CSQingXuanData.RedDamage, maxDamage), true);
        m_BlueProgressBar.Set((float)GetDamageProgressValue(this.CSQingXuanData.BlueDamage, maxDamage), true);
        // The drop icon follows whichever camp has strictly more damage, provided it is above
        // zero. On a tie both icons keep their previous state.
        if (this.CSQingXuanData.RedDamage > this.CSQingXuanData.BlueDamage && this.CSQingXuanData.RedDamage > 0)
        {
            m_DropIcon1.SetActive(true);
            m_DropIcon2.SetActive(false);
        }
        else if (this.CSQingXuanData.BlueDamage > this.CSQingXuanData.RedDamage && this.CSQingXuanData.BlueDamage > 0)
        {
            m_DropIcon1.SetActive(false);
            m_DropIcon2.SetActive(true);
        }

        string color = "";
        // Remaining small bosses are the max count minus both camps' kills. Zero picks one color
        // prefix and any other value picks the other.
        if (this.CSQingXuanData.NormalBossMaxCount - this.CSQingXuanData.RedKillNormalBossCount - this.CSQingXuanData.BuleKillNormalBossCount == 0)
        {
            color = "[F93F4C]";
        }
        else 
        {
            color = "[34BA45]";
        }
        //小boss剩余数量
        UIManager.SetLabel(m_SmallBossCount, color + (this.CSQingXuanData.NormalBossMaxCount - this.CSQingXuanData.RedKillNormalBossCount - this.CSQingXuanData.BuleKillNormalBossCount));
        // The own-camp figure is that camp's kill count times two, so 3 kills shows 6. Other camps
        // leave the label unchanged.
        switch (this.CSQingXuanData.BattleCamp)
        {
            case 1:
                UIManager.SetLabel(m_SelfCampCount, StrDictionary.GetClientDictionaryString(1170085, this.CSQingXuanData.RedKillNormalBossCount * 2));
                break;
            case 2:
                UIManager.SetLabel(m_SelfCampCount, StrDictionary.GetClientDictionaryString(1170085, this.CSQingXuanData.BuleKillNormalBossCount * 2));
                break;
        }
    }

    /// <summary>
    /// Starting at 100,000,000, the scale grows tenfold while the damage reaches 90% of it, so the
    /// leading bar stays below 0.9. For example, 85,000,000 keeps 100,000,000, while 95,000,000
    /// moves to 1,000,000,000. The loop runs at most 20 steps.
    /// </summary>
    private long GetDamageProgressMaxValue(long damage)
    {
        long initMax = 100000000;
        for (int i = 0; i < 20; i++)
        {
            if (damage >= initMax * 0.9f)
                initMax *= 10;
            else
                return initMax;
        }
        return 0;
    }

    private double GetDamageProgressValue(long damage, long max)
    {
        // A plain ratio in double; the caller casts it to float for the progress bar.
        return damage / (double)max;
    }
}
