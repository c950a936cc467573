/*
 * Runs the result screen shown when a dungeon or battle ends. Awake binds prefab objects by list
 * index, wraps most of them as CopyEndBasePanel components, hides every listed panel and registers
 * one handler per result event. Each handler reads a win or success flag from its message and
 * passes the matching panel to SetCurrentPanel. SetCurrentPanel hides the other listed panels, and
 * ShowPanel then sets backgrounds, effects and sounds before handing the message to the panel. The
 * chosen panel is kept as m_currentPanel, which the countdown timer and mask clicks forward to;
 * OnDisable undoes the registrations and removes the timer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using Shark;
using Games.GlobeDefine;
using Games.LogicObj;
using Games;

public class PveCopyEndUI : ComponentBase
{
    /// <summary>
    /// Looked up again on every access, so it always reflects the current main player when
    /// UpdateBestDamagePanelInfo compares GUIDs.
    /// </summary>
    private Obj_MainPlayer vMainPlayer { get { return ObjManager.Instance.MainPlayer; } }
    public GameObject m_mainPanel;
    public GameObject m_winBg;
    public GameObject m_loseBg;
    public GameObject m_BestDamegepanel;
    public GameObject m_AddFriendBtn;
    public PvPWinPanel m_pvpWinPanel;
    public GameObject m_BaseWinBg;
    public GameObject m_BaseLoseBg;
    public GameObject m_BaseMask;
    public GameObject m_WinMask;
    public GameObject m_LoseMask;
    public GameObject m_WinEffect;
    public GameObject m_LoseEffect;

    public GHFSZWinPanel m_ghfszWinPanel;
    public TowerNormalWinPanel m_towerNormalWinPanel;
    public ArtifactWinPanel m_artifactWinPanel;
    public ShangTelvarelWinPanel m_ShangTelvarelWinPanel;
    public XiLianFuBenWinPanel m_XiLianFuBenWinPanel;
    public MoNengFeiXuWinPanel m_MoNengFeiXuWinPanel;
    public HuanTianShenDianWinPanel m_HuanTianShenDianWinPanel;
    public TianDaoShengYuanWinPanel m_TianDaoShengYuanWinPanel;
    public ModuodoushouWinPanel m_ModuoWinPanel;
    public ModuodoushouLosePanel m_ModuoLosePanel;
    public JuLingWinPanel m_JuLingWinPanel;
    public BindMoneyCopySceneWin m_BindCsWindPanel;
    public BindMoneyCopySceneLose m_BindCsLosePanel;
    public JuHunWinPanel m_JuhunCSWinPanel;
    public JuHunLosePanel m_JuhunCSLosePanel;
    public CardCopySceneWinPanel m_CardCsWinPanel;
    public ChangeJobWinPanel m_ChangeJobWinPanel;
    public ExpCSEndPanel m_ExpCSEndPanel;

    public UILabel m_bottomTipsLabel;

    public UILabel m_RoleName;
    public UILabel m_Damage;
    public UISprite m_MenPai;
    #region 结算面板
    public TowerLosePanel m_towerLosePanel;
    public PvPLosePanel m_pvpLosePanel;
    public GHFSZLosePanel m_ghfszLosePanel;
    public ArtifactLosePanel m_artifactLosePanel;
    public ShangTelvarelLosePanel m_ShangTelvarelLosePanel;
    public XiLianFuBenLosePanel m_XiLianFuBenLosePanel;
    public TianDaoShengYuanLosePanel m_TianDaoShengYuanLosePanel;
    public MoNengFeiXuLosePanel m_MoNengFeiXuLosePanel;
    public HuanTianShenDianLosePanel m_HuanTianShenDianLosePanel;
    public CardCopySceneLosePanel m_CardCsLosePanel;
    public ChangeJobLosePanel m_ChangeJobLosePanel;

    public MarryFuBenWinPanel m_MarryFubenWinPanel;

    public LadderWinPanel m_LadderWinPanel;
    public LadderLosePanel m_LadderLosePanel;

    public LevelSealWinPanel m_SealWinPanel;
    QianFaMoKuWinPanel m_QianFaMoKuWinPanel;
    QianFaMoKuLosePanel m_QianFaMoKuLosePanel;
    public CoinSCWinPanel m_CoinSelectPanel;
    XiLianCSWinPanel m_XiLianWinPanel;
    CombatPetWinPanel m_CombatPetWinPanel;
    CombatPetLosePanel m_CombatPetLosePanel;
    ZhanJiaCSWinPanel m_ZhanJiaWinPanel;
    ZhanJiaCSLosePanel m_ZhanJiaLosePanel;
    XuLingXianZhenWinPanel m_XuLingWinPanel;
    public XingYuWinPanel m_XingYuWinPanel;
    #endregion

    /// <summary>
    /// Each of these three names is appended to the "WSUIeffect/" prefix in ShowPanel to form the
    /// effect path passed to EffectManager.
    /// </summary>
    string m_WinEffectName = "WS_ui_jiesuanshengli_01";
    string m_LoseEffectName = "WS_ui_jiesuanshibai_01";
    string m_PingJuEffectName = "WS_ui_jiesuanpingju_01";
    /// <summary>
    /// Seconds left on the return countdown; StartCountDown sets it and each UpdateTime call lowers
    /// it by one.
    /// </summary>
    private int m_counter = 0;
    /// <summary>
    /// A panel is hidden by HideAllPanel and by a panel switch in SetCurrentPanel only if Awake
    /// added it to this list.
    /// </summary>
    private List<CopyEndBasePanel> m_allPanels;
    /// <summary>
    /// Null until the first SetCurrentPanel call, so the countdown and mask handlers check for null
    /// before forwarding to it.
    /// </summary>
    private CopyEndBasePanel m_currentPanel;
    GameObject m_pingJuEffectRoot;
    GameObject m_basePingJuBg;
    GameObject m_canShowUIClickEffectMask;
    GameObject m_cantShowUIClickEffectMask;

    /// <summary>
    /// Used as the countdown length in seconds when the copy scene has no Tab_CopySceneLimit row,
    /// and as the divisor in GetMenPaiSpriteName.
    /// </summary>
    public const int COUNT_DOWN_TIME_DELAY = 10;

    /// <summary>
    /// Holds the best-damage ranking last received; OnClickAddFriendBtn reads its first entry.
    /// </summary>
    public List<SMDRankUnit> m_RankList = new List<SMDRankUnit>();
    public override void Awake()
    {
        // Must run before the panel list is built, because the list stores the fields that
        // SetAttributes fills; an unfilled field would be added as null, and HideAllPanel would
        // then throw when it reads that panel's gameObject.
        SetAttributes();
        UIManager.ClearAllCacheUI();
        UIManager.CloseAllTipUI();
        m_allPanels = new List<CopyEndBasePanel>();
        m_allPanels.Add(m_pvpWinPanel);
        m_allPanels.Add(m_ghfszWinPanel);
        m_allPanels.Add(m_towerNormalWinPanel);
        m_allPanels.Add(m_artifactWinPanel);
        m_allPanels.Add(m_ShangTelvarelWinPanel);
        m_allPanels.Add(m_CardCsWinPanel);
        m_allPanels.Add(m_MoNengFeiXuWinPanel);
        m_allPanels.Add(m_ModuoWinPanel);
        m_allPanels.Add(m_JuhunCSWinPanel);
        m_allPanels.Add(m_JuhunCSLosePanel);
        m_allPanels.Add(m_BindCsWindPanel);
        m_allPanels.Add(m_BindCsLosePanel);
        m_allPanels.Add(m_ModuoLosePanel);
        m_allPanels.Add(m_JuLingWinPanel);
        m_allPanels.Add(m_ChangeJobWinPanel);

        m_allPanels.Add(m_towerLosePanel);
        m_allPanels.Add(m_pvpLosePanel);
        m_allPanels.Add(m_ghfszLosePanel);
        m_allPanels.Add(m_artifactLosePanel);
        m_allPanels.Add(m_ShangTelvarelLosePanel);
        m_allPanels.Add(m_CardCsLosePanel);
        m_allPanels.Add(m_MoNengFeiXuLosePanel);
        m_allPanels.Add(m_ChangeJobLosePanel);
        m_allPanels.Add(m_XiLianFuBenLosePanel);

        m_allPanels.Add(m_LadderWinPanel);
        m_allPanels.Add(m_LadderLosePanel);

        m_allPanels.Add(m_SealWinPanel);
        m_allPanels.Add(m_QianFaMoKuLosePanel);
        m_allPanels.Add(m_QianFaMoKuWinPanel);

        m_allPanels.Add(m_TianDaoShengYuanWinPanel);
        m_allPanels.Add(m_TianDaoShengYuanLosePanel);

        m_allPanels.Add(m_MarryFubenWinPanel);

        m_allPanels.Add(m_CoinSelectPanel);

        m_allPanels.Add(m_XiLianWinPanel);

        m_allPanels.Add(m_CombatPetWinPanel);
        m_allPanels.Add(m_CombatPetLosePanel);

        m_allPanels.Add(m_ZhanJiaWinPanel);
        m_allPanels.Add(m_ZhanJiaLosePanel);

        m_allPanels.Add(m_XuLingWinPanel);

        m_allPanels.Add(m_XingYuWinPanel);
        // Each listed panel starts hidden and the base backgrounds and masks start visible; a
        // result handler later shows one panel and may hide the base layers again.
        HideAllPanel();
        SetBGAndMask(true);
        // Called here directly so the result handlers are registered, and the best-damage request
        // is fired, as part of setup.
        OnEnable();
    }
     
    /// <summary>
    /// Every reference comes from a fixed index in the prefab's attribute list, so the indices must
    /// match that list's order. Indices 50, 51 and 53 to 55 are masks, the add-friend button and
    /// the draw-result objects, not result panels.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList vAttrs = GetAttrList();
        m_mainPanel = vAttrs.m_lstGameObj[0];
        m_winBg = vAttrs.m_lstGameObj[1];
        m_loseBg = vAttrs.m_lstGameObj[2];
        m_BestDamegepanel = vAttrs.m_lstGameObj[3];
        m_AddFriendBtn = vAttrs.m_lstGameObj[4];

        m_pvpWinPanel = CheckAndAddComp<PvPWinPanel>(vAttrs.m_lstGameObj[5], true);
        m_BaseWinBg = vAttrs.m_lstGameObj[6];
        m_BaseLoseBg = vAttrs.m_lstGameObj[7];
        m_BaseMask = vAttrs.m_lstGameObj[8];
        m_WinMask = vAttrs.m_lstGameObj[9];
        m_LoseMask = vAttrs.m_lstGameObj[10];
        m_WinEffect = vAttrs.m_lstGameObj[11];
        m_LoseEffect = vAttrs.m_lstGameObj[12];
        m_ghfszWinPanel = CheckAndAddComp<GHFSZWinPanel>(vAttrs.m_lstGameObj[13]);
        m_towerNormalWinPanel = CheckAndAddComp<TowerNormalWinPanel>(vAttrs.m_lstGameObj[14]);
        m_artifactWinPanel = CheckAndAddComp<ArtifactWinPanel>(vAttrs.m_lstGameObj[15]);
        m_ShangTelvarelWinPanel = CheckAndAddComp<ShangTelvarelWinPanel>(vAttrs.m_lstGameObj[16]);
        m_XiLianFuBenWinPanel = CheckAndAddComp<XiLianFuBenWinPanel>(vAttrs.m_lstGameObj[17]);
        m_MoNengFeiXuWinPanel = CheckAndAddComp<MoNengFeiXuWinPanel>(vAttrs.m_lstGameObj[18]);
        m_HuanTianShenDianWinPanel = CheckAndAddComp<HuanTianShenDianWinPanel>(vAttrs.m_lstGameObj[19]);
        m_TianDaoShengYuanWinPanel = CheckAndAddComp<TianDaoShengYuanWinPanel>(vAttrs.m_lstGameObj[20]);
        m_ModuoWinPanel = CheckAndAddComp<ModuodoushouWinPanel>(vAttrs.m_lstGameObj[21]);
        m_ModuoLosePanel = CheckAndAddComp<ModuodoushouLosePanel>(vAttrs.m_lstGameObj[22]);
        m_JuLingWinPanel = CheckAndAddComp<JuLingWinPanel>(vAttrs.m_lstGameObj[23]);
        m_BindCsWindPanel = CheckAndAddComp<BindMoneyCopySceneWin>(vAttrs.m_lstGameObj[24]);
        m_BindCsLosePanel = CheckAndAddComp<BindMoneyCopySceneLose>(vAttrs.m_lstGameObj[25]);
        m_JuhunCSWinPanel = CheckAndAddComp<JuHunWinPanel>(vAttrs.m_lstGameObj[26]);
        // This index is out of sequence because it follows the attribute list's layout, not the
        // field order.
        m_JuhunCSLosePanel = CheckAndAddComp<JuHunLosePanel>(vAttrs.m_lstGameObj[52]);
        m_CardCsWinPanel = CheckAndAddComp<CardCopySceneWinPanel>(vAttrs.m_lstGameObj[27]);
        m_ChangeJobWinPanel = CheckAndAddComp<ChangeJobWinPanel>(vAttrs.m_lstGameObj[28]);
        m_ExpCSEndPanel = CheckAndAddComp<ExpCSEndPanel>(vAttrs.m_lstGameObj[29]);
        m_bottomTipsLabel = vAttrs.m_lstGameObj[30].GetComponent<UILabel>();
        m_RoleName = vAttrs.m_lstGameObj[31].GetComponent<UILabel>();
        m_Damage = vAttrs.m_lstGameObj[32].GetComponent<UILabel>();
        m_MenPai = vAttrs.m_lstGameObj[33].GetComponent<UISprite>();
        m_towerLosePanel = CheckAndAddComp<TowerLosePanel>(vAttrs.m_lstGameObj[34]);
        m_pvpLosePanel = CheckAndAddComp<PvPLosePanel>(vAttrs.m_lstGameObj[35]);
        m_ghfszLosePanel = CheckAndAddComp<GHFSZLosePanel>(vAttrs.m_lstGameObj[36]);
        m_artifactLosePanel = CheckAndAddComp<ArtifactLosePanel>(vAttrs.m_lstGameObj[37]);
        m_ShangTelvarelLosePanel = CheckAndAddComp<ShangTelvarelLosePanel>(vAttrs.m_lstGameObj[38]);
        m_XiLianFuBenLosePanel = CheckAndAddComp<XiLianFuBenLosePanel>(vAttrs.m_lstGameObj[39]);
        m_TianDaoShengYuanLosePanel = CheckAndAddComp<TianDaoShengYuanLosePanel>(vAttrs.m_lstGameObj[40]);
        m_MoNengFeiXuLosePanel = CheckAndAddComp<MoNengFeiXuLosePanel>(vAttrs.m_lstGameObj[41]);
        m_HuanTianShenDianLosePanel = CheckAndAddComp<HuanTianShenDianLosePanel>(vAttrs.m_lstGameObj[42]);
        m_CardCsLosePanel = CheckAndAddComp<CardCopySceneLosePanel>(vAttrs.m_lstGameObj[43]);
        m_ChangeJobLosePanel = CheckAndAddComp<ChangeJobLosePanel>(vAttrs.m_lstGameObj[44]);

        m_LadderWinPanel = CheckAndAddComp<LadderWinPanel>(vAttrs.m_lstGameObj[45]);
        m_LadderLosePanel = CheckAndAddComp<LadderLosePanel>(vAttrs.m_lstGameObj[46]);

        m_SealWinPanel = CheckAndAddComp<LevelSealWinPanel>(vAttrs.m_lstGameObj[47]);
        m_QianFaMoKuWinPanel = CheckAndAddComp<QianFaMoKuWinPanel>(vAttrs.m_lstGameObj[48]);
        m_QianFaMoKuLosePanel = CheckAndAddComp<QianFaMoKuLosePanel>(vAttrs.m_lstGameObj[49]);
        // This mask's button click goes to MaskOnClck, and SetUIClickEffectCantShowMask and
        // SetUIClickEffectCanShowMask switch its collider off and on.
        m_canShowUIClickEffectMask = vAttrs.m_lstGameObj[50];
        m_pingJuEffectRoot = vAttrs.m_lstGameObj[53];
        m_basePingJuBg = vAttrs.m_lstGameObj[54];
        m_cantShowUIClickEffectMask = vAttrs.m_lstGameObj[55];

        m_MarryFubenWinPanel = CheckAndAddComp<MarryFuBenWinPanel>(vAttrs.m_lstGameObj[56]);
        m_CoinSelectPanel = CheckAndAddComp<CoinSCWinPanel>(vAttrs.m_lstGameObj[57]);
        m_XiLianWinPanel = CheckAndAddComp<XiLianCSWinPanel>(vAttrs.m_lstGameObj[58]);

        m_CombatPetWinPanel = CheckAndAddComp<CombatPetWinPanel>(vAttrs.m_lstGameObj[59]);
        m_CombatPetLosePanel = CheckAndAddComp<CombatPetLosePanel>(vAttrs.m_lstGameObj[60]);

        m_ZhanJiaWinPanel = CheckAndAddComp<ZhanJiaCSWinPanel>(vAttrs.m_lstGameObj[61]);
        m_ZhanJiaLosePanel = CheckAndAddComp<ZhanJiaCSLosePanel>(vAttrs.m_lstGameObj[62]);

        m_XuLingWinPanel = CheckAndAddComp<XuLingXianZhenWinPanel>(vAttrs.m_lstGameObj[63]);

        m_XingYuWinPanel = CheckAndAddComp<XingYuWinPanel>(vAttrs.m_lstGameObj[64]);
        // The second mask starts hidden; nothing else in this class activates it.
        m_cantShowUIClickEffectMask.SetActive(false);
        m_canShowUIClickEffectMask.GetComponent<UIButton>().onClick.Add(new EventDelegate(MaskOnClck));
        // Index 51 is bound only as a button that calls OnClickAddFriendBtn; the add-friend object
        // that gets hidden is the separate reference at index 4.
        vAttrs.m_lstGameObj[51].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickAddFriendBtn));
    }
    /// <summary>
    /// Closes any tip windows opened from this screen so they do not outlive it.
    /// </summary>
    public override void OnDestroy()
    {
        UIManager.CloseAllTipUI();
    }

    /// <summary>
    /// Besides the listed panels, the bottom tip label is hidden; SetBottomTips turns it back on.
    /// </summary>
    void HideAllPanel()
    {
        m_bottomTipsLabel.gameObject.SetActive(false);
        for (int i = 0; i < m_allPanels.Count; i++)
        {
            m_allPanels[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles the base win, lose and draw backgrounds together with the win and lose masks; only
    /// Awake (true) and the PvP handler (false) call it.
    /// </summary>
    void SetBGAndMask(bool bOpen)
    {
        m_BaseWinBg.SetActive(bOpen);
        m_BaseLoseBg.SetActive(bOpen);
        m_basePingJuBg.SetActive(bOpen);
        m_WinMask.SetActive(bOpen);
        m_LoseMask.SetActive(bOpen);
    }

    /// <summary>
    /// Turning the collider off stops the mask from receiving clicks, so MaskOnClck no longer
    /// reaches the current panel.
    /// </summary>
    public void SetUIClickEffectCantShowMask()
    {
        m_canShowUIClickEffectMask.GetComponent<BoxCollider>().enabled = false;
    }

    public void SetUIClickEffectCanShowMask()
    {
        m_canShowUIClickEffectMask.GetComponent<BoxCollider>().enabled = true;
    }

    void DelayShow()
    {
        m_mainPanel.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Showing the panel that is already current just re-runs ShowPanel with the new message. On a
    /// switch, every listed panel except the new one is deactivated before the new
    /// one becomes current.
    /// </summary>
    void SetCurrentPanel(CopyEndBasePanel currPanel, object vObjMsg)
    {
        // Reference comparison; on the first call m_currentPanel is null, so a non-null panel
        // always takes the switching branch.
        if (m_currentPanel == currPanel)
        {
            ShowPanel(m_currentPanel,vObjMsg);
        }
        else
        {
            // A null panel would pass this test for every entry, hiding them all, and ShowPanel
            // then does nothing for it.
            for (int i = 0; i < m_allPanels.Count; i++)
            {
                if (m_allPanels[i] != currPanel)
                {
                    m_allPanels[i].gameObject.SetActive(false);
                }
            }
            m_currentPanel = currPanel;
            ShowPanel(m_currentPanel, vObjMsg);
        }
    }

    /// <summary>
    /// Chooses the lose or win background by whether the panel appears in a fixed set of lose
    /// panels, plays the matching effect and sound, then activates and initialises the panel. A
    /// null panel leaves everything unchanged.
    /// </summary>
    void ShowPanel(CopyEndBasePanel panel,object vObjMsg)
    {
        if (panel != null)
        {
            //界面动效处理
            m_loseBg.SetActive(panel == m_pvpLosePanel || panel == m_towerLosePanel || panel == m_ghfszLosePanel || panel == m_artifactLosePanel 
                                || panel == m_ShangTelvarelLosePanel || panel == m_MoNengFeiXuLosePanel || panel == m_ChangeJobLosePanel|| panel == m_XiLianFuBenLosePanel
                                || panel == m_ModuoLosePanel || panel == m_CardCsLosePanel || panel == m_LadderLosePanel || panel == m_TianDaoShengYuanLosePanel
                                || panel == m_HuanTianShenDianLosePanel || panel == m_BindCsLosePanel || panel == m_QianFaMoKuLosePanel
                                || panel == m_JuhunCSLosePanel || panel == m_CombatPetLosePanel || panel == m_ZhanJiaLosePanel);
            // The win background is always the inverse of the lose background, so exactly one of
            // them is active after this line.
            m_winBg.SetActive(!m_loseBg.activeSelf);
            // The tower panels hide their base background here, after SetBGAndMask(true) in Awake
            // had shown it.
            if (panel == m_towerNormalWinPanel)
            {
                m_BaseWinBg.SetActive(false);
            }
            if (panel == m_towerLosePanel)
            {
                m_BaseLoseBg.SetActive(false);
            }
            //窗口底部特效
            if (m_loseBg.activeSelf)
            {
                // Every lose panel plays this sound, including the PvP lose panel, which gets no
                // bottom effect.
                GameManager.gameManager.SoundManager.PlaySoundEffect(23002);
                if (panel != m_pvpLosePanel)
                {
                    // The cast depends on the ladder lose panel being reached only through
                    // ShowLadderEnd, which passes a GC_CopySceneEnd; a CopySceneParam of 0 takes
                    // the draw-effect branch instead of the defeat one.
                    if (panel == m_LadderLosePanel && (vObjMsg as GC_CopySceneEnd).CopySceneParam == 0)
                    {
                        //平局特效
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + m_PingJuEffectName, m_pingJuEffectRoot, 0, "pingJuBG");
                    }
                    else
                    {
                        //失败特效
                        m_basePingJuBg.SetActive(false);
                        // The draw background is hidden only on this defeat path; in the draw
                        // branch it stays as SetBGAndMask left it.
                        EffectManager.Instance.CreateEffect("WSUIeffect/" + m_LoseEffectName, m_LoseEffect, 0, "loseBG");
                    }
                }
            }
            else
            {
                // The PvP win panel skips the bottom win effect but still plays the win sound
                // below.
                if (panel != m_pvpWinPanel)
                {
                    //胜利特效
                    EffectManager.Instance.CreateEffect("WSUIeffect/" + m_WinEffectName, m_WinEffect, 0, "winBG");
                }
                //胜利音效
                GameManager.gameManager.SoundManager.PlaySoundEffect(22029);
                //结算界面打点 此处只玩家通关诡塔第一层时打点
                if (GameManager.gameManager.RunningScene == 52)
                {
                    // The SDK event is sent only when the running scene is 52 and mission data
                    // entry 51 holds 101, and only on the win path.
                    if(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)51) == 101)
                    {
                        // Event fields are added to the JSON object from ChanConnector and then
                        // sent through SdkEvent.Dot.
                        JsonData cjson = ChanConnector.GetJsonData();
                        cjson["event_type"] = "EventActivityComplete";
                        cjson["ActivityName"] = "Tower01";       //活动名称 
                        cjson["ActivityID"] = "3";       //活动id
                        cjson["ActivityClass"] = "Tower";
                        SdkEvent.Dot(cjson);
                    }
                }
            }
            // The root object is activated before ProcessInit and Init, and Init receives this
            // component along with the original message.
            panel.SetRootObjActive(true);
            panel.ProcessInit(null);
            panel.Init(this, vObjMsg);
        }
    }

    /// <summary>
    /// Only the PvP result hides the base backgrounds and masks first; every other handler shows
    /// its panel on top of them.
    /// </summary>
    void UpdatePvPPanel(GC_PvpBattleResult vMsg)
    {
        SetBGAndMask(false);
         
        if (vMsg.Win) 
        {
            SetCurrentPanel(m_pvpWinPanel,vMsg);
        }
        else
        {
            SetCurrentPanel(m_pvpLosePanel, vMsg);
        }
        
    }

    /// <summary>
    /// Starts a timer that calls UpdateTime and sets the countdown from the current copy scene's
    /// table row. Example: WaitEndTime 15000 ms gives 15 s, and a CopySceneType of 1 subtracts 9,
    /// leaving 6.
    /// </summary>
    public void StartCountDown()
    {

        Tab_CopySceneLimit vTable = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
        // The timer id is kept so OnDisable can remove the timer; each StartCountDown call
        // overwrites it with the new timer's id.
        nTimeId = CreateAndAddTimer(0, 1, -1, false, UpdateTime, null);
        int vTime = 0;
        if (vTable != null)
        {
            // WaitEndTime is in milliseconds; integer division drops any remainder, so 15900
            // becomes 15.
            vTime = vTable.WaitEndTime / 1000;
            // Only the first matching branch applies: the type 1 check comes before the id checks.
            // A row in the id range 1600 to 1610 that also has type 8 loses 8 seconds through the
            // type 8 branch, not the tower branch.
            if (vTable.CopySceneType == 1)  //装备本
            {
                vTime -= 9;

            }
            else if (vTable.Id == 55 || vTable.Id == 56)  //灵力副本55 奇遇副本56
            {
                vTime -= 4;
            }
            else if (vTable.CopySceneType == 8) //冰结封印
            {
                vTime -= 8;
            }
            else if(vTable.Id >= 1501 && vTable.Id <= 1599) //门派副本
            {
                vTime -= 6;
            }
            else if (vTable.Id >= 1600 && vTable.Id <= 1610) //通天塔
            {
                vTime -= 8;
            }
        }
        else vTime = COUNT_DOWN_TIME_DELAY;
        
        // The panel's return button shows the starting value right away, before the first timer
        // tick.
        m_counter = vTime;
        UpdateCountDownTxt(m_counter);
    }

    void UpdateCountDownTxt(int counter)
    {
        if (m_currentPanel != null) m_currentPanel.UpdateReturnBtnCountDownTxt(counter);
    }

    /// <summary>
    /// The end action fires only when the counter lands exactly on zero. A start value of 0 or less
    /// moves further below zero on each tick, so CountDownEnd is never called, and ticks after zero
    /// keep pushing negative values to the label.
    /// </summary>
    void UpdateTime(object obj)
    {
        m_counter--;
        UpdateCountDownTxt(m_counter);
        if (m_counter == 0)
        {
            if (m_currentPanel != null)
            {
                m_currentPanel.CountDownEnd();
            }
        }
    }

    public void ClosePanel()
    {
        // The close mode depends on the running scene's class: any nonzero Type passes true as the
        // third CloseUI argument and Type 0 passes false. With no Tab_SceneClass row for the
        // scene, the UI stays open.
        Tab_SceneClass vSceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (vSceneClass != null)
        {
            if (vSceneClass.Type != 0)
            {
                UIManager.CloseUI(UIInfo.PveCopyEndUI, false, true);
            }
            else
            {
                UIManager.CloseUI(UIInfo.PveCopyEndUI, false, false);
            }
        }
        
    }

    /// <summary>
    /// Always closes with the third argument false, whatever the scene class.
    /// </summary>
    public void ClosePanelByLose()
    {
        UIManager.CloseUI(UIInfo.PveCopyEndUI, false, false);
    }
    
    /// <summary>
    /// A failed seal run has no lose panel here, so the screen keeps whatever it showed before.
    /// </summary>
    void UpdateSealPanel(GC_CopySceneEnd vMsg)
    {
        if (vMsg.IsSuccess == true)
        {
            SetCurrentPanel(m_SealWinPanel, vMsg);
        }
    }

    void UpdateTowerPanel(GC_CopySceneEnd vMsg)
    {
        // The mask's click collider is disabled before the tower panel is shown, for both the win
        // and the lose result.
        SetUIClickEffectCantShowMask();
        if (vMsg.IsSuccess == true)
        {
            SetCurrentPanel(m_towerNormalWinPanel, vMsg);
            // The tower success flag is set only on a win; a loss leaves the flag unchanged.
            GameManager.gameManager.PlayerDataPool.IsTowerSuccess = true;
        }
        else
        {
            SetCurrentPanel(m_towerLosePanel, vMsg);
            // A loss also fires an event with true for the skill-root button state.
            CEventManager.Instance.FireEvent(EEventType.Event_SetSkillRootOtherBtnState,true);
        }
    }

    public void UpDateQianFaMoKuPanel(GC_BossGongChengEnd vMsg)
    {
        // The result depends only on the timeout flag: any end that did not time out shows the win
        // panel.
        if (vMsg.IsTimeOut == false)
        {
            SetCurrentPanel(m_QianFaMoKuWinPanel, vMsg);
        }
        else
        {
            SetCurrentPanel(m_QianFaMoKuLosePanel, vMsg);
        }
    }
    public void UpdateShangTelvarelPanel(GC_CopySceneEnd vMsg)
    {
        if (vMsg.IsSuccess == true)
        {
            SetCurrentPanel(m_ShangTelvarelWinPanel, vMsg);
        }
        else
        {
            SetCurrentPanel(m_ShangTelvarelLosePanel, vMsg);
        }
       
    }

    public void UpdateCardPanel(GC_CopySceneEnd vMsg)
    {
        if (vMsg.IsSuccess == true)
        {
            SetCurrentPanel(m_CardCsWinPanel, vMsg);
        }
        else
        {
            SetCurrentPanel(m_CardCsLosePanel, vMsg);
        }
    }

    public void UpdateModuoPanel(GC_CopySceneEnd vMsg)
    {
        if (vMsg.IsSuccess == true)
        {
            SetCurrentPanel(m_ModuoWinPanel, vMsg);
        }
        else
        {
            SetCurrentPanel(m_ModuoLosePanel, vMsg);
        }
    }

    /// <summary>
    /// The success flag is not read, so this event always shows the win panel.
    /// </summary>
    public void UpdateJuLingPanel(GC_CopySceneEnd vMsg)
    {
        SetCurrentPanel(m_JuLingWinPanel, vMsg);
    }

    public void UpdateJuHunCSPanel(GC_CopySceneEnd vMsg)
    {
        if (vMsg.IsSuccess == true)
        {
            SetCurrentPanel(m_JuhunCSWinPanel, vMsg);
        }
        else
        {
            SetCurrentPanel(m_JuhunCSLosePanel, vMsg);
        }
    }

    public void UpdateBindCSPanel(GC_CopySceneEnd vMsg)
    {
        if (vMsg.IsSuccess == true)
        {
            SetCurrentPanel(m_BindCsWindPanel, vMsg);
        }
        else
        {
            SetCurrentPanel(m_BindCsLosePanel, vMsg);
        }
    }

    public void UpdateGuildDefenceBattleEndUI(GC_GuildDefenceBattleEnd vMsg)
    {
        // Only a point value of exactly zero counts as a loss; any other value, including a
        // negative one, shows the win panel.
        if (vMsg.Point == 0)
        {
            SetCurrentPanel(m_ghfszLosePanel, vMsg);
        }
        else
        {
            SetCurrentPanel(m_ghfszWinPanel, vMsg);
        }
    }

    public void UpdateArtifactCopySceneEndUI(GC_ArtifactCopySceneEnd vMsg)
    {
        // A message whose Win field was never set counts as a loss even if Win reads true.
        if (vMsg.WinSpecified == true && vMsg.Win == true)
        {
            SetCurrentPanel(m_artifactWinPanel, vMsg);
        }
        else
        {
            SetCurrentPanel(m_artifactLosePanel, vMsg);
        }
    }

    public void UpdateTianDaoShengYuanEndUI(GC_TianDaoShengYuanEnd vMsg)
    {
        if (vMsg.IsWin == true)
        {
            SetCurrentPanel(m_TianDaoShengYuanWinPanel, vMsg);
        }
        else
        {
            SetCurrentPanel(m_TianDaoShengYuanLosePanel, vMsg);
        }
    }

    public void UpdateHuanTianShenDianEndUI(GC_HuanTianShenDianEnd vMsg)
    {
        if (vMsg.IsWin == true)
        {
            SetCurrentPanel(m_HuanTianShenDianWinPanel, vMsg);
        }
        else
        {
            SetCurrentPanel(m_HuanTianShenDianLosePanel, vMsg);
        }
    }

    public void UpdateXiLianFuBenEndUI(GC_XiLianFuBenEnd vMsg)
    {
        if (vMsg.IsWin == true)
        {
            SetCurrentPanel(m_XiLianFuBenWinPanel, vMsg);
        }
        else
        {
            SetCurrentPanel(m_XiLianFuBenLosePanel, vMsg);
        }
    }

    public void UpdateMoNengFeiXuEndUI(GC_MoNengFeiXuEnd vMsg)
    {
        if (vMsg.IsSuccess == true)
        {
            SetCurrentPanel(m_MoNengFeiXuWinPanel, vMsg);
        }
        else
        {
            SetCurrentPanel(m_MoNengFeiXuLosePanel, vMsg);
        }
    }

    public void UpdateChangeJobEndUI(GC_ChangeJobCopyEnd vMsg)
    {
        if (vMsg.IsSuccess == true)
        {
            SetCurrentPanel(m_ChangeJobWinPanel, vMsg);
        }
        else
        {
            SetCurrentPanel(m_ChangeJobLosePanel, vMsg);
        }
    }

    public void ShowLadderEnd(GC_CopySceneEnd vMsg)
    {
        if (vMsg.IsSuccess == true)
        {
            SetCurrentPanel(m_LadderWinPanel, vMsg);
        }
        else
        {
            SetCurrentPanel(m_LadderLosePanel, vMsg);
        }
    }

    /// <summary>
    /// This panel was never added to the panel list, so a later switch to another panel does not
    /// hide it.
    /// </summary>
    public void UpdateExpCSEndUI(GC_ExpCSUI vMsg)
    {
        SetCurrentPanel(m_ExpCSEndPanel, vMsg);
    }
    
    public void UpdateMarryFubenUI(GC_CopySceneEnd vMsg)
    {
        SetCurrentPanel(m_MarryFubenWinPanel, vMsg);
    }

    public void UpdateCoinSceneSelect(GC_CopySceneEnd vMsg)
    {
        if (vMsg.IsSuccess == true)
        {
            SetCurrentPanel(m_CoinSelectPanel, vMsg);
        }
        else
        {
            // A failed gold run reuses the card dungeon's lose panel.
            SetCurrentPanel(m_CardCsLosePanel, vMsg);
        }
    }

    public void UpdateXiLianWinPanel(GC_CopySceneEnd vMsg)
    {
        if (vMsg.IsSuccess == true)
        {
            SetCurrentPanel(m_XiLianWinPanel, vMsg);
        }
        else
        {
            // This failure also reuses the card dungeon's lose panel.
            SetCurrentPanel(m_CardCsLosePanel, vMsg);
        }
    }
    public void UpdateCombatPetEndPanel(GC_CopySceneEnd vMsg)
    {
        if (vMsg.IsSuccess == true)
        {
            SetCurrentPanel(m_CombatPetWinPanel, vMsg);
        }
        else
        {
            SetCurrentPanel(m_CombatPetLosePanel, vMsg);
        }
    }
    public void UpdateShenWangZhanJiaEndPanel(GC_CopySceneEnd vMsg)
    {

    }

    /// <summary>
    /// Only a success shows a panel; a failure leaves the screen unchanged.
    /// </summary>
    public void UpdateXuLingXianZhenEndUI(GC_CopySceneEnd vMsg)
    {
        if (vMsg.IsSuccess == true)
        {
            SetCurrentPanel(m_XuLingWinPanel, vMsg);
        }
    }

    /// <summary>
    /// As with the seal and XuLing handlers, a failure here shows nothing.
    /// </summary>
    public void UpdateXingYuEndUI(GC_CopySceneEnd vMsg)
    {
        if(vMsg.IsSuccess == true)
        {
            SetCurrentPanel(m_XingYuWinPanel, vMsg);
        }
    }

    /// <summary>
    /// Forwards the full-screen mask click to the active panel; before any panel is chosen the
    /// click is ignored.
    /// </summary>
    public void MaskOnClck()
    {
        if (m_currentPanel != null)
        {
            m_currentPanel.MaskOnClck();
        }
    }

    /// <summary>
    /// Shows the label if it is hidden and replaces its text. With bIsSuccess true, each call moves
    /// the label a further 30 units down, so two calls leave it 60 units below its start.
    /// </summary>
    public void SetBottomTips(string sTips,bool bIsSuccess=true)
    {

        if (!m_bottomTipsLabel.gameObject.activeSelf)
        {
            m_bottomTipsLabel.gameObject.SetActive(true);
        }
        m_bottomTipsLabel.text = sTips;
        if(bIsSuccess)
            m_bottomTipsLabel.transform.localPosition -= new Vector3(0, 30, 0);
    }

    /// <summary>
    /// Only the first ranking entry is displayed. An empty list stores the reference and changes
    /// nothing on screen, and each field is written only when its Specified flag is set.
    /// </summary>
    void UpdateBestDamagePanelInfo(List<SMDRankUnit> rankList)
    {
        m_RankList = rankList;
        if (m_RankList.Count > 0)
        {
            m_BestDamegepanel.SetActive(true);
            if (rankList[0].StrParam1Specified)
            {
                UIManager.SetLabel(m_RoleName,rankList[0].StrParam1);
            }
            if (rankList[0].IntParam1Specified)
            {
                UIManager.SetLabel(m_Damage,Utils.GetHpString(rankList[0].LongParam1));
            }
            if (rankList[0].IntParam2Specified)
            {
                // The sprite name comes from GetMenPaiSpriteName applied to IntParam2.
                UIManager.SetSprite(m_MenPai, GetMenPaiSpriteName(rankList[0].IntParam2));
            }
            // The add-friend button is hidden when the top entry is the main player or is already
            // a friend; otherwise it keeps its prefab state.
            if (rankList[0].Guid == vMainPlayer.GUID || GameManager.gameManager.FriendManager.IsFriend(rankList[0].Guid))
            {
                m_AddFriendBtn.SetActive(false);
            }
        }   
    }

    /// <summary>
    /// Acts on the first entry of the last received ranking; an existing friend gets tip 1667117,
    /// and anyone else is sent a friend request and added to the recent list.
    /// </summary>
    public void OnClickAddFriendBtn()
    {
        if (GameManager.gameManager.FriendManager.IsFriend(m_RankList[0].Guid))
        {
            MessageTipManager.ShowTips(1667117);
        }
        else
        {
            GameManager.gameManager.FriendManager.AddFriend(m_RankList[0].Guid);
            GameManager.gameManager.FriendManager.AddRecent(m_RankList[0].Guid, false);
        }
    }

    private string GetMenPaiSpriteName(int nMenPai)
    {
        // Integer division by 10 drops the last digit, so 23 gives "Roleicon_02_2" and 7 gives
        // "Roleicon_00_2".
        return "Roleicon_0" + nMenPai / COUNT_DOWN_TIME_DELAY + "_2";
    }

    /// <summary>
    /// Stays -1 until StartCountDown creates the timer.
    /// </summary>
    int nTimeId = -1;
    public override void OnEnable()	
    {
        UIManager.CloseAllTipUI();
        // Each registration here has a matching UnRegisterEvent in OnDisable with the same event
        // type, payload type and handler.
        CEventManager.Instance.RegisterEvent<GC_PvpBattleResult>(EEventType.Event_UpdatePvpCopyEndPanel, UpdatePvPPanel);

        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateTowerCopyEndPanel, UpdateTowerPanel);
        CEventManager.Instance.RegisterEvent<GC_GuildDefenceBattleEnd>(EEventType.Event_UpdateGuildDefenceBattleEndUI, UpdateGuildDefenceBattleEndUI);
        CEventManager.Instance.RegisterEvent<GC_ArtifactCopySceneEnd>(EEventType.Event_ShowArtifactUI, UpdateArtifactCopySceneEndUI);
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateShangTelvarelEndPanel, UpdateShangTelvarelPanel);
        CEventManager.Instance.RegisterEvent<GC_MoNengFeiXuEnd>(EEventType.Event_ShowMoNengFeiXuUI, UpdateMoNengFeiXuEndUI);
        CEventManager.Instance.RegisterEvent<GC_ChangeJobCopyEnd>(EEventType.Event_ChangeJobCopyEndUI, UpdateChangeJobEndUI);
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateCardEndPanel, UpdateCardPanel);
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateModuoEndPanel, UpdateModuoPanel);
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateJuHunCSPanel, UpdateJuHunCSPanel);
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateBindCSPanel, UpdateBindCSPanel);
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateJuLingEndPanel, UpdateJuLingPanel);
        CEventManager.Instance.RegisterEvent<GC_XiLianFuBenEnd>(EEventType.Event_ShowXiLianFuBenUI, UpdateXiLianFuBenEndUI);
        CEventManager.Instance.RegisterEvent<GC_ExpCSUI>(EEventType.Event_ExpCSEndUI, UpdateExpCSEndUI);
        CEventManager.Instance.RegisterEvent<List<SMDRankUnit>>(EEventType.Event_UpdateBestDamagePanel, UpdateBestDamagePanelInfo);
        CEventManager.Instance.RegisterEvent<GC_HuanTianShenDianEnd>(EEventType.Event_ShowHuanTianShenDian, UpdateHuanTianShenDianEndUI);
        CEventManager.Instance.RegisterEvent<GC_TianDaoShengYuanEnd>(EEventType.Event_ShowTianDaoShengYuan, UpdateTianDaoShengYuanEndUI);
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_ShowLadderEndUI, ShowLadderEnd);
        // The best-damage request is fired after the Event_UpdateBestDamagePanel handler is
        // registered, so a reply on that event can already reach UpdateBestDamagePanelInfo.
        CEventManager.Instance.FireEvent(EEventType.Event_ShowBestDamagePanel);
       
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateSealCopyEndPanel, UpdateSealPanel);
        CEventManager.Instance.RegisterEvent<GC_BossGongChengEnd>(EEventType.Event_UpdateQianFaEndPanel, UpDateQianFaMoKuPanel);

        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateMarryFubenEndPanel, UpdateMarryFubenUI);

        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateGoldEndPanel, UpdateCoinSceneSelect);

        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateXiLianEndPanel, UpdateXiLianWinPanel);

        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateCombatPetEndPanel, UpdateCombatPetEndPanel);

        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateZhanJiaCSEndPanel, UpdateShenWangZhanJiaEndPanel);
        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_XuLingXianZhenEndPanel, UpdateXuLingXianZhenEndUI);

        CEventManager.Instance.RegisterEvent<GC_CopySceneEnd>(EEventType.Event_XingYuCopySceneEndPanel, UpdateXingYuEndUI);
    }

    public override void OnDisable()
    {

        // Every handler registered in OnEnable is removed here, so a result event raised after
        // this screen is disabled no longer reaches its panels.
        CEventManager.Instance.UnRegisterEvent<GC_PvpBattleResult>(EEventType.Event_UpdatePvpCopyEndPanel, UpdatePvPPanel);

        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateModuoEndPanel, UpdateModuoPanel);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateTowerCopyEndPanel, UpdateTowerPanel);
        CEventManager.Instance.UnRegisterEvent<GC_GuildDefenceBattleEnd>(EEventType.Event_UpdateGuildDefenceBattleEndUI, UpdateGuildDefenceBattleEndUI);
        CEventManager.Instance.UnRegisterEvent<GC_ArtifactCopySceneEnd>(EEventType.Event_ShowArtifactUI, UpdateArtifactCopySceneEndUI);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateShangTelvarelEndPanel, UpdateShangTelvarelPanel);
        CEventManager.Instance.UnRegisterEvent<GC_MoNengFeiXuEnd>(EEventType.Event_ShowMoNengFeiXuUI, UpdateMoNengFeiXuEndUI);
        CEventManager.Instance.UnRegisterEvent<GC_ChangeJobCopyEnd>(EEventType.Event_ChangeJobCopyEndUI, UpdateChangeJobEndUI);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateCardEndPanel, UpdateCardPanel);
        CEventManager.Instance.UnRegisterEvent<GC_XiLianFuBenEnd>(EEventType.Event_ShowXiLianFuBenUI, UpdateXiLianFuBenEndUI);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateJuHunCSPanel, UpdateJuHunCSPanel);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateJuLingEndPanel, UpdateJuLingPanel);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateBindCSPanel, UpdateBindCSPanel);
        CEventManager.Instance.UnRegisterEvent<GC_ExpCSUI>(EEventType.Event_ExpCSEndUI, UpdateExpCSEndUI);
        CEventManager.Instance.UnRegisterEvent<List<SMDRankUnit>>(EEventType.Event_UpdateBestDamagePanel, UpdateBestDamagePanelInfo);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_ShowLadderEndUI, ShowLadderEnd);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateSealCopyEndPanel, UpdateSealPanel);
        CEventManager.Instance.UnRegisterEvent<GC_BossGongChengEnd>(EEventType.Event_UpdateQianFaEndPanel, UpDateQianFaMoKuPanel);
        CEventManager.Instance.UnRegisterEvent<GC_TianDaoShengYuanEnd>(EEventType.Event_ShowTianDaoShengYuan, UpdateTianDaoShengYuanEndUI);
        CEventManager.Instance.UnRegisterEvent<GC_HuanTianShenDianEnd>(EEventType.Event_ShowHuanTianShenDian, UpdateHuanTianShenDianEndUI);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateMarryFubenEndPanel, UpdateMarryFubenUI);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateGoldEndPanel, UpdateCoinSceneSelect);
        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateXiLianEndPanel, UpdateXiLianWinPanel);

        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateCombatPetEndPanel, UpdateCombatPetEndPanel);

        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_UpdateZhanJiaCSEndPanel, UpdateShenWangZhanJiaEndPanel);

        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_XuLingXianZhenEndPanel, UpdateXuLingXianZhenEndUI);

        CEventManager.Instance.UnRegisterEvent<GC_CopySceneEnd>(EEventType.Event_XingYuCopySceneEndPanel, UpdateXingYuEndUI);

        // Removes the countdown timer so UpdateTime no longer runs after the screen is disabled.
        CheckAndRemoveTimer(nTimeId);
    }
}
