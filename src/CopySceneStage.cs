/*
 * Picks which single copy-scene stage panel to show for the player's current copy scene and scene.
 * Awake binds a panel component to each entry of the attribute list's object list and then calls
 * OnEnable. OnEnable subscribes to two events and refreshes once. UpdateCopySceneStage closes
 * every panel through CloseAllPanel and then walks an ordered chain of checks against the copy
 * scene id, the scene class id and the copy scene limit table. It activates the first panel that
 * matches. SetJuHunPanel is a second event path that forces one panel open.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Shark;

/// <summary>
/// Holds one cached panel component per stage kind, all assigned in Awake and all needed before
/// OnEnable runs, since each refresh touches every field.
/// </summary>
public class CopySceneStage : ComponentBase
{
    /// <summary>
    /// 金币副本界面
    /// </summary>
    private MoneyCopySceneStageUILogic MoneyCopyScenePanel;
    /// <summary>
    /// 经验副本
    /// </summary>
    private ExpCopySceneStageUILogic ExpCopyScenePanel;
    /// <summary>
    /// 竞技场副本
    /// </summary>
    private BrawlCopySceneStageUILogic BrawlCopyScenePanel;
    /// <summary>
    /// 神器副本
    /// </summary>
    private ArtifactCopySceneStateUILogic ArtifactCopyScenePanel;
    /// <summary>
    /// 命运副本
    /// </summary>
    private DestinytCopySceneStateUILogic DestinytCopyScenePanel;
    /// <summary>
    /// 魔能废墟
    /// </summary>
    private MoNengFeixuStageUILogic MoNengFeiXuPanel;
    /// <summary>
    /// 吸灵副本
    /// </summary>
    private XiLianFuBenStageUILogic XiLianFuBenPanel;
    /// <summary>
    /// 公会防守战
    /// </summary>
    private GuildDefenceBattleLogic GuildDefenePanel;
    /// <summary>
    /// 公会战通告
    /// </summary>
    private GuildBattlePointUILogic GuildBattlePanel;
    /// <summary>
    /// 试练之塔
    /// </summary>
    private TowerStagePanel TowerStagePanel;
    /// <summary>
    /// 噬魂之祸鬼
    /// </summary>
    private JuHunSceneStageLogic JuHunStagePanel;
    /// <summary>
    /// 幻天神殿
    /// </summary>
    private HuanTianShenDianUILogic HuanTianShenDianPanel;
    /// <summary>
    /// 封系之印
    /// </summary>
    private SealCopySceneStageUILogic SealCopyScenePanel;
    /// <summary>
    /// 神王游乐场
    /// </summary>
    private ShenWangYouLeChangStagePanel ShenWangYouLeChangPanel;
    /// <summary>
    /// 副本通关奖励
    /// </summary>
    private CopySceneBossAwardDropPanel m_CopySceneBossAwardDropPanel;
    /// <summary>
    /// 公会精炼
    /// </summary>
    private GuildRefineForceStageUILogic GuildRefineForcePanel;

    /// <summary>
    /// 结婚副本
    /// </summary>
    private MarryCopySceneStageUILogic MarryCopyScenePanel;
    /// <summary>
    /// 铜币副本
    /// </summary>
    private CoinCopySceneStageUILogic CoinScenePanel;
    /// <summary>
    /// 吸灵赤炎副本
    /// </summary>
    private XiLianSCStageUILogic XiLianSCPanel;
    /// <summary>
    /// 战魂副本
    /// </summary>
    private CombatPetStageLogic CombatPatStagePanel;
    /// <summary>
    /// 异兽封印副本
    /// </summary>
    private LevelSealCopySceneStageUILogic LevelSealCopySceneStageUILogic;
    /// <summary>
    /// 噬魂深渊
    /// </summary>
    private XuLingXianZhenStageUILogic XuLingXianZhenPanel;
    /// <summary>
    /// Binds each panel to a fixed slot of the attribute list. Slots 0 to 21 must hold the matching
    /// objects in this order, or a panel logic is attached to the wrong object. OnEnable is called
    /// last because its refresh closes every panel and needs all the fields set.
    /// </summary>
    public override void Awake()
    {
        AttributeList alist = GetAttrList();
        List<GameObject> objList = alist.m_lstGameObj;
        MoneyCopyScenePanel = CheckAndAddComp<MoneyCopySceneStageUILogic>(objList[0]);
        // Artifact and Destiny are the two panels bound with the extra false argument. They are
        // also the two that CloseAllPanel closes only when active and the two that receive
        // ProcessInit(null) when shown.
        ArtifactCopyScenePanel = CheckAndAddComp<ArtifactCopySceneStateUILogic>(objList[1],false);
        MoNengFeiXuPanel = CheckAndAddComp<MoNengFeixuStageUILogic>(objList[2]);
        HuanTianShenDianPanel = CheckAndAddComp<HuanTianShenDianUILogic>(objList[3]);
        GuildDefenePanel = CheckAndAddComp<GuildDefenceBattleLogic>(objList[4]);
        XiLianFuBenPanel = CheckAndAddComp<XiLianFuBenStageUILogic>(objList[5]);
        BrawlCopyScenePanel = CheckAndAddComp<BrawlCopySceneStageUILogic>(objList[6]);
        GuildBattlePanel = CheckAndAddComp<GuildBattlePointUILogic>(objList[7]);
        TowerStagePanel = CheckAndAddComp<TowerStagePanel>(objList[8]);
        JuHunStagePanel = CheckAndAddComp<JuHunSceneStageLogic>(objList[9]);
        SealCopyScenePanel = CheckAndAddComp<SealCopySceneStageUILogic>(objList[10]);
        ExpCopyScenePanel = CheckAndAddComp<ExpCopySceneStageUILogic>(objList[11]);
        ShenWangYouLeChangPanel = CheckAndAddComp<ShenWangYouLeChangStagePanel>(objList[12]);
        DestinytCopyScenePanel = CheckAndAddComp<DestinytCopySceneStateUILogic>(objList[13],false);
        m_CopySceneBossAwardDropPanel = CheckAndAddComp<CopySceneBossAwardDropPanel>(objList[14]);
        GuildRefineForcePanel = CheckAndAddComp<GuildRefineForceStageUILogic>(objList[15]);
        MarryCopyScenePanel = CheckAndAddComp<MarryCopySceneStageUILogic>(objList[16]);
        CoinScenePanel = CheckAndAddComp<CoinCopySceneStageUILogic>(objList[17]);
        XiLianSCPanel = CheckAndAddComp<XiLianSCStageUILogic>(objList[18]);
        CombatPatStagePanel = CheckAndAddComp<CombatPetStageLogic>(objList[19]);
        LevelSealCopySceneStageUILogic = CheckAndAddComp<LevelSealCopySceneStageUILogic>(objList[20]);
        XuLingXianZhenPanel = CheckAndAddComp<XuLingXianZhenStageUILogic>(objList[21]);
        // Registers the event handlers and runs the first refresh now that every panel field is
        // assigned.
        OnEnable();
    }
    /// <summary>
    /// Each Event_UpdateCopySceneStage re-runs the full selection. Event_SetJuhunPanel opens that
    /// panel regardless of the current ids.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCopySceneStage, UpdateCopySceneStage);

        CEventManager.Instance.RegisterEvent(EEventType.Event_SetJuhunPanel, SetJuHunPanel);
        UpdateCopySceneStage();
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCopySceneStage, UpdateCopySceneStage);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetJuhunPanel, SetJuHunPanel);
    }

    /// <summary>
    /// Routes through OnDisable so both handlers are unregistered when the component is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Chooses the panel by first match, so the order of the branches is the priority order.
    /// Copy-scene-limit types are checked before any id comparison. After CloseAllPanel, at most
    /// one panel is active when this returns. For example, in scene 100 with both the guild defence
    /// battle and guild refine force open, only the defence panel is shown, because its branch
    /// comes first.
    /// </summary>
    private void UpdateCopySceneStage()
    {
        CloseAllPanel();
        int _copySceneId = GameManager.gameManager.PlayerDataPool.CopySceneId;
        int _sceneId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
        Shark.Tab_CopySceneLimit _copySceneLimit = Shark.DataInstance<Shark.Tab_CopySceneLimit>.Instance.GetDataById(_copySceneId);
      
        // The level-seal flag is cleared only when a limit row exists and its type is another
        // kind. With no row for this copy scene id, the flag keeps its previous value.
        if(_copySceneLimit != null)
        {
            if (_copySceneLimit.CopySceneType != (int)ECopySceneType.ECST_LevelSealCopySceneStage) LevelSealCopySceneStageUILogic.InLevelSealCopyScene = false;
        }

        // A level-seal or field-boss limit type returns early, so none of the id checks below run
        // for those copy scenes.
        if (_copySceneLimit != null)
        {
            if (_copySceneLimit.CopySceneType == (int)ECopySceneType.ECST_LevelSealCopySceneStage)
            {
                LevelSealCopySceneStageUILogic.SetRootObjActive(true);
                LevelSealCopySceneStageUILogic.InLevelSealCopyScene = true;
                return;
            }
            else if (_copySceneLimit.CopySceneType == (int)ECopySceneType.ECST_FieldBoss)
            {
                CombatPatStagePanel.SetRootObjActive(true);
                return;
            }
        }
        if (_copySceneId == 958)
        {
            JuHunStagePanel.SetRootObjActive(true);
        }
        else if (_sceneId == 101)
        {
            GuildBattlePanel.SetRootObjActive(true);
        }
        else if (_sceneId == 100 && GameManager.gameManager.GuildManager.GuildDefenceBattle.IsOpen)
        {
            GuildDefenePanel.SetRootObjActive(true);
        }
        else if (_sceneId == 100 && GameManager.gameManager.GuildManager.GuildRefineForce.IsOpen)
        {
            GuildRefineForcePanel.SetRootObjActive(true);
        }
        else if (_copySceneId == 702)
        {
            ExpCopyScenePanel.SetRootObjActive(true);
        }
        else if (_copySceneId == 60)
        {
            BrawlCopyScenePanel.SetRootObjActive(true);
        }
        else if (_copySceneId == DataInstance<Shark.Tab_ArtifactBase>.Instance.ListData.First().CopySceneID)
        {
            ArtifactCopyScenePanel.SetRootObjActive(true);
            ArtifactCopyScenePanel.ProcessInit(null);
        }
        else if (GameManager.gameManager.TheDestinyManager.IsDestinyCopySecneId(_copySceneId))
        {
            DestinytCopyScenePanel.SetRootObjActive(true);
            DestinytCopyScenePanel.ProcessInit(null);
        }
        else if (_copySceneId == 703)
        {
            MoNengFeiXuPanel.SetRootObjActive(true);
        }
        else if (_copySceneId == 300)
        {
            XiLianFuBenPanel.SetRootObjActive(true);
        }
        else if (_copySceneId == 100)
        {
            TowerStagePanel.SetRootObjActive(true);
        }
        else if (_sceneId >= 160 && _sceneId <= 170)
        {
            return;
        }
        else if (_copySceneId == 11014)
        {
            SealCopyScenePanel.SetRootObjActive(true);
        }
        else if (_copySceneId == 1210)
        {
            ShenWangYouLeChangPanel.SetRootObjActive(true);
            ShenWangYouLeChangPanel.InitPanel();
        }
        else if (_copySceneId == (int)ECopySceneType.ECST_WorldBoss01 ||
            _copySceneId == (int)ECopySceneType.ECST_WorldBoss02 ||
            _copySceneId == (int)ECopySceneType.ECST_Coliseum)
        {
            m_CopySceneBossAwardDropPanel.SetRootObjActive(true);
        }
        else if(_copySceneId == 1200)
        {
            MarryCopyScenePanel.SetRootObjActive(true);
        }
        else if(_copySceneId == (int)ECopySceneType.ECST_CoinCopyScene)
        {
            CoinScenePanel.SetRootObjActive(true);
        }
        else if(_copySceneId == (int)ECopySceneType.ECST_XiLianSCCopyScene)
        {
            XiLianSCPanel.SetRootObjActive(true);
        }
        else if(_copySceneId == (int)ECopySceneType.ECST_SojournTowerCopyScene)
        {
            XuLingXianZhenPanel.SetRootObjActive(true);
        }
        else
        {
            MoneyCopyScenePanel.SetRootObjActive(true);
            if (GameManager.gameManager.PlayerDataPool.CopySceneStage>0)
            {
                MoneyCopyScenePanel.UpdateCopySceneStage();
            }
        }
    }
    /// <summary>
    /// Activates the panel's own gameObject rather than calling SetRootObjActive, then initialises
    /// its name. Every other panel stays closed.
    /// </summary>
    private void SetJuHunPanel()
    {
        CloseAllPanel();
        JuHunStagePanel.gameObject.SetActive(true);
        JuHunStagePanel.InitName();
    }
    /// <summary>
    /// Closes every panel field, including HuanTianShenDian, which UpdateCopySceneStage never
    /// opens. Artifact and Destiny are closed only when their gameObject is currently active.
    /// </summary>
    private void CloseAllPanel()
    {
        MoneyCopyScenePanel.SetRootObjActive(false);
        ExpCopyScenePanel.SetRootObjActive(false);
        BrawlCopyScenePanel.SetRootObjActive(false);
        if (ArtifactCopyScenePanel.gameObject.activeSelf) {
            ArtifactCopyScenePanel.SetRootObjActive(false);
        }
        if (DestinytCopyScenePanel.gameObject.activeSelf)
        {
            DestinytCopyScenePanel.SetRootObjActive(false);
        }
        MoNengFeiXuPanel.SetRootObjActive(false);
        GuildDefenePanel.SetRootObjActive(false);
        XiLianFuBenPanel.SetRootObjActive(false);
        GuildBattlePanel.SetRootObjActive(false);
        TowerStagePanel.SetRootObjActive(false);
        JuHunStagePanel.SetRootObjActive(false);
        HuanTianShenDianPanel.SetRootObjActive(false);
        SealCopyScenePanel.SetRootObjActive(false);
        ShenWangYouLeChangPanel.SetRootObjActive(false);
        m_CopySceneBossAwardDropPanel.SetRootObjActive(false);
        GuildRefineForcePanel.SetRootObjActive(false);
        MarryCopyScenePanel.SetRootObjActive(false);
        CoinScenePanel.SetRootObjActive(false);
        XiLianSCPanel.SetRootObjActive(false);
        CombatPatStagePanel.SetRootObjActive(false);
        LevelSealCopySceneStageUILogic.SetRootObjActive(false);
        XuLingXianZhenPanel.SetRootObjActive(false);
    }
}
