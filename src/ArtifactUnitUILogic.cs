/*
 * Drives the artifact detail screen. It binds widgets from the prefab's attribute lists, shows the
 * artifact's 3D model through a render texture, and fills one right-hand panel for the artifact
 * whose id is CurId. Init or the arrow buttons set CurId and PanelState (0 for the description
 * view, 1 for the cultivation view). InitPanel then hides every panel and dispatches on the
 * artifact's Class to the description, level-up or ladder views, or to the ShenBing and WangQuan
 * sub-panel scripts. Level-up and exp events re-render only when their id matches the artifact on
 * show, and a limited-time gift button keeps its countdown current from Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ILRuntime.Runtime;
using UnityEngine;
using Shark;
using Games.GlobeDefine;
using Games.Item;
using Games.FakeObject;
using Games.LogicObj;

/// <summary>
/// 法器单元UILogic
/// </summary>
public class ArtifactUnitUILogic : ComponentBase
{
    //---------------左侧-------------------------
    private GameObject DescPanel = null; //左侧详细描述面板
    private GameObject ArtifactName = null; //神器名字
    private UILabel ArtifactNameLabel = null;
    private UILabel ArtifactTitle = null; //右侧神器名称
    private UILabel ArtifactSubTitle = null; //右侧神器副标题
    private UILabel ArtifactDesc = null; //右侧神器描述
    private UILabel SkillName = null;//右侧被动技能
    private UISprite SkillIcon = null;
    private UISprite ArtifactActived = null;
    private UITexture FakeObjTexture = null; //显示神器模型的Texture
    private GameObject SkillDescPanel = null; //右侧神器详细描述面板
    private UILabel SkillDesc = null;
    private UILabel ArtifactGetPath = null; //右侧下面获取方式
    private UILabel ArtifactGetState = null;
    //--蹲器中定描述面板
    private GameObject SkillDescBaGuaLuPanel = null; //界面
    private UILabel BGLSkillDesc = null;
    private UILabel BGLDesc = null;
    private UILabel BGLArtifactGetPath = null; //右侧下面获取方式
    private UILabel BGLArtifactGetState = null;
    private UILabel BGLLevel = null; //等级
    private UILabel BGLCurAttrValue = null;
    private UILabel BGLNextAttrValue = null;
    private UIProgressBar BGLExp = null; //境界
    private UISprite BGLCurExp = null;
    private UILabel BGLExpLabel = null; //境界显示
    private GameObject BGLAddVipBtn = null; //提升境界按钮
    private UILabel BGLUnActiveLabel = null; //法器未激活描述（灰色）
    private UILabel BGLUnActiveDesc = null; //法器激活途径描述（白色）
    private GameObject BGLExpEffectPrefab = null;
    private Transform BGLExpEffectRoot = null;
    private GameObject BGLExpEffect = null;
    //--
    private GameObject BGLVipDesc = null;
    //---------------右侧-------------------------
    private GameObject LevelUpPanel = null; //右侧培养面板
    private UILabel LevelLabel = null;
    private UILabel NextLevel = null;
    private GameObject GrowUpRedPoint;
    private GameObject LevelUpRedPoint;
    private GameObject m_RightPanel = null;
    //属性列表
    private Transform[] AttrList = null;//属性列表
    private TweenPosition[] ArrowList = null; // 箭头

    private UIItemCtrl ItemCtrl = null;
    /// <summary>
    /// Value returned by Utils.GetBitNumOfItemShowTypeList(1701) in Awake. ShowLevelUpPanle passes
    /// it to ItemCtrl.ChangeItem each time it draws the cost item of a level-up.
    /// </summary>
    private int m_ArtifactItemCtrlBitNum = 0;
    private GameObject ButtonGo = null;
    private GameObject MaxLevel = null;
    //神器技能列表
    private Transform FirstSkill = null;//第一个技能
    private Transform[] SkillList = null;//后续技能
    private Transform[] SkillEffectList = null; // 技能解锁特写
    private UILabel UnLockSkillDesc = null;
    private GameObject LevelUpBtn = null; //升级按钮
    private GameObject GrowUpBtn = null; //成长按钮
    private GameObject LevelUpTitle = null; //升级Title
    private GameObject UnLockTitle = null; //解锁Title
    private GameObject GrowUpTitle = null; //成长Title
    private GameObject LevelUpItemTitle = null; //升级面板物品Title
    private GameObject GrowUpItemTitle = null; //成长面板物品Title

    private GameObject m_CombatPrefab = null;
    private GameObject m_CombatRoot = null;
    private CombatShow m_CombatShow = null;
    private GameObject AttrEffectPrefab = null;
    private GameObject[] AttrEffectParent = null;
    private GameObject DelItemEffectPrefab = null;
    private GameObject DelItemEffectParent = null;
    private GameObject SkillUnLockEffectPrefab = null;
    private GameObject SkillUnLockEffectParent = null;
    private GameObject LevelUpEffectPrefab = null;
    private GameObject LevelUpEffectParent = null;

    private GameObject LeftBtn = null; //切换到上一个神器的按钮
    private GameObject RightBtn = null; //切换到下一个神器的按钮

    private GameObject GotoCopySceneBtn = null; //快速挑战按钮
    private TweenAlpha AlphaTween = null;
    private GameObject GoToBtnEffectPrefab = null;
    private GameObject GoToBtnEffect = null;

    //---------------天梯神器处理-------------------------
    private GameObject LadderPanel = null;
    private GameObject BeginPanel = null;
    private GameObject EndPanel = null;
    private GameObject AttrPanel = null;
    private UILabel LadderArtifactTitle = null; //神器名称
    private UILabel LadderArtifactDesc = null; //神器描述
    private UISprite LadderIcon = null; //grade图标
    private UILabel LadderScore = null; //当前分\
    private UILabel LadderLevel = null; //当前段位
    private UILabel LadderDesc = null; //当前排名
    private UILabel[] LadderAttr = null; //属性
    private GameObject LadderSpecialAttrTitle = null;//特殊属性标题
    private UILabel[] LadderSpecialAttr = null; //段位属性
    private UILabel LadderBeginDesc = null;
    private UILabel LadderEndDesc = null;
    private UILabel LadderBeginTitle = null;
    private UILabel LadderEndTitle = null;

    //-----------------神兵显示部分-----------------------
    private GameObject ShenBingPanel = null;  //神兵面板控件
    private ShenBingItensifyLogic shenBingIntensifyScpt = null; //神兵控件脚本

    private GameObject ZhuShenPanel = null;
    private ZhuShenPanelLogic zhuShenLogic = null;

    //-----------------神器认主处理-----------------------
    GameObject m_shenQiRenZhuPanel = null; //主面板
    private Transform m_DescAloneTabBtn = null; //综合面板的神器认主介绍按钮
    private UILabel m_artifactRenZhuTitle = null; //右侧神器名称
    private UILabel m_artifactRenZhuSubTitle = null; //右侧神器副标题
    private UILabel m_artifactRenZhuDesc = null; //右侧神器描述
    private GameObject m_renZhuGotoCopySceneBtn = null; //快速挑战按钮
    private GameObject m_renZhuAddVipBtn = null; // 法器激活提升VIP按钮
    private GameObject m_renZhuSkillDescPanel = null;
    private GameObject m_renZhuSkillDescBaGuaLuPanel = null;
    private UILabel m_renZhuSkillName = null;//右侧被动技能
    private UISprite m_renZhuSkillIcon = null;
    private UILabel m_renZhuBGLSkillDesc = null; //神器认主.xlsx中的被动技能介绍
    private UILabel m_renZhuBGLArtifactGetPath = null; //神器认主.xlsx中的获取方式
    private UILabel m_renZhuBGLLevel = null; //等级
    private UIProgressBar m_renZhuBGLExp = null; //境界
    private Transform m_renZhuBGLExpEffectRoot = null;
    private GameObject m_renZhuBGLExpEffect = null;
    private UISprite m_renZhuBGLCurExp = null;
    private UILabel m_renZhuBGLExpLabel = null; //境界显示
    private UILabel m_renZhuBGLCurAttrValue = null;
    private UILabel m_renZhuBGLNextAttrValue = null;
    private UILabel m_renZhuBGLDesc = null; //神器认主.xlsx中的描述
    private UILabel m_renZhuBGLUnActiveLabel = null; //法器未激活描述（灰色）
    private UILabel m_renZhuBGLUnActiveDesc = null; //法器激活途径描述（白色）
    private UILabel m_renZhuSkillDesc = null; //神器认主.xlsx中的被动技能介绍
    private UILabel m_renZhuArtifactGetPath = null; //神器认主.xlsx旺铨录获取方式
    private UILabel m_renZhuArtifactGetState = null; //神器认主.xlsx旺铨录开启方式
    private UILabel m_renZhuBGLArtifactGetState = null; //神器认主.xlsx八卦炉开启方式
    private UISprite m_renZhuArtifactActived = null;
    private GameObject m_renZhuBg = null;
    private UITexture m_normalBg = null;

    /// <summary>
    /// Public flag set true by PlayerTween and set false at the end of Init and in ClosePanel, so
    /// it is true from showing the root until a render has finished.
    /// </summary>
    public bool IsClock = true;

    // 旺权特权
    private UILabel m_PrivilegeStateLabel = null;

    /// <summary>
    /// Read-only view of CurId for other components.
    /// </summary>
    public int CurShowId { get { return CurId; } }

    private UILabel DescHightLabel = null;
    private UILabel DescNormalLabel = null;
    private UILabel LvHighLabel = null;
    private UILabel LvNormalLabel = null;

    //------------回合制神器模型显示部分-------------------
    private FakeObject FakeObj = null;     //3d模型

    /// <summary>
    /// Reads the pool's ArtifactData on every access instead of keeping a reference, so each lookup
    /// goes through GameManager.
    /// </summary>
    private ArtifactData ArtifactData { get { return GameManager.gameManager.PlayerDataPool.ArtifactData; } }

    /// <summary>
    /// Id of the artifact on show, -1 until Init runs. Every table lookup in this class is keyed
    /// off it, and the level-up and exp event handlers compare incoming ids with it.
    /// </summary>
    private int CurId = -1;
    //是否显示神兵介绍界面（false就显示培养界面）
    private bool bShenBingPanel = false;
    /// <summary>
    /// Earliest Time.time at which the quick-challenge button may send another request. It is set
    /// to five seconds after each request that is sent.
    /// </summary>
    private float ClickTime = -1;
    /// <summary>
    /// Table row of the artifact on show, stored by Init.
    /// </summary>
    private Shark.Tab_ArtifactBase CurData = null;
    private bool bZhuShenPanel = false;

	/// <summary>
	/// 0 selects the description view and 1 the cultivation view. Awake sets -1 so that no view is
	/// chosen until Init or a tab click. The ShenBing and WangQuan scripts receive the value
	/// unchanged.
	/// </summary>
	private int PanelState = 0; // 用于渲染右侧内容
    //------------属性特效表现-----------------------------
    private GameObject[] AttrEffect = new GameObject[4] { null, null, null, null };
    private GameObject DelItemEffect = null;
    private GameObject SkillUnLockEffect = null;
    private GameObject LevelUpEffect = null;
 
    private Vector3 m_normalLeftV3 = new Vector3(-578f, 0, 0);
    /// <summary>
    /// Local positions that ShowShenQiRenZhuDescPanel applies to the arrows, the model texture and
    /// the name label for the ShenQiRenZhu layout.
    /// </summary>
    private Vector3 m_renZhuLeftV3 = new Vector3(-597, 0, 0);
    private Vector3 m_normalRight = new Vector3(88f, 0, 0);
    private Vector3 m_renZhuRight = new Vector3(598f, 0, 0);
    private Vector3 m_normalTitleName = new Vector3(0, 284, 0);
    private Vector3 m_renZhuTitleName = new Vector3(1, 276, 0);
    private Vector3 m_normalModelShowV3 = new Vector3(-210f, 0, 0);
    private Vector3 m_renZhuModelShowV3 = new Vector3(-372, 0, 0);
    /// <summary>
    /// Renderer and effect components cached by SetObj from the loaded model so that SetGray can
    /// tint them. GrayToCommon clears both.
    /// </summary>
    private SkinnedMeshRenderer m_Renderer = null;
    private EffectSettingCollection[] Effectlist = null;
    /// <summary>
    /// True while UpdateExpUp has drawn the model grayed. A later level gain reloads the colored
    /// model only when this flag is set.
    /// </summary>
    private bool bGrayState = false;
    private string m_SQDescName;//左侧标签“综合介绍”
    private string m_SQLevelName; //左侧标签“综合介绍培养”
    private string m_SBDescName; //左侧标签“神兵介绍”
    private string m_SBLevelName;//左侧标签“神兵培养”
    private string m_Ji;

    /// <summary>
    /// Gift row chosen by GetCurrentConPurTab. It decides whether m_BuyGiftObj is visible and sets
    /// the end time of its countdown.
    /// </summary>
    private Tab_ContinuousGiftBags vConPurTab = null;
    private UIButton m_BuyGiftObj = null;
    /// <summary>
    /// Seconds part last written to the countdown label, so RefreshTime rewrites the label only
    /// when that part changes.
    /// </summary>
    private int m_lastSecond = 0;
    private UILabel m_BuyGiftTime = null; //限定购买时间倒计时

    /// <summary>
    /// Starts true. GetCurrentConPurTab clears it when it finds a purchasable gift, and
    /// CanShowBuyGift keeps the button hidden while it is true.
    /// </summary>
    private bool GiftHasAllBuy = true;

    private enum ArtifactTypeDefine : int
    {
        ShenQi = 1,
        ShenBing = 2,
        WangQuan = 3,
    }

    public override void Awake()
    {
        // InitAttr must run first because every line below uses widgets it binds.
        InitAttr();

        m_ArtifactItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(1701);
        // The model is rendered by the camera on the scene's FakeObjRoot. Using that camera's
        // target texture as this widget's texture puts the model into the UI.
        FakeObjTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        // No view is chosen yet. Init later picks 0 or 1.
        PanelState = -1;

        // Each BaGuaLu panel, normal and ShenQiRenZhu, gets its own copy of the exp-bar effect
        // from the same prefab. The render methods later slide each copy along its bar by the exp
        // rate.
        BGLExpEffect = UnityEngine.Object.Instantiate(BGLExpEffectPrefab, BGLExpEffectRoot);
        m_renZhuBGLExpEffect = UnityEngine.Object.Instantiate(BGLExpEffectPrefab, m_renZhuBGLExpEffectRoot);
        UIManager.SetLabel(UnLockSkillDesc, StrDictionary.GetClientDictionaryString(11912));
        // Combat power widget instantiated under m_CombatRoot. InitPanel shows or hides it and
        // fills it for each artifact class.
        GameObject CombatGo = NGUITools.AddChild(m_CombatRoot, m_CombatPrefab);
        m_CombatShow = CheckAndAddComp<CombatShow>(CombatGo);

        m_SQDescName = StrDictionary.GetClientDictionaryString(2002328);
        m_SQLevelName = StrDictionary.GetClientDictionaryString(2002329);
        m_SBDescName = StrDictionary.GetClientDictionaryString(2002330);
        m_SBLevelName = StrDictionary.GetClientDictionaryString(2002331);
        m_Ji = Utils.Ji;
        InitEffect();

        // The gift row must be chosen before UpdateBuyGiftObjState runs, because that method reads
        // vConPurTab through CanShowBuyGift.
        GetCurrentConPurTab();
        UpdateBuyGiftObjState();

        // Listeners registered here are removed in OnDestroy with the same handlers.
        HandlerOnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    void InitAttr()
    {
        // The arrays match the slots the prefab provides: three attribute rows, four unlockable
        // skills with matching unlock close-ups and arrows, three ladder attribute labels and two
        // special ladder attribute labels.
        AttrEffectParent = new GameObject[4] { null, null, null, null };
        AttrList = new Transform[3];
        SkillList = new Transform[4];
        SkillEffectList = new Transform[4];
        ArrowList = new TweenPosition[4];
        LadderAttr = new UILabel[3];
        LadderSpecialAttr = new UILabel[2];

        // Every widget is taken from the prefab's lists by fixed position. The indices below must
        // follow the order in which the prefab lists them, and inserting an entry in the prefab
        // shifts every later binding.
        AttributeList TmpAttrList = GetAttrList();
        DescPanel = TmpAttrList.m_lstGameObj[0];
        SkillDescPanel = TmpAttrList.m_lstGameObj[1];
        SkillDescBaGuaLuPanel = TmpAttrList.m_lstGameObj[2];
        BGLExp = TmpAttrList.m_lstGameObj[3].GetComponent<UIProgressBar>();
        BGLAddVipBtn = TmpAttrList.m_lstGameObj[4];
        BGLExpEffectPrefab = TmpAttrList.m_lstGameObj[5];
        BGLExpEffectRoot = TmpAttrList.m_lstGameObj[6].transform;
        LevelUpPanel = TmpAttrList.m_lstGameObj[7];
        AttrList[0] = TmpAttrList.m_lstGameObj[8].transform;
        AttrList[1] = TmpAttrList.m_lstGameObj[9].transform;
        AttrList[2] = TmpAttrList.m_lstGameObj[10].transform;
        ItemCtrl = CheckAndAddComp<UIItemCtrl>(TmpAttrList.m_lstGameObj[11]);
        ButtonGo = TmpAttrList.m_lstGameObj[12];
        MaxLevel = TmpAttrList.m_lstGameObj[13];
        FirstSkill = TmpAttrList.m_lstGameObj[14].transform;
        SkillList[0] = TmpAttrList.m_lstGameObj[15].transform;
        SkillList[1] = TmpAttrList.m_lstGameObj[16].transform;
        SkillList[2] = TmpAttrList.m_lstGameObj[17].transform;
        SkillList[3] = TmpAttrList.m_lstGameObj[18].transform;
        LevelUpRedPoint = TmpAttrList.m_lstGameObj[19];
        LevelUpBtn = TmpAttrList.m_lstGameObj[22];
        GrowUpBtn = TmpAttrList.m_lstGameObj[23];
        LevelUpTitle = TmpAttrList.m_lstGameObj[24];
        UnLockTitle = TmpAttrList.m_lstGameObj[25];
        GrowUpTitle = TmpAttrList.m_lstGameObj[26];
        LevelUpItemTitle = TmpAttrList.m_lstGameObj[27];
        GrowUpItemTitle = TmpAttrList.m_lstGameObj[28];
        m_CombatPrefab = TmpAttrList.m_lstGameObj[29];
        m_CombatRoot = TmpAttrList.m_lstGameObj[30];
        AttrEffectPrefab = TmpAttrList.m_lstGameObj[31];
        AttrEffectParent[0] = TmpAttrList.m_lstGameObj[32];
        AttrEffectParent[1] = TmpAttrList.m_lstGameObj[33];
        AttrEffectParent[2] = TmpAttrList.m_lstGameObj[34];
        AttrEffectParent[3] = TmpAttrList.m_lstGameObj[35];
        DelItemEffectPrefab = TmpAttrList.m_lstGameObj[36];
        DelItemEffectParent = TmpAttrList.m_lstGameObj[37];
        SkillUnLockEffectPrefab = TmpAttrList.m_lstGameObj[38];
        SkillUnLockEffectParent = TmpAttrList.m_lstGameObj[39];
        LevelUpEffectPrefab = TmpAttrList.m_lstGameObj[40];
        LevelUpEffectParent = TmpAttrList.m_lstGameObj[41];
        LeftBtn = TmpAttrList.m_lstGameObj[45];
        RightBtn = TmpAttrList.m_lstGameObj[46];
        GotoCopySceneBtn = TmpAttrList.m_lstGameObj[47];
        AlphaTween = TmpAttrList.m_lstGameObj[48].GetComponent<TweenAlpha>();
        GoToBtnEffectPrefab = TmpAttrList.m_lstGameObj[49];
        LadderPanel = TmpAttrList.m_lstGameObj[50];
        BeginPanel = TmpAttrList.m_lstGameObj[51];
        EndPanel = TmpAttrList.m_lstGameObj[52];
        AttrPanel = TmpAttrList.m_lstGameObj[53];
        LadderSpecialAttrTitle = TmpAttrList.m_lstGameObj[54];

        //添加神兵处理
        ShenBingPanel = TmpAttrList.m_lstGameObj[55];
        // The ShenBing and WangQuan views are separate scripts on their own child panels.
        // InitPanel initialises each one once through ProcessInit and then hands it CurId, the
        // gray flag and PanelState on every render.
        shenBingIntensifyScpt = CheckAndAddComp<ShenBingItensifyLogic>(ShenBingPanel, false);

        //添加神器认主处理
        m_shenQiRenZhuPanel = TmpAttrList.m_lstGameObj[56]; //主面板
        m_DescAloneTabBtn = TmpAttrList.m_lstGameObj[57].transform; //综合面板的神器认主介绍按钮
        m_renZhuGotoCopySceneBtn = TmpAttrList.m_lstGameObj[58]; //快速挑战按钮
        m_renZhuAddVipBtn = TmpAttrList.m_lstGameObj[59]; //法器激活提升VIP按钮
        m_renZhuSkillDescPanel = TmpAttrList.m_lstGameObj[60];
        m_renZhuSkillDescBaGuaLuPanel = TmpAttrList.m_lstGameObj[61];
        m_renZhuBGLExp = TmpAttrList.m_lstGameObj[62].GetComponent<UIProgressBar>();//境界
        m_renZhuBGLExpEffectRoot = TmpAttrList.m_lstGameObj[63].transform;
        m_renZhuBg = TmpAttrList.m_lstGameObj[64];
        ArtifactName = TmpAttrList.m_lstGameObj[65];
        GrowUpRedPoint = TmpAttrList.m_lstGameObj[66];
        m_RightPanel = TmpAttrList.m_lstGameObj[67];
        SkillEffectList[0] = TmpAttrList.m_lstGameObj[68].transform;
        SkillEffectList[1] = TmpAttrList.m_lstGameObj[69].transform;
        SkillEffectList[2] = TmpAttrList.m_lstGameObj[70].transform;
        SkillEffectList[3] = TmpAttrList.m_lstGameObj[71].transform;
        ArrowList[0] = TmpAttrList.m_lstGameObj[72].GetComponent<TweenPosition>();
        ArrowList[1] = TmpAttrList.m_lstGameObj[73].GetComponent<TweenPosition>();
        ArrowList[2] = TmpAttrList.m_lstGameObj[74].GetComponent<TweenPosition>();
        ArrowList[3] = TmpAttrList.m_lstGameObj[75].GetComponent<TweenPosition>();

        BGLVipDesc = TmpAttrList.m_lstGameObj[77];
        ZhuShenPanel = TmpAttrList.m_lstGameObj[78];
        zhuShenLogic = CheckAndAddComp<ZhuShenPanelLogic>(ZhuShenPanel, false);

        //新限时直购点击事件
        m_BuyGiftObj = TmpAttrList.m_lstGameObj[79].GetComponent<UIButton>();
        // Looked up by path under the gift button. The ?. operator yields null instead of throwing
        // when that child or its label is absent.
        m_BuyGiftTime = m_BuyGiftObj.transform.Find("LabelPanelRoot/XianGouTimeLimit")?.GetComponent<UILabel>();
        m_BuyGiftObj.onClick.Add(new EventDelegate(BuyGiftBtnOnClick));

        //UISprite
        SkillIcon = TmpAttrList.m_lstSprite[1];
        ArtifactActived = TmpAttrList.m_lstSprite[2];
        BGLCurExp = TmpAttrList.m_lstSprite[3];
        LadderIcon = TmpAttrList.m_lstSprite[4];
        m_renZhuSkillIcon = TmpAttrList.m_lstSprite[5];
        m_renZhuBGLCurExp = TmpAttrList.m_lstSprite[6];
        m_renZhuArtifactActived = TmpAttrList.m_lstSprite[7];

        //UITexture
        FakeObjTexture = TmpAttrList.m_lstTexture[0];
        m_normalBg = TmpAttrList.m_lstTexture[1];

        //UILabel
        ArtifactTitle = TmpAttrList.m_lstLabel[0];
        ArtifactSubTitle = TmpAttrList.m_lstLabel[1];
        ArtifactDesc = TmpAttrList.m_lstLabel[2];
        SkillName = TmpAttrList.m_lstLabel[3];
        SkillDesc = TmpAttrList.m_lstLabel[4];
        ArtifactGetPath = TmpAttrList.m_lstLabel[5];
        ArtifactGetState = TmpAttrList.m_lstLabel[6];
        BGLSkillDesc = TmpAttrList.m_lstLabel[7];
        BGLDesc = TmpAttrList.m_lstLabel[8];
        BGLArtifactGetPath = TmpAttrList.m_lstLabel[9];
        BGLArtifactGetState = TmpAttrList.m_lstLabel[10];
        BGLLevel = TmpAttrList.m_lstLabel[11];
        BGLCurAttrValue = TmpAttrList.m_lstLabel[12];
        BGLNextAttrValue = TmpAttrList.m_lstLabel[13];
        BGLExpLabel = TmpAttrList.m_lstLabel[14];
        BGLUnActiveLabel = TmpAttrList.m_lstLabel[15];
        BGLUnActiveDesc = TmpAttrList.m_lstLabel[16];
        LevelLabel = TmpAttrList.m_lstLabel[17];
        NextLevel = TmpAttrList.m_lstLabel[18];
        UnLockSkillDesc = TmpAttrList.m_lstLabel[19];
        LadderArtifactTitle = TmpAttrList.m_lstLabel[20];
        LadderArtifactDesc = TmpAttrList.m_lstLabel[21];
        LadderScore = TmpAttrList.m_lstLabel[22];
        LadderLevel = TmpAttrList.m_lstLabel[23];
        LadderDesc = TmpAttrList.m_lstLabel[24];
        LadderAttr[0] = TmpAttrList.m_lstLabel[25];
        LadderAttr[1] = TmpAttrList.m_lstLabel[26];
        LadderAttr[2] = TmpAttrList.m_lstLabel[27];
        LadderSpecialAttr[0] = TmpAttrList.m_lstLabel[28];
        LadderSpecialAttr[1] = TmpAttrList.m_lstLabel[29];
        LadderBeginDesc = TmpAttrList.m_lstLabel[30];
        LadderEndDesc = TmpAttrList.m_lstLabel[31];
        LadderBeginTitle = TmpAttrList.m_lstLabel[32];
        LadderEndTitle = TmpAttrList.m_lstLabel[33];
        m_artifactRenZhuTitle = TmpAttrList.m_lstLabel[34];
        m_artifactRenZhuSubTitle = TmpAttrList.m_lstLabel[35];
        m_artifactRenZhuDesc = TmpAttrList.m_lstLabel[36];
        m_renZhuSkillName = TmpAttrList.m_lstLabel[37];
        m_renZhuBGLSkillDesc = TmpAttrList.m_lstLabel[38];
        m_renZhuBGLArtifactGetPath = TmpAttrList.m_lstLabel[39];
        m_renZhuBGLLevel = TmpAttrList.m_lstLabel[40];
        m_renZhuBGLExpLabel = TmpAttrList.m_lstLabel[41];
        m_renZhuBGLCurAttrValue = TmpAttrList.m_lstLabel[42];
        m_renZhuBGLNextAttrValue = TmpAttrList.m_lstLabel[43];
        m_renZhuBGLDesc = TmpAttrList.m_lstLabel[44];
        m_renZhuBGLUnActiveLabel = TmpAttrList.m_lstLabel[45];
        m_renZhuBGLUnActiveDesc = TmpAttrList.m_lstLabel[46];
        m_renZhuSkillDesc = TmpAttrList.m_lstLabel[47];
        m_renZhuArtifactGetPath = TmpAttrList.m_lstLabel[48];
        m_renZhuArtifactGetState = TmpAttrList.m_lstLabel[49];
        m_renZhuBGLArtifactGetState = TmpAttrList.m_lstLabel[50];
        m_PrivilegeStateLabel = TmpAttrList.m_lstLabel[52];

        ArtifactNameLabel = TmpAttrList.m_lstLabel[51];
        // Skill icons report clicks with their GameObject. ShowLevelUpPanle renames each icon to
        // its skill id, and OnSkillBtnClick parses that name back.
        UIEventListener.Get(FirstSkill.gameObject).onClick = OnSkillBtnClick;
        for (int i = 0; i < SkillList.Length; i++)
            UIEventListener.Get(SkillList[i].gameObject).onClick = OnSkillBtnClick;

        // Unlock close-ups start hidden. Only a render that follows a level-up turns one on.
        for (int i = 0; i < SkillEffectList.Length; i++)
        {
            SkillEffectList[i].gameObject.SetActive(false);
        }

        // Buttons 0 and 9 both start the quick challenge, 1 and 10 both open the VIP screen, and 2
        // and 3 both send the level-up request. Buttons 4 and 5 page through artifacts of the same
        // class.
        TmpAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnGotoCopySceneBtnClick));
        TmpAttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnGotoVIPBtnClick));
        TmpAttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
        TmpAttrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
        TmpAttrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnUnitLeftBtnClick));
        TmpAttrList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnUnitRightBtnClick));
        TmpAttrList.m_lstUIButton[9].onClick.Add(new EventDelegate(OnGotoCopySceneBtnClick));
        TmpAttrList.m_lstUIButton[10].onClick.Add(new EventDelegate(OnGotoVIPBtnClick));

        // 旺权特权相关处理
        TmpAttrList.m_lstUIButton[11].onClick.Add(new EventDelegate(OnClickPrivilege));
    }

    private void InitEffect()
    {
        // Each effect parent gets one instance of its prefab and starts hidden. Playing an effect
        // later means switching the parent off and on again, which re-enables the child. The
        // level-up effect is not made here; ShowLevelUpPanle spawns it through EffectManager.
        for (int i = 0; i < AttrEffectParent.Length; i++)
        {
            NGUITools.AddChild(AttrEffectParent[i], AttrEffectPrefab);
            AttrEffectParent[i].SetActive(false);
        }
        NGUITools.AddChild(DelItemEffectParent, DelItemEffectPrefab);
        DelItemEffectParent.SetActive(false);
        NGUITools.AddChild(SkillUnLockEffectParent, SkillUnLockEffectPrefab);
        SkillUnLockEffectParent.SetActive(false);
    }

    private void HideEffect()
    {
        // Called at the top of InitPanel so that no effect from the previous render stays visible
        // after switching artifact or tab.
        for (int i = 0; i < AttrEffectParent.Length; i++)
        {
            AttrEffectParent[i].SetActive(false);
        }
        DelItemEffectParent.SetActive(false);
        SkillUnLockEffectParent.SetActive(false);
        for (int i = 0; i < SkillEffectList.Length; i++)
        {
            SkillEffectList[i].gameObject.SetActive(false);
        }
    }

    public void PlayRightPanelTween()
    {
        UIAnimationUtil.Animation_6(m_RightPanel, 280, 0.3f);
    }

    public void HandlerOnEnable()
    {
        // Level-up and exp events carry an id or weapon order that the handlers match against the
        // artifact on show. The switch event forces the cultivation view, and the two gift events
        // re-pick the gift row and re-check the button.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ArtifactLevelUp, OnLevelUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetJumpIdForReturn, SetJumpIdForReturn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ArtifactSwitchLevelUpPanel, OnLevelUpTabBtnClick);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ArtifactExpUp, UpdateExpUp);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenBingConPurUpdate, GetCurrentConPurTab);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ConPurchaseStateUpdate, UpdateBuyGiftObjState);
    }

    public override void OnDestroy()
    {
        // Removes the six listeners that HandlerOnEnable registered from Awake.
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ArtifactLevelUp, OnLevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetJumpIdForReturn, SetJumpIdForReturn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ArtifactSwitchLevelUpPanel, OnLevelUpTabBtnClick);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ArtifactExpUp, UpdateExpUp);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenBingConPurUpdate, GetCurrentConPurTab);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ConPurchaseStateUpdate, UpdateBuyGiftObjState);
    }

    public override void Update()
    {
        // The countdown is refreshed only while the gift button is active.
        if (m_BuyGiftObj.gameObject.activeSelf)
        {
            RefreshTime();
        }
    }

    /// <summary>
    /// 打开具体神器的的详细界面
    /// <param name="nID" >具体神器的ID</param>
    /// <param name="isOpen" >是否全功能打开,注：从点击界面进入为false，从确定开启进入为true</param>
    /// </summary>
    public void Init(int nId, bool isOpen, int classID = -1)
    {
        // CurId is set first because SetArrowState, InitPanel and every check below key off it.
        CurId = nId;
        CurData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        SetArrowState(nId);
        // A fresh open (isOpen false) shows the root and picks the description view, or the
        // cultivation view when the player already owns a unit of this artifact. Arrow navigation
        // passes true and keeps the current view.
        if (!isOpen)
        {
            PlayerTween(true);
            PanelState = 0;

            SMDArtifactUnit unit = ArtifactData.GetArtifactUnitById(nId);
            if (unit != null)
            {
                PanelState = 1;
            }
        }

        var data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (data != null)
        {
            // For ShenBing and WangQuan, the view depends on the GodEngineryLvl entry at the
            // weapon's Order instead. This overrides the choice above even on arrow navigation:
            // level 0 gives the description view, any other level gives the cultivation view, and
            // a missing Tab_GodWeaponBase row also gives 0.
            bShenBingPanel = (data.Class == (int)global::ArtifactTypeDefine.ShenBing);
            if (bShenBingPanel)
            {
                var godWeapon = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(CurId);

                if (godWeapon == null)
                {
                    PanelState = 0;
                }
                else
                {

                    if (GameManager.gameManager.PlayerDataPool.GodEngineryLvl[godWeapon.Order] == 0)
                    {
                        PanelState = 0;
                    }
                    else
                    {
                        PanelState = 1;
                    }
                }
            }

            bZhuShenPanel = data.Class == (int)global::ArtifactTypeDefine.WangQuan;
            if (bZhuShenPanel)
            {
                var godWeapon = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(CurId);

                if (godWeapon == null)
                {
                    PanelState = 0;
                }
                else
                {
                    if (GameManager.gameManager.PlayerDataPool.GodEngineryLvl[godWeapon.Order] == 0)
                    {
                        PanelState = 0;
                    }
                    else
                    {
                        PanelState = 1;
                    }
                }
            }
        }

        // isFirstOpen true lets InitFakeObj re-show a model that is already loaded.
        InitPanel(true);
        IsClock = false;

        // CheckPrivilege runs after the render to set the privilege label and decide whether the
        // privilege button shows.
        CheckPrivilege();
    }

    //动画结束调用
    public void OnTweenEnd()
    {
    }

    public void OnUnitLeftBtnClick()
    {
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (data == null)
            return;
        // Walks the table in order. It remembers the last same-class id smaller than the current
        // one and stops at the current row. With same-class rows 101, 102 and 103 and 103 on show,
        // nLastId ends at 102. On 101 it stays -1 and the click does nothing.
        int nLastId = -1;
        List<Tab_ArtifactBase> ListData = DataInstance<Tab_ArtifactBase>.Instance.ListData;
        for (int i = 0; i < ListData.Count; i++)
        {
            if (ListData[i].Class == data.Class)
            {
                if (ListData[i].Id < data.Id)
                {
                    nLastId = ListData[i].Id;
                }

                if (ListData[i].Id == data.Id)
                {
                    break;
                }
            }
        }

        if (nLastId < 0)
        {
            return;
        }
        // true keeps PanelState, so the same view stays open on the new artifact.
        Init(nLastId, true);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    public void OnUnitRightBtnClick()
    {
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (data == null) 
            return;

        // Rows of the ladder start artifact's class whose Index is beyond that start's Index are
        // skipped. Paging right therefore stops at the current ladder start.
        Tab_ArtifactBase ladderBeginData = GetLadderBeginData();

        int nNextId = -1;
        bool bReach = false;
        List<Tab_ArtifactBase> ListData = DataInstance<Tab_ArtifactBase>.Instance.ListData;

        for (int i = 0; i < ListData.Count; i++)
        {
            // 天梯特殊处理
            if (ladderBeginData != null && ladderBeginData.Class == ListData[i].Class && ListData[i].Index > ladderBeginData.Index)
            {
                continue;
            }

            // The first same-class row seen after the current one becomes the next artifact. With
            // rows 101, 102 and 103 and 102 on show, nNextId becomes 103. On 103 it stays -1 and
            // nothing happens.
            if (ListData[i].Class == data.Class)
            {
                if (ListData[i].Id == data.Id)
                {
                    bReach = true;
                }
                else
                {
                    if (bReach)
                    {
                        nNextId = ListData[i].Id;
                        break;
                    }
                }
            }
        }

        if (nNextId < 0)
        {
            return;
        }
        Init(nNextId, true);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    public void SetArrowState(int curId)
    {
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(curId);
        if (data == null) return;
        // Position of the current id in the manager's list for its class. It stays -1 when the id
        // is absent.
        int nCurIndex = -1;
        List<int> nList = Singleton<ArtifactManager>.Instance.GetArtifactListByClass(data.Class);
        for (int i = 0; i < nList.Count; i++)
        {
            if (data.Id == nList[i])
            {
                nCurIndex = i;
                break;
            }
        }
        if (!(nCurIndex + 1 < nList.Count))
        {
            RightBtn.SetActive(false);
        }
        // bIsFirst is true when no entry follows the current index, which hides RightBtn. bIsEnd
        // is true at index 0 or when the id was not found, which hides LeftBtn. When the table row
        // exists, InitPanel later sets both buttons again through ResetLeftAndRightBtn.
        bool bIsFirst = (nCurIndex + 1 >= nList.Count);
        bool bIsEnd = ((nCurIndex) <= 0);
        RightBtn.SetActive(!bIsFirst);
        LeftBtn.SetActive(!bIsEnd);
    }

    /// <summary>
    /// 获取天梯配置的起始神器
    /// </summary>
    private Tab_ArtifactBase GetLadderBeginData()
    {
        int artifactId = 0;
        // The value read is the month of the current server date. Odd months take DIdShenQi and
        // even months take SIdShenQi from the first Tab_Ladder row, so March gives DIdShenQi and
        // April gives SIdShenQi.
        int day = ServerTimeHelper.GetCurDateTime().Month;
        var ladderData = DataInstance<Tab_Ladder>.Instance.ListData.First();
        if (ladderData == null)
        {
            return null;
        }

        if (day % 2 == 1)
        {
            artifactId = ladderData.DIdShenQi;
        }
        else
        {
            artifactId = ladderData.SIdShenQi;
        }
        return DataInstance<Tab_ArtifactBase>.Instance.GetDataById(artifactId);
    }

    /// <summary>
    /// “快速挑战”按钮点击
    /// </summary>
    public void OnGotoCopySceneBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        // Within five seconds of a sent request, further clicks are ignored, although the click
        // sound still plays.
        if (Time.time < ClickTime)
        {
            return;
        }

        // The checks run in this order: mission held and artifact not yet active, table row,
        // player level, then attribute thresholds. AttributeLess opens its own tip screen when it
        // returns true.
        if (!CanGotoCopyScene(CurId))
        {
            return;
        }

        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (data == null)
        {
            return;
        }

        // A LevelLimit of 50 with the player at level 45 shows tip 24015 with 50 and sends
        // nothing.
        if (data.LevelLimit > GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level)
        {
            MessageTipManager.ShowTips(24015, data.LevelLimit);
            return;
        }

        if (AttributeLess())
        {
            return;
        }

        CG_RequestArtifactCopyScene msg = new CG_RequestArtifactCopyScene();
        msg.ArtifactId = CurId;
        NetworkSystem.Instance.SendMessage(msg);

        ClickTime = (Time.time + 5f);
    }

    public void OnDescTabBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        PanelState = 0;
        InitPanel();
    }

    public void OnLevelUpTabBtnClick()
    {
        // Also runs on Event_ArtifactSwitchLevelUpPanel. It forces the cultivation view without
        // the tab sound that the description tab plays.
        PanelState = 1;
        InitPanel();
    }

    /// <summary>
    /// “升级”按钮
    /// </summary>
    public void OnLevelUpBtnClick()
    {
        SMDArtifactUnit unit = ArtifactData.GetArtifactUnitById(CurId);
        // For an artifact the player does not own, no request is sent. Instead the tip names the
        // mission found through the artifact's MissionID.
        if (unit == null)
        {
            var data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
            if (data != null)
            {
                var missionData = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(data.MissionID);
                if (missionData != null)
                {
                    MessageTipManager.ShowTips(11911, missionData.MissionName);
                }
            }
            return;
        }

        if (!ArtifactData.CanLevelUp(unit))
        {
            MessageTipManager.ShowTips(11718);
            return;
        }

        // Saved before the request so that the render triggered by Event_ArtifactLevelUp can tell
        // which level the player came from.
        oldLevel = unit.Level;

        CG_ArtifactLevelUp_Ask msg = new CG_ArtifactLevelUp_Ask();
        msg.Id = unit.Id;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void OnSkillBtnClick(GameObject go)
    {
        int nId = -1;
        // The clicked object's name holds the skill id that ShowLevelUpPanle wrote. A name that
        // does not parse as an integer is ignored.
        if (!Int32.TryParse(go.name, out nId))
            return;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Converts the icon's world position into the local space of the first UIRoot so that the
        // tip can be placed next to the icon.
        Vector3 vPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, vPos, nId);
    }

    public void OnGotoVIPBtnClick()
    {
        // Caches 1 as the entry parameter for the VIP screen before opening it.
        UIManager.AddCacheUIInfoToUI(UIInfo.NewVIPMainUI, 1);
        UIManager.ShowUI(UIInfo.NewVIPMainUI);
    }

    private void OnLevelUp(int nId)
    {
        if (nId != CurId)
        {
            return;
        }

        Tab_ArtifactBase dataArtifactUnit = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (dataArtifactUnit == null)
        {
            return;
        }

        // isLevelUp true replays the attribute, item and unlock effects. isFirstOpen false leaves
        // an already loaded model as it is.
        InitPanel(false, true);
    }

    int oldLevel = 0;

    private void InitPanel(bool isFirstOpen = false, bool isLevelUp = false)
    {
        HideEffect();
        Shark.Tab_ArtifactBase TemplateArtifactBase = Shark.DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (TemplateArtifactBase == null)
        {
            return;
        }

        UIManager.SetLabel(ArtifactNameLabel, TemplateArtifactBase.Name);
        // The model id comes from FakeobjID. ResetLeftAndRightBtn then sets the arrows before
        // CloseAllPanel clears every panel for the branch below.
        InitFakeObj(TemplateArtifactBase.FakeobjID, isFirstOpen);
        ResetLeftAndRightBtn();
        
        CloseAllPanel();

        // Combat power shows by default. Branches that have no combat value hide it again.
        m_CombatShow.gameObject.SetActive(true);

        if (TemplateArtifactBase.Class.Equals((int)global::ArtifactTypeDefine.ShenQi))
        {
             // When PanelState is neither 0 nor 1, such as the -1 left by Awake, this branch shows
             // neither panel, only the combat value.
             if (PanelState.Equals(0))
                 ShowDescPanel();

             if (PanelState.Equals(1))
                 ShowLevelUpPanle(isLevelUp);

            UpdateShenQiCombat();
        }
        else if (TemplateArtifactBase.Class.Equals((int)global::ArtifactTypeDefine.ShenBing))
        {
            bool needGray = false;

            // needGray is true only in the cultivation view of a weapon whose GodEngineryLvl entry
            // is still 0. Init never sets PanelState to 1 for such a weapon, so this case comes
            // from a later switch such as OnLevelUpTabBtnClick.
            if (PanelState.Equals(1))
            {
                var godWeapon = DataInstance<Shark.Tab_GodWeaponBase>.Instance.GetDataById(CurId);
                if (godWeapon != null && GameManager.gameManager.PlayerDataPool.GodEngineryLvl[godWeapon.Order] == 0)
                {
                    needGray = true;
                }
            }

            ShenBingPanel.SetActive(true);
            // The sub-panel script is initialised once, on the first render that reaches it.
            if(!shenBingIntensifyScpt.isInit)
            {
                shenBingIntensifyScpt.ProcessInit();
            }
            shenBingIntensifyScpt.InitPanel(CurId, needGray, PanelState);
        }
        else if (TemplateArtifactBase.Class.Equals((int)global::ArtifactTypeDefine.ShenQiRenZhu))
        {
            // ShenQiRenZhu artifacts reuse the normal description view and show no combat value.
            m_CombatShow.gameObject.SetActive(false);

            ShowDescPanel();
        }
        else if (TemplateArtifactBase.Class.Equals((int)global::ArtifactTypeDefine.TianTi))
        {
            var artifact = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
            if (artifact == null)
            {
                return;
            }

            // 天梯战力
            var artifactUnit = ArtifactData.GetArtifactUnitById(CurId);
            // Ladder combat power comes from the owned unit's id and level. With no unit, the
            // widget is hidden.
            if (artifactUnit == null)
            {
                m_CombatShow.gameObject.SetActive(false);
            }
            else
            {
                m_CombatShow.gameObject.SetActive(true);
                m_CombatShow.SetCombat(ArtifactData.GetArtifactCombat(artifactUnit.Id, artifactUnit.Level), false, true);
            
            }
            ShowLadderPanel();
        }
        else if (TemplateArtifactBase.Class.Equals((int)global::ArtifactTypeDefine.WangQuan))
        {
            bool needGray = false;

            if (PanelState.Equals(1))
            {
                var godWeapon = DataInstance<Shark.Tab_GodWeaponBase>.Instance.GetDataById(CurId);
                if (godWeapon != null && GameManager.gameManager.PlayerDataPool.GodEngineryLvl[godWeapon.Order] == 0)
                {
                    needGray = true;
                }
            }

            ZhuShenPanel.SetActive(true);
            if(!zhuShenLogic.isInit)
            {
                zhuShenLogic.ProcessInit();
            }
            zhuShenLogic.InitPanel(CurId, needGray, PanelState);
        }
        else
        {
            // Any class without its own branch falls back to the ladder panel without a combat
            // value.
            m_CombatShow.gameObject.SetActive(false);
            ShowLadderPanel();
        }
    }

    /// <summary>
    /// 关闭所有界面
    /// </summary>
    private void CloseAllPanel()
    {
        // Every branch of InitPanel starts from this state and turns on only its own panel.
        DescPanel.SetActive(false);
        m_shenQiRenZhuPanel.SetActive(false);
        LevelUpPanel.SetActive(false);
        LadderPanel.SetActive(false);
        ShenBingPanel.SetActive(false);
        ZhuShenPanel.SetActive(false);

        m_DescAloneTabBtn.gameObject.SetActive(false);
        m_renZhuBg.SetActive(false);

        BGLVipDesc.SetActive(false);
    }

    /// <summary>
    /// 显示详细介绍界面
    /// </summary>
    private void ShowDescPanel()
    {
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (data == null)
            return;
        DescPanel.SetActive(true);
        UIManager.SetLabel(ArtifactTitle, data.Title);
        UIManager.SetLabel(ArtifactSubTitle, data.SubTitle);  //这个表中没有，默认为空。。。

       // not get desc from artifacttitledesc.xlsxs
        UIManager.SetLabel(ArtifactDesc, StrDictionary.GetClientDictionaryString(data.DescId));

        // BaGuaLu artifacts show the level and exp panel, and every other kind shows the plain
        // skill panel.
        if (data.LevelUpType == (int)CompetitionType.BaGuaLu)
        {
            ShowBaGuaLuSkillDescPanel();
        }
        else
        {
            ShowNormalSkillDescPanel();
        }

        SetGetState(CurId);
        // This runs after the skill-panel methods, so its value is the one that remains for the
        // quick-challenge button.
        GotoCopySceneBtn.SetActive(CanGotoCopyScene(CurId));
    }

    private void ShowShenQiRenZhuDescPanel()
    {
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (data == null)
            return;

        // Moves the arrows, model texture and name label to the ShenQiRenZhu positions. It then
        // fills the same content as ShowDescPanel into the m_renZhu widgets.
        m_CombatShow.gameObject.SetActive(false);
        LeftBtn.transform.localPosition = m_renZhuLeftV3;
        RightBtn.transform.localPosition = m_renZhuRight;
        FakeObjTexture.transform.localPosition = m_renZhuModelShowV3;
        ArtifactName.transform.localPosition = m_renZhuTitleName;

        m_renZhuBg.SetActive(true);
        m_shenQiRenZhuPanel.SetActive(true);
        UIManager.SetLabel(m_artifactRenZhuTitle, data.Title);
        UIManager.SetLabel(m_artifactRenZhuSubTitle, data.SubTitle);  //这个表中没有，默认为空。。。

        // not get desc from artifacttitledesc.xlsxs
        UIManager.SetLabel(m_artifactRenZhuDesc, StrDictionary.GetClientDictionaryString(data.DescId));

        if (data.LevelUpType == (int)CompetitionType.BaGuaLu)
        {
            ShowBaGuaLuSkillRenZhuDescPanel();
        }
        else
        {
            ShowNormalSkillRenZhuDescPanel();
        }

        SetRenZhuPanelGetState(CurId);

        //---------------快速挑战按钮---------------
        m_renZhuGotoCopySceneBtn.SetActive(CanGotoCopyScene(CurId));
    }

    /// <summary>
    /// 显示普通技能的描述
    /// </summary>
    private void ShowNormalSkillDescPanel()
    {
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (data == null)
        {
            return;
        }

        SkillDescPanel.SetActive(true);
        SkillDescBaGuaLuPanel.SetActive(false);
        BGLVipDesc.SetActive(false);

        // Only the first entry of PassiveSkillList is described. A missing skill row returns
        // before any skill label is set.
        Tab_PassiveSkillBase skill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(data.PassiveSkillList[0]);
        if (skill == null)
        {
            return;
        }
        
        // name
        UIManager.SetLabel(SkillName, skill.Name);
        UIManager.SetSkillIcon(SkillIcon, skill.Icon);

        // desc
        string desc = UITool.GetPassiveDesc(skill);
        UIManager.SetLabel(SkillDesc, desc);

        // get
        UIManager.SetLabel(ArtifactGetPath, data.Getpath);
        // onClick is assigned, not added, so each re-render replaces the handler instead of
        // stacking calls.
        UIEventListener.Get(ArtifactGetPath.gameObject).onClick = SwitchNormalShenQiRenZhu;
    }

    /// <summary>
    /// 切换到对就的神器认主的某类型的法器
    /// </summary>
    private void SwitchNormalShenQiRenZhu(GameObject go)
    {
        List<Tab_ShenQiRenZhuClass> renZhuType = DataInstance<Tab_ShenQiRenZhuClass>.Instance.ListData;
        Tab_ShenQiRenZhuClass findType;
        for (int i = 0; i < renZhuType.Count; i++)
        {
            findType = renZhuType[i];
            // Takes the first class whose RewardId equals the artifact on show. When none matches,
            // the click does nothing.
            if ((int)findType.RewardId == CurId)
            {
                // The FuLi child index is the first type id times ten plus one, so type 3 gives
                // 31.
                int childIndex = findType.TypeIdList[0] * 10 + 1;
                UIManager.AddCacheUIInfoToUI(UIInfo.FuLi, childIndex);
                UIManager.ShowUI(UIInfo.FuLi);
                return;
            }
        }
    }

    /// <summary>
    /// 神器认主法器详细 - 显示普通技能的描述
    /// </summary>
    private void ShowNormalSkillRenZhuDescPanel()
    {
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (data == null)
        {
            return;
        }

        m_renZhuSkillDescPanel.SetActive(true);
        m_renZhuSkillDescBaGuaLuPanel.SetActive(false);

        Tab_PassiveSkillBase skill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(data.PassiveSkillList[0]);
        if (skill == null)
        {
            return;
        }

        // name
        UIManager.SetLabel(m_renZhuSkillName, skill.Name);
        UIManager.SetSkillIcon(m_renZhuSkillIcon, skill.Icon);

        // desc
        string desc = UITool.GetPassiveDesc(skill);
        UIManager.SetLabel(m_renZhuSkillDesc, desc);

        // get
        UIManager.SetLabel(m_renZhuArtifactGetPath, data.Getpath);
    }

    /// <summary>
    /// 切换到八卦炉神器认主的法器
    /// </summary>
    private void SwitchBaGuaLuShenQiRenZhu(GameObject go)
    {
        int childIndex = 5011; //神器认主 - 蜂尾 - 蜂尾介绍
        // Unlike the normal case, every BaGuaLu artifact opens the same fixed FuLi child.
        UIManager.AddCacheUIInfoToUI(UIInfo.FuLi, childIndex);
        UIManager.ShowUI(UIInfo.FuLi);
    }

    //右侧话八卦介绍
    private void ShowBaGuaLuSkillDescPanel()
    {
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (data == null)
            return;

        SkillDescPanel.SetActive(false);
        SkillDescBaGuaLuPanel.SetActive(true);
        
        // The VIP note belongs to this view only. ShowNormalSkillDescPanel and CloseAllPanel hide
        // it again.
        BGLVipDesc.SetActive(true);
        
        Tab_PassiveSkillBase skill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(data.PassiveSkillList[0]);
        if (skill == null)
            return;

        // name
        UIManager.SetLabel(SkillName, skill.Name);
        UIManager.SetSkillIcon(SkillIcon, skill.Icon);

        // desc
        string skillDesc = UITool.GetPassiveDesc(skill);
        UIManager.SetLabel(BGLSkillDesc, skillDesc);

        // get
        UIManager.SetLabel(BGLArtifactGetPath, data.Getpath);
        UIEventListener.Get(BGLArtifactGetPath.gameObject).onClick = SwitchBaGuaLuShenQiRenZhu;

        // content
        int level = 0;
        long exp = 0;
        SMDArtifactUnit unit = ArtifactData.GetArtifactUnitById(CurId);
        if (unit != null)
        {
            level = unit.Level;
            exp = unit.Exp;
        }

        bool isActive = ArtifactData.IsArtifactActivated(CurId);
        // VIP levels below 4 hide the exp numbers. For an activated artifact they also show the
        // VIP prompt and button.
        bool isVipTooLow = GameManager.gameManager.PlayerDataPool.VipLvl < 4;

        //level
        UIManager.SetLabel(BGLLevel, level.ToString());

        //attr
        Tab_ArtifactBaseLevelUpSpecial levelupDataCur =
            DataInstance<Tab_ArtifactBaseLevelUpSpecial>.Instance.GetDataById(CurId * 10000 + level);
        // Rows are keyed CurId * 10000 + level, so artifact 12 at level 3 reads row 120003, and
        // the next level is the following id, 120004. A missing current row stops the render here,
        // and a missing next row marks the level as full.
        if (levelupDataCur == null)
            return;
        Tab_ArtifactBaseLevelUpSpecial levelupDataNext =
            DataInstance<Tab_ArtifactBaseLevelUpSpecial>.Instance.GetDataById(levelupDataCur.Id + 1);

        bool isBSLevelFull = (levelupDataNext == null);

        //exp
        float rate = exp / (float)levelupDataCur.Exp;
        // rate is exp divided by the level's requirement, so 250 of 1000 gives 0.25. At full level
        // the bar is forced to 1 instead.
        BGLExp.Set(rate, true);
        if (isBSLevelFull)
            BGLExp.Set(1f, true);

        // BGLExpEffect Port
        BGLExpEffect.transform.localPosition = new Vector3(BGLCurExp.minWidth + (BGLCurExp.width - BGLCurExp.minWidth) * rate, 0f, 0f);
        // The effect sits at the end of the filled part, at x = minWidth + (width - minWidth) *
        // rate. With minWidth 10, width 210 and rate 0.25 it lands at 60. It is hidden while rate
        // is zero.
        BGLExpEffect.SetActive(rate > float.Epsilon);

        //BGLExpLabel
        var sb = MyStrBuilder.Get();
        // The exp text uses colour tags, one colour for the current value and another for "/" and
        // the requirement, both formatted by Utils.GetHpString. The label is hidden at full level
        // or when VIP is below 4.
        sb.Append("[FBFFFF]");
        sb.Append(Utils.GetHpString(exp));
        sb.Append("[B8D7FF]");
        sb.Append("/");
        sb.Append(Utils.GetHpString(levelupDataCur.Exp));
        var expStr = sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(BGLExpLabel, expStr);
        BGLExpLabel.gameObject.SetActive(!isBSLevelFull && !isVipTooLow);

        // The current value comes from the first attribute slot. The next label shows the gain to
        // the next level, so 100 now and 130 next displays +30.
        UIManager.SetLabel(BGLCurAttrValue, (levelupDataCur.AttrValueList[0]).ToString());
        BGLNextAttrValue.gameObject.SetActive(!isBSLevelFull);
        if (!isBSLevelFull)
        {
            sb = MyStrBuilder.Get();
            sb.Append("+");
            sb.Append(levelupDataNext.AttrValueList[0] - levelupDataCur.AttrValueList[0]);
            expStr = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(BGLNextAttrValue, expStr);
        }

        UIManager.SetLabel(BGLDesc, StrDictionary.GetClientDictionaryString(11914));

        // These prompts show only when the artifact is active and VIP is below 4.
        BGLUnActiveLabel.gameObject.SetActive(isActive && isVipTooLow);
        BGLUnActiveDesc.gameObject.SetActive(isActive && isVipTooLow);
        BGLAddVipBtn.gameObject.SetActive(isActive && isVipTooLow);
        if (isActive && isVipTooLow)
        {
            UIManager.SetLabel(BGLUnActiveDesc, StrDictionary.GetClientDictionaryString(11915));
        }

        // The quick-challenge button is hidden here for BaGuaLu, but ShowDescPanel sets it again
        // after this method returns.
        GotoCopySceneBtn.SetActive(false);
    }

    /// <summary>
    /// 八卦炉神器认主法器详细
    /// </summary>
    private void ShowBaGuaLuSkillRenZhuDescPanel()
    {
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (data == null)
            return;

        // Same computation as ShowBaGuaLuSkillDescPanel, written to the m_renZhu widgets. Here the
        // get-path label gets no click handler and no VIP note is toggled.
        m_renZhuSkillDescPanel.SetActive(false);
        m_renZhuSkillDescBaGuaLuPanel.SetActive(true);

        Tab_PassiveSkillBase skill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(data.PassiveSkillList[0]);
        if (skill == null)
            return;

        // name
        UIManager.SetLabel(m_renZhuSkillName, skill.Name);
        UIManager.SetSkillIcon(m_renZhuSkillIcon, skill.Icon);

        // desc
        string skillDesc = UITool.GetPassiveDesc(skill);
        UIManager.SetLabel(m_renZhuBGLSkillDesc, skillDesc);

        // get
        UIManager.SetLabel(m_renZhuBGLArtifactGetPath, data.Getpath);

        // content
        int level = 0;
        long exp = 0;
        SMDArtifactUnit unit = ArtifactData.GetArtifactUnitById(CurId);
        if (unit != null)
        {
            level = unit.Level;
            exp = unit.Exp;
        }

        bool isActive = ArtifactData.IsArtifactActivated(CurId);
        bool isVipTooLow = GameManager.gameManager.PlayerDataPool.VipLvl < 4;

        //level
        UIManager.SetLabel(m_renZhuBGLLevel, level.ToString());

        //attr
        Tab_ArtifactBaseLevelUpSpecial levelupDataCur =
            DataInstance<Tab_ArtifactBaseLevelUpSpecial>.Instance.GetDataById(CurId * 10000 + level);
        if (levelupDataCur == null)
            return;
        Tab_ArtifactBaseLevelUpSpecial levelupDataNext =
            DataInstance<Tab_ArtifactBaseLevelUpSpecial>.Instance.GetDataById(levelupDataCur.Id + 1);

        bool isBSLevelFull = (levelupDataNext == null);

        //exp
        float rate = exp / (float)levelupDataCur.Exp;
        m_renZhuBGLExp.Set(rate, true);
        if (isBSLevelFull)
            m_renZhuBGLExp.Set(1f, true);

        // BGLExpEffect Port
        m_renZhuBGLExpEffect.transform.localPosition = new Vector3(m_renZhuBGLCurExp.minWidth + (m_renZhuBGLCurExp.width - m_renZhuBGLCurExp.minWidth) * rate, 0f, 0f);
        m_renZhuBGLExpEffect.SetActive(rate > float.Epsilon);

        //BGLExpLabel
        var sb = MyStrBuilder.Get();
        sb.Append("[FBFFFF]");
        sb.Append(Utils.GetHpString(exp));
        sb.Append("[B8D7FF]");
        sb.Append("/");
        sb.Append(Utils.GetHpString(levelupDataCur.Exp));
        var expStr = sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(m_renZhuBGLExpLabel, expStr);
        m_renZhuBGLExpLabel.gameObject.SetActive(!isBSLevelFull && !isVipTooLow);

        UIManager.SetLabel(m_renZhuBGLCurAttrValue, (levelupDataCur.AttrValueList[0]).ToString());
        m_renZhuBGLNextAttrValue.gameObject.SetActive(!isBSLevelFull);
        if (!isBSLevelFull)
        {
            sb = MyStrBuilder.Get();
            sb.Append("+");
            sb.Append(levelupDataNext.AttrValueList[0] - levelupDataCur.AttrValueList[0]);
            expStr = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(m_renZhuBGLNextAttrValue, expStr);
        }

        UIManager.SetLabel(m_renZhuBGLDesc, StrDictionary.GetClientDictionaryString(11914));

        m_renZhuBGLUnActiveLabel.gameObject.SetActive(isActive && isVipTooLow);
        m_renZhuBGLUnActiveDesc.gameObject.SetActive(isActive && isVipTooLow);
        m_renZhuAddVipBtn.gameObject.SetActive(isActive && isVipTooLow);
        if (isActive && isVipTooLow)
        {
            UIManager.SetLabel(m_renZhuBGLUnActiveDesc, StrDictionary.GetClientDictionaryString(11915));
        }

        m_renZhuGotoCopySceneBtn.SetActive(false);
    }

    private void SetGetState(int nId)
    {
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (data == null)
        {
            return;
        }
        
        // 法器自身等级需求
        int selfLvlLimit = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;

        // selfLvlLimit holds the player's level. Grey is the default hint colour; only the
        // challenge-ready case turns it green.
        string getStateColor = ColorManager.ItemQualityColor[(int)ColorManager.ItemQualityColorIndex.Grey];
        string getStateDesc = null;

        // 1、开启状态：已开启
        if (ArtifactData.IsArtifactActivated(nId))
        {
            // When the artifact is activated, both hint labels are hidden and the activated mark
            // shows. For BaGuaLu the mark also needs VIP 4 or above.
            ArtifactGetState.gameObject.SetActive(false);
            BGLArtifactGetState.gameObject.SetActive(false);
            ArtifactActived.gameObject.SetActive(true);

            // 《八卦炉》、《八褂炉》的开启状态显示需要vip4
            if (data.LevelUpType == (int)CompetitionType.BaGuaLu)
            {
                if (GameManager.gameManager.PlayerDataPool.VipLvl < 4)
                {
                    ArtifactActived.gameObject.SetActive(false);
                }
            }

            return;
        }

        // 2、开启状态：未开启
        {
            // a.神器是否开启
            ArtifactGetState.gameObject.SetActive(true);
            // When the artifact is not activated, the hint is picked by priority and the first
            // case that applies wins.
            BGLArtifactGetState.gameObject.SetActive(false);
            ArtifactActived.gameObject.SetActive(false);

            // a-1 依次开启
            Tab_ArtifactBase lastOne = GetLastArtifact(nId);
            // An earlier artifact of the same class that is still locked comes first, and the hint
            // names it, since artifacts open in sequence.
            if (lastOne != null && lastOne.Class == data.Class && !ArtifactData.IsArtifactActivated(lastOne.Id))
            {
                getStateDesc = StrDictionary.GetClientDictionaryString(11906, lastOne.Name);
            }
            // a-2 神器[通用]
            else if (data.Class == (int)global::ArtifactTypeDefine.ShenQi)
            {
                // a-2-1 可以挑战任务了
                if (CanGotoCopyScene(CurId) && data.LevelLimit <= selfLvlLimit)
                {
                    // If the mission is held, the artifact is inactive and the player's level is
                    // at least LevelLimit, a green hint invites the challenge.
                    getStateDesc = StrDictionary.GetClientDictionaryString(11905); //可通过挑战 [直销] 任务开启
                    getStateColor = ColorManager.ItemQualityColor[(int)ColorManager.ItemQualityColorIndex.Green];
                }
                // a-2-2 不能挑战任务
                else
                {
                    // 前往挑战
                    if (lastOne == null) // 是第一个的情况下指向该任务
                    {
                        // The first artifact in its list has no predecessor, so its hint gives the
                        // minimum level from its own mission's limit row.
                        Tab_MissionBase missionBaseData = DataInstance<Tab_MissionBase>.Instance.GetDataById(data.MissionID);
                        if (missionBaseData != null)
                        {
                            Tab_MissionLimit missionLimitData = DataInstance<Tab_MissionLimit>.Instance.GetDataById(missionBaseData.LimitID);
                            if (missionLimitData != null)
                                getStateDesc = StrDictionary.GetClientDictionaryString(11910, missionLimitData.LowLevel);
                        }
                    }
                    else
                    {
                        // Otherwise the previous artifact's mission state decides.
                        // MissionDoubleDone names that mission through text 11913, and any other
                        // state asks for LevelLimit through text 11907.
                        EMission_State missionState = GameManager.gameManager.MissionManager.GetMissionState(lastOne.MissionID);
                        // 特殊处理 - 任务是"任务完成"
                        if (missionState == EMission_State.MissionDoubleDone)
                        {
                            Tab_MissionBase missionBaseData = DataInstance<Tab_MissionBase>.Instance.GetDataById(lastOne.MissionID);
                            if (missionBaseData != null)
                            {
                                Tab_MissionDictionary dicData = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(lastOne.MissionID);
                                if (dicData != null)
                                {
                                    getStateDesc = StrDictionary.GetClientDictionaryString(11913, dicData.MissionName);
                                }
                            }
                        }
                        // a-2-2-2 等级不够
                        else
                        {
                            getStateDesc = StrDictionary.GetClientDictionaryString(11907, Utils.GetLvlString(data.LevelLimit));
                        }
                    }
                }
            }
            // a-3 神兵
            else if (data.Class == (int)global::ArtifactTypeDefine.ShenBing)
            {
                // ShenBing hints compare the player's level with UnlockParam of function row 145.
                // Below it, text 11909 names that level; at or above it, text 11908 is used.
                Tab_FunctionBase fbData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(145);
                if (fbData != null)
                {
                    if (fbData.UnlockParam > selfLvlLimit)
                    {
                        getStateDesc = StrDictionary.GetClientDictionaryString(11909, fbData.UnlockParam);
                    }
                    else
                    {
                        getStateDesc = StrDictionary.GetClientDictionaryString(11908);
                    }
                }
            }

            string desc = null;
            // Classes that match no case leave getStateDesc null, which becomes an empty label. A
            // hint that was set is wrapped in parentheses before colouring.
            if (getStateDesc == null)
            {
                desc = string.Empty;
            }
            else
            {
                var sb = MyStrBuilder.Get();
                sb.Append("(");
                sb.Append(getStateDesc);
                sb.Append(")");
                var tmp = sb.ToString();
                MyStrBuilder.Recycle(sb);

                desc = tmp;
            }

            // BaGuaLu artifacts write the hint to the BaGuaLu label, and all others write it to
            // the normal one.
            if (data.LevelUpType == (int)CompetitionType.BaGuaLu)
            {
                UIManager.SetLabel(BGLArtifactGetState, ChatTool.SetTextColor(getStateColor, desc));
            }
            else
            {
                UIManager.SetLabel(ArtifactGetState, ChatTool.SetTextColor(getStateColor, desc));
            }
        }
    }

    private void SetRenZhuPanelGetState(int nId)
    {
        // Follows the same priority rules as SetGetState, written to the m_renZhu labels. Here the
        // activated mark has no VIP condition, and the hint is built in an else branch instead of
        // after an early return.
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (data == null)
        {
            return;
        }

        // 法器自身等级需求
        int selfLvlLimit = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;

        string getStateColor = ColorManager.ItemQualityColor[(int)ColorManager.ItemQualityColorIndex.Grey];
        string getStateDesc = null;

        // 1、开启状态：已开启
        if (ArtifactData.IsArtifactActivated(nId))
        {
            m_renZhuArtifactGetState.gameObject.SetActive(false);
            m_renZhuBGLArtifactGetState.gameObject.SetActive(false);
            m_renZhuArtifactActived.gameObject.SetActive(true);
        }
        // 2、开启状态：未开启
        else
        {
            // a.神器是否开启
            m_renZhuArtifactGetState.gameObject.SetActive(true);
            m_renZhuBGLArtifactGetState.gameObject.SetActive(false);
            m_renZhuArtifactActived.gameObject.SetActive(false);

            // a-1 依次开启
            Tab_ArtifactBase lastOne = GetLastArtifact(nId);
            if (lastOne != null && lastOne.Class == data.Class && !ArtifactData.IsArtifactActivated(lastOne.Id))
            {
                getStateDesc = StrDictionary.GetClientDictionaryString(11906, lastOne.Name);
            }
            // a-2 神器[通用]
            else if (data.Class == (int)global::ArtifactTypeDefine.ShenQi)
            {
                // a-2-1 可以挑战任务了
                if (CanGotoCopyScene(CurId) && data.LevelLimit <= selfLvlLimit)
                {
                    getStateDesc = StrDictionary.GetClientDictionaryString(11905); //可通过挑战 [直销] 任务开启
                    getStateColor = ColorManager.ItemQualityColor[(int)ColorManager.ItemQualityColorIndex.Green];
                }
                // a-2-2 不能挑战任务
                else
                {
                    // 前往挑战
                    if (lastOne == null) // 是第一个的情况下指向该任务
                    {
                        Tab_MissionBase missionBaseData = DataInstance<Tab_MissionBase>.Instance.GetDataById(data.MissionID);
                        if (missionBaseData != null)
                        {
                            Tab_MissionLimit missionLimitData = DataInstance<Tab_MissionLimit>.Instance.GetDataById(missionBaseData.LimitID);
                            if (missionLimitData != null)
                                getStateDesc = StrDictionary.GetClientDictionaryString(11910, missionLimitData.LowLevel);
                        }
                    }
                    else
                    {
                        EMission_State missionState = GameManager.gameManager.MissionManager.GetMissionState(lastOne.MissionID);
                        // 特殊处理 - 任务是"任务完成"
                        if (missionState == EMission_State.MissionDoubleDone)
                        {
                            Tab_MissionBase missionBaseData = DataInstance<Tab_MissionBase>.Instance.GetDataById(lastOne.MissionID);
                            if (missionBaseData != null)
                            {
                                Tab_MissionDictionary dicData = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(lastOne.MissionID);
                                if (dicData != null)
                                {
                                    getStateDesc = StrDictionary.GetClientDictionaryString(11913, dicData.MissionName);
                                }
                            }
                        }
                        // a-2-2-2 等级不够
                        else
                        {
                            getStateDesc = StrDictionary.GetClientDictionaryString(11907, Utils.GetLvlString(data.LevelLimit));
                        }
                    }
                }
            }
            // a-3 神兵
            else if (data.Class == (int)global::ArtifactTypeDefine.ShenBing)
            {
                Tab_FunctionBase fbData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(145);
                if (fbData != null)
                {
                    if (fbData.UnlockParam > selfLvlLimit)
                    {
                        getStateDesc = StrDictionary.GetClientDictionaryString(11909, fbData.UnlockParam);
                    }
                    else
                    {
                        getStateDesc = StrDictionary.GetClientDictionaryString(11908);
                    }
                }
            }

            var sb = MyStrBuilder.Get();
            sb.Append("(");
            sb.Append(getStateDesc);
            sb.Append(")");
            var desc = sb.ToString();
            MyStrBuilder.Recycle(sb);

            if (data.LevelUpType == (int)CompetitionType.BaGuaLu)
            {
                UIManager.SetLabel(m_renZhuBGLArtifactGetState, ChatTool.SetTextColor(getStateColor, desc));
            }
            else
            {
                UIManager.SetLabel(m_renZhuArtifactGetState, ChatTool.SetTextColor(getStateColor, desc));
            }
        }
    }

    private Tab_ArtifactBase GetLastArtifact(int nId)
    {
        // Returns the entry just before nId in the manager's same-type list. It returns null when
        // nId is first, absent, or the list itself is null.
        List<int> nList = Singleton<ArtifactManager>.Instance.GetSameTypeArtifactListById(nId);
        Tab_ArtifactBase data = null;
        if (nList != null)
        {
            for (int i = 0; i < nList.Count; i++)
            {
                if (nId == nList[i])
                {
                    if (i == 0)
                    {
                        data = null;
                    }
                    else
                    {
                        data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nList[i - 1]);
                    }
                    break;
                }
            }
        }

        return data;
    }

    /// <summary>
    /// 显示培养界面
    /// </summary>
    private void ShowLevelUpPanle(bool isLevelUp)
    {
        LevelUpPanel.SetActive(true);
        Tab_ArtifactBase tmpCurArtifactBase = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (tmpCurArtifactBase == null || (int)global::ArtifactTypeDefine.ShenQi != tmpCurArtifactBase.Class)
        {
            return;
        }

        // An unowned artifact is shown at level 1 with the unlock title.
        int nCurLevel = 1;
        SMDArtifactUnit unit = ArtifactData.GetArtifactUnitById(CurId);
        if (unit != null)
        {
            nCurLevel = unit.Level;
        }

        //标题
        LevelUpTitle.SetActive(false);
        UnLockTitle.SetActive(unit == null);
        GrowUpTitle.SetActive(false);

        // Level rows are keyed CurId * 1000 + level, so artifact 12 at level 5 reads row 12005 and
        // its next level reads 12006. Without a next row the artifact is at max level.
        int nLevelUpId = CurId * 1000 + nCurLevel;
        Tab_ArtifactBaseLevelUp dataCur = DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(nLevelUpId);
        if (dataCur == null)
        {
            return;
        }

        Tab_ArtifactBaseLevelUp dataNext = DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(nLevelUpId + 1);
        bool bLevelFull = (dataNext == null);
        UnLockSkillDesc.gameObject.SetActive(false);

        LevelUpBtn.SetActive(true);
        GrowUpBtn.SetActive(false);

        LevelUpItemTitle.SetActive(true);
        GrowUpItemTitle.SetActive(false);

        // bUp marks that the next level is one of LevelConditionList, the levels that unlock a
        // skill. In that case the grow-up button and titles replace the level-up ones. With
        // conditions 10, 20, 30 and 40 and level 9, the next level 10 sets bUp.
        bool bUp = false;
        if (!bLevelFull)
        {
            for (int i = 0; i < tmpCurArtifactBase.LevelConditionList.Count; i++)
            {
                if (tmpCurArtifactBase.LevelConditionList[i] == nCurLevel + 1)
                {
                    bUp = true;
                    break;
                }
            }

            UnLockSkillDesc.gameObject.SetActive(bUp);
            LevelUpBtn.SetActive(!bUp);
            GrowUpBtn.SetActive(bUp);
            GrowUpTitle.SetActive(bUp);
            LevelUpTitle.SetActive(!bUp && unit != null);
            LevelUpItemTitle.SetActive(!bUp);
            GrowUpItemTitle.SetActive(bUp);
        }
        else
        {
            LevelUpTitle.SetActive(true);
        }
        // When a grow-up is due, each arrow tween is started and then reset to its beginning.
        if (bUp)
        {
            for (int i = 0; i < ArrowList.Length; i++)
            {
                ArrowList[i].PlayForward();
                ArrowList[i].ResetToBeginning();
            }
        }

        UIManager.SetLabel(LevelLabel,nCurLevel.ToString());
        NextLevel.gameObject.SetActive(!bLevelFull);
        if (!bLevelFull)
        {
            UIManager.SetLabel(NextLevel, string.Format("{0}",(nCurLevel + 1).ToString()));
        }

        // Attribute rows follow dataCur slot by slot, and a negative id skips a slot. Rows from
        // nAttrNum onward are hidden after the loop.
        int nAttrNum = 0;
        for (int i = 0; i < AttrList.Length; i++)
        {
            AttrList[i].gameObject.SetActive(true);
            if (i < dataCur.AttrIdList.Count)
            {
                int nAttrId = dataCur.AttrIdList[i];
                if (nAttrId < 0)
                {
                    continue;
                }

                int nAttrValue = dataCur.AttrValueList[i];
                int nAddValue = 0;

                // nAddValue is the gain to the next level. The "Next" label shows only for a
                // positive gain below max level.
                if (!bLevelFull)
                {
                    nAddValue = dataNext.AttrValueList[i] - nAttrValue;
                }


                nAttrNum++;
                //属性名字 
                Transform Tr = AttrList[i].Find("Attr");
                if (Tr != null)
                {
                    UILabel mLabel = Tr.GetComponent<UILabel>();
                    UIManager.SetLabel(mLabel, UIManager.GetAttrNameById(nAttrId));
                    UITool.AdjustLabelXSpace(mLabel, "：");
                }

                Tr = AttrList[i].Find("Value");
                if (Tr != null)
                {
                    UIManager.SetLabel(Tr.GetComponent<UILabel>(), UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId).Trim());
                }

                Tr = AttrList[i].Find("Next");
                if (Tr != null)
                {
                    Tr.gameObject.SetActive(!bLevelFull && nAddValue > 0);
                    if (!bLevelFull && nAddValue > 0)
                    {
                        UIManager.SetLabel(Tr.GetComponent<UILabel>(), 
                            UIManager.GetAttrValueStringIncOrDel(nAddValue, (EPropertyType)nAttrId).Trim());
                    }
                }
            }
        }
        // After a level-up, the row for oldLevel is compared with the current one. Effect 0
        // replays unconditionally, and effect i replays when attribute slot i - 1 grew. A rise
        // from level 5 to 6 on artifact 12 compares rows 12005 and 12006.
        if (isLevelUp && !bLevelFull)
        {
            Tab_ArtifactBaseLevelUp dataLast =
            DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(CurId * 1000 + oldLevel);
            if (dataLast != null)
            {
                for (int i = 0; i < AttrEffectParent.Length; i++)
                {
                    if (i == 0)
                    {
                        AttrEffectParent[i].SetActive(false);
                        AttrEffectParent[i].SetActive(true);
                    }
                    else
                    {
                        int nLastValue = dataLast.AttrValueList[i - 1];
                        int nAddValue = 0;
                        nAddValue = dataCur.AttrValueList[i - 1] - nLastValue;
                        if (nAddValue > 0)
                        {
                            AttrEffectParent[i].SetActive(false);
                            AttrEffectParent[i].SetActive(true);
                        }
                    }
                }

                // Switching off and on restarts the consumed-item effect. The level-up effect is
                // spawned through EffectManager under LevelUpEffectParent.
                DelItemEffectParent.SetActive(false);
                DelItemEffectParent.SetActive(true);

                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_dengjitisheng_01_02", LevelUpEffectParent, 0, "artifact_LevelUpEffect", 1000);
            }


        }

        for (int i = nAttrNum; i < AttrList.Length; i++)
        {
            AttrList[i].gameObject.SetActive(false);
        }

        // At max level, the cost item and button give way to the max-level mark.
        MaxLevel.SetActive(bLevelFull);
        ButtonGo.SetActive(!bLevelFull);
        if (!bLevelFull)
        {
            // The cost item reuses ItemCtrl's current CItem when there is one, cleared and
            // refilled. Its count is what the backpack holds, and SetNeedCount receives the row's
            // CostItemCount.
            int nNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataCur.CostItemId);
            CItem costItem = ItemCtrl.Item;
            if (costItem == null)
            {
                costItem = new CItem();
            }
            costItem.CleanUp();
            costItem.ItemId = dataCur.CostItemId;
            costItem.ItemCount = nNum;
            ItemCtrl.SetNeedCount(dataCur.CostItemCount, true, false);
            ItemCtrl.ChangeItem(costItem, m_ArtifactItemCtrlBitNum);
            ItemCtrl.SetBtnOnClickNoneBtn();
        }

        // The base skill uses PassiveSkillList[0]. Its object is renamed to the skill id for
        // OnSkillBtnClick, and its lock, labelled "1" plus m_Ji, shows only while the artifact is
        // unowned.
        Tab_PassiveSkillBase skillData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tmpCurArtifactBase.PassiveSkillList[0]);
        if (skillData != null)
        {
            FirstSkill.name = skillData.ID.ToString();
            Transform skillIconTr = FirstSkill.Find("Icon");
            if (skillIconTr != null)
            {
                UIManager.SetSkillIcon(skillIconTr.GetComponent<UISprite>(), skillData.Icon);
            }
            skillIconTr = FirstSkill.Find("FirstLock");
            if (skillIconTr != null)
            {
                skillIconTr.gameObject.SetActive(unit == null);
                Transform skillNumTr = skillIconTr.Find("Level");
                if (skillNumTr != null)
                {
                    var sb = MyStrBuilder.Get();
                    sb.Append("1");
                    sb.Append(m_Ji);
                    var tmp = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    UIManager.SetLabel(skillNumTr.GetComponent<UILabel>(), tmp);
                }
            }
            skillIconTr = FirstSkill.Find("Lock2");
            if (skillIconTr != null)
            {
                skillIconTr.gameObject.SetActive(false);
            }

        }

        // Unlockable skills pair LevelAddPassiveSkillList[i] with LevelConditionList[i] for up to
        // four slots. isNext marks the first locked skill: for an owned artifact, that skill gets
        // the Lock2 progress overlay and no Lock, while later locked skills show Lock. Lock is
        // evaluated before the Lock2 step clears isNext, which is why the first locked skill skips
        // it. For an unowned artifact, every skill shows Lock and none shows Lock2.
        bool isNext = true;
        int finalLevel = 1;
        for (int i = 0; i < SkillList.Length; i++)
        {
            if (i >= tmpCurArtifactBase.LevelAddPassiveSkillList.Count) break;

            // 技能个数与等级条件个数不一样
            int nId = tmpCurArtifactBase.LevelAddPassiveSkillList[i];
            SkillList[i].name = nId.ToString();
            skillData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(nId);
            if (skillData == null)
            {
                continue;
            }

            Transform SkillIconTr = SkillList[i].Find("Icon");
            if (SkillIconTr != null)
            {
                UIManager.SetSkillIcon(SkillIconTr.GetComponent<UISprite>(), skillData.Icon);
            }

            SkillIconTr = SkillList[i].Find("Lock");
            if (SkillIconTr != null)
            {
                if (unit != null)
                {
                    SkillIconTr.gameObject.SetActive(nCurLevel < tmpCurArtifactBase.LevelConditionList[i] && !isNext);
                }
                else
                {
                    SkillIconTr.gameObject.SetActive(true);
                }

                Transform skillNumTr = SkillIconTr.Find("Level");
                if (skillNumTr != null)
                {
                    UIManager.SetLabel(skillNumTr.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(1672035, tmpCurArtifactBase.LevelConditionList[i]));
                }
            }

            SkillIconTr = SkillList[i].Find("Lock2");
            if (SkillIconTr != null)
            {
                if (nCurLevel >= tmpCurArtifactBase.LevelConditionList[i])
                {
                    finalLevel = tmpCurArtifactBase.LevelConditionList[i];
                    SkillIconTr.gameObject.SetActive(false);
                }
                else
                {
                    if (unit != null)
                    {
                        SkillIconTr.gameObject.SetActive(isNext);
                        isNext = false;
                    }
                    else
                    {
                        SkillIconTr.gameObject.SetActive(false);
                    }
                }

                if (SkillIconTr.gameObject.activeSelf)
                {
                    if (isLevelUp)
                    {
                        SkillEffectList[i].gameObject.SetActive(false);
                        SkillEffectList[i].gameObject.SetActive(true);
                    }
                    // Progress toward the unlock level is (level - 1) / (condition - 1). Level 6
                    // toward condition 11 gives 0.5, so the overlay fill becomes 0.5 and the label
                    // reads 50%.
                    float rate = (nCurLevel - 1) / (float)(tmpCurArtifactBase.LevelConditionList[i] - 1);
                    UISprite sprite = SkillIconTr.GetComponent<UISprite>();
                    sprite.fillAmount = 1f - rate;
                    Transform skillNumTr = SkillIconTr.Find("Label");
                    if (skillNumTr != null)
                    {
                        var sb = MyStrBuilder.Get();
                        sb.Append((int)(rate * 100));
                        sb.Append("%");
                        var tmp = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        UIManager.SetLabel(skillNumTr.GetComponent<UILabel>(), tmp);
                    }

                    skillNumTr = SkillIconTr.Find("Level");
                    if (skillNumTr != null)
                    {
                        UIManager.SetLabel(skillNumTr.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(1672035, tmpCurArtifactBase.LevelConditionList[i]));
                    }
                }
            }
            // When this render follows a level-up that reached a skill's condition exactly, the
            // unlock effect moves onto that skill and replays. A rise from oldLevel 9 to level 10
            // with condition 10 triggers it.
            if (isLevelUp && nCurLevel != oldLevel)
            {
                if (nCurLevel == tmpCurArtifactBase.LevelConditionList[i])
                {
                    SkillUnLockEffectParent.transform.localPosition = SkillList[i].transform.localPosition;
                    SkillUnLockEffectParent.SetActive(false);
                    SkillUnLockEffectParent.SetActive(true);
                }
            }
        }

        // Red points on both cultivation buttons follow ArtifactData.CanShowRedPoint and stay off
        // for an unowned artifact.
        bool bShow = false;
        if (unit == null)
        {
            bShow = false;
        }
        else
        {
            bShow = ArtifactData.CanShowRedPoint(unit.Id);
        }
        SetLeftBtnRedPoint(bShow);
    }

    /// <summary>
    /// 设置培养按钮上的红点
    /// </summary>
    /// <param name="show"></param>
    private void SetLeftBtnRedPoint(bool show)
    {
        LevelUpRedPoint.SetActive(show);
        GrowUpRedPoint.SetActive(show);
    }

    /// <summary>
    /// 更新神器的战斗力显示
    /// </summary>
    void UpdateShenQiCombat()
    {
        // Uses level 1 for an unowned artifact, with the same CurId * 1000 + level key as the
        // cultivation rows.
        int curLevel = 1;
        SMDArtifactUnit unit = ArtifactData.GetArtifactUnitById(CurId);
        if (unit != null)
        {
            curLevel = unit.Level;
        }

        Tab_ArtifactBaseLevelUp dataCur = DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(CurId * 1000 + curLevel);
        if (dataCur == null) return;

        float combatValue = 0.0f;
        // Combat power is the sum of each value times the ratio from Tab_AttrPowerBase. This loop
        // reads up to as many slots as AttrList holds, skipping empty slots.
        for (int i = 0; i < AttrList.Length && i < dataCur.AttrIdList.Count; i++)
        {
            int nAttrId = dataCur.AttrIdList[i];
            if (nAttrId < 0)
            {
                continue;
            }
            int nAttrValue = dataCur.AttrValueList[i];
            combatValue += nAttrValue * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(nAttrId).Ratio;
        }
        // Values 100 at ratio 2.5 and 50 at ratio 4 sum to 450. The float total is truncated to
        // long for display.
        m_CombatShow.SetCombat((long)combatValue, false, true);
    }

    /// <summary>
    /// 天梯神器处理
    /// </summary>
    private void ShowLadderPanel()
    {
        LadderPanel.SetActive(true);

        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (data == null)
        {
            return;
        }

        UIManager.SetLabel(LadderArtifactTitle, data.Title);
        UIManager.SetLabel(LadderArtifactDesc, StrDictionary.GetClientDictionaryString(data.DescId));

        // Exactly one of these three sub-panels is turned back on below.
        BeginPanel.SetActive(false);
        EndPanel.SetActive(false);
        AttrPanel.SetActive(false);

        // 判断该神器是否激活
        SMDArtifactUnit unit = ArtifactData.GetArtifactUnitById(CurId);
        // 是否天梯起始神器
        int beginArtifactId = ArtifactData.GetLadderBeginArtifactId();
        // 1.如果是天梯起始神器
        if (beginArtifactId == CurId)
        {
            // The ladder start artifact here comes from ArtifactData.GetLadderBeginArtifactId, not
            // from GetLadderBeginData.
            BeginPanel.SetActive(true);
            UIManager.SetLabel(LadderBeginTitle, StrDictionary.GetClientDictionaryString(71013));
            UIManager.SetLabel(LadderBeginDesc, StrDictionary.GetClientDictionaryString(71015));
        }
        // 2.如果未解锁
        else if (unit == null || unit.Level <= 0)
        {
            // A missing unit or a level of 0 or below counts as locked.
            EndPanel.SetActive(true);
            UIManager.SetLabel(LadderEndTitle, StrDictionary.GetClientDictionaryString(71014));
            UIManager.SetLabel(LadderEndDesc, StrDictionary.GetClientDictionaryString(71016));
        }
        // 3.天梯排名中
        else
        {
            AttrPanel.SetActive(true);

            // 段位
            Tab_Ladder ladderData = DataInstance<Tab_Ladder>.Instance.GetDataById(unit.Level);
            // For ladder artifacts, the unit's Level is used as the Tab_Ladder id, which gives the
            // rank name, icon and description text.
            if (ladderData == null) return;
            UIManager.SetLabel(LadderLevel, ladderData.Name);

            // 积分
            UIManager.SetLabel(LadderScore, unit.Score.ToString());

            // 段位
            UIManager.SetSprite(LadderIcon, ladderData.RankIcon);

            // 排名
            if (unit.RankSpecified)
            {
                // The rank number is passed into the text only when the unit has it set.
                UIManager.SetLabel(LadderDesc, StrDictionary.GetClientDictionaryString(ladderData.DescStrId, unit.Rank));
            }
            else
            {
                UIManager.SetLabel(LadderDesc, StrDictionary.GetClientDictionaryString(ladderData.DescStrId));
            }

            // 基础属性
            Tab_ArtifactBaseLevelUp levelUpData = DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(CurId * 1000 + ladderData.ShenQiLevel);
            // Attributes come from the cultivation row for the rank's ShenQiLevel, keyed CurId *
            // 1000 + ShenQiLevel.
            if (levelUpData == null)
            {
                return;
            }

            // Slots 0 to 2 fill LadderAttr, each as the attribute's name text, a space and its
            // formatted value. Labels after the last filled one are hidden.
            int num = 0;
            for (int i = 0; i < LadderAttr.Length; i++)
            {
                if (i >= levelUpData.AttrIdList.Count)
                {
                    break;
                }

                int nAttrId = levelUpData.AttrIdList[i];
                if (nAttrId < 0)
                {
                    continue;
                }

                LadderAttr[i].gameObject.SetActive(true);
                var sb = MyStrBuilder.Get();
                sb.Append(StrDictionary.GetClientDictionaryString(nAttrId));
                sb.Append(" ");
                sb.Append(UIManager.GetAttrValueStringIncOrDel(levelUpData.AttrValueList[i], (EPropertyType)nAttrId));
                string desc = sb.ToString();
                MyStrBuilder.Recycle(sb);
                UIManager.SetLabel(LadderAttr[i], desc);

                num++;
            }

            for (int i = num; i < LadderAttr.Length; i++)
            {
                LadderAttr[i].gameObject.SetActive(false);
            }

            // 段位属性
            num = 0;
            for (int i = 0; i < LadderSpecialAttr.Length; i++)
            {
                // Special attributes read slots 3 and 4. With five slots both show; with four,
                // only the first shows. The title shows whenever at least one shows.
                int j = i + 3;
                if (j >= levelUpData.AttrIdList.Count)
                {
                    break;
                }

                int nAttrId = levelUpData.AttrIdList[j];
                if (nAttrId < 0)
                {
                    continue;
                }

                LadderSpecialAttr[i].gameObject.SetActive(true);
                var sb = MyStrBuilder.Get();
                sb.Append(StrDictionary.GetClientDictionaryString(nAttrId));
                sb.Append(" ");
                sb.Append(UIManager.GetAttrValueStringIncOrDel(levelUpData.AttrValueList[j], (EPropertyType)nAttrId));
                string desc = sb.ToString();
                MyStrBuilder.Recycle(sb);
                UIManager.SetLabel(LadderSpecialAttr[i], desc);

                num++;
            }

            LadderSpecialAttrTitle.SetActive(num > 0);
            for (int i = num; i < LadderSpecialAttr.Length; i++)
            {
                LadderSpecialAttr[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 显示FakeObj
    /// </summary>
    private void InitFakeObj(int nId, bool isFirstOpen)
    {
        if (FakeObj == null)
        {
            FakeObj = new FakeObject();
        }        

        // If the same model is already loaded, it is only re-shown on a first open. Otherwise it
        // is loaded, and LoadFakeObjOver runs SetObj when loading finishes.
        if (FakeObj.FakeObjectById != null && FakeObj.FakeObjectById.Id == nId)
        {
            if (FakeObj.FakeObjectById != null && isFirstOpen)
            {
                FakeObj.ShowFakeObj();
            }
        }
        else
        {
            FakeObj.initFakeObject(nId, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, LoadFakeObjOver);
        }
    }

    /// <summary>
    /// 设置左右两边按钮
    /// </summary>
    private void ResetLeftAndRightBtn()
    {
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (data == null) return;
        bool left = false, right = false;
        Tab_ArtifactBase ladderBeginData = GetLadderBeginData();
        var ListData = DataInstance<Tab_ArtifactBase>.Instance.ListData;
        // Uses the same ladder filter as OnUnitRightBtnClick. The arrows depend on ids: any
        // same-class id smaller than the current one enables left, and any larger id enables
        // right. With ids 101, 102 and 103 and 102 on show, both are enabled, and the loop stops
        // once both are found.
        for (int i = 0; i < ListData.Count; i++)
        {
            if (ladderBeginData != null && ladderBeginData.Class == ListData[i].Class && ListData[i].Index > ladderBeginData.Index)
            {
                continue;
            }

            if (ListData[i].Class == data.Class)
            {
                if (ListData[i].Id < data.Id)
                {
                    left = true;
                }
                else if (ListData[i].Id > data.Id)
                {
                    right = true;
                }
            }
            if (left && right)
            {
                break;
            }
        }
        LeftBtn.SetActive(left);
        RightBtn.SetActive(right);
    }

    /// <summary>
    /// 是否可以进入副本界面
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    private bool CanGotoCopyScene(int nId)
    {
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (data == null)
        {
            return false;
        }

        // True only when the player holds the artifact's mission and the artifact is not yet
        // activated.
        if (!GameManager.gameManager.MissionManager.IsHaveMission(data.MissionID))
        {
            return false;
        }

        if (ArtifactData.IsArtifactActivated(nId))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 属性不足
    /// </summary>
    /// <returns></returns>
    bool AttributeLess()
    {
        Tab_ArtifactBase dataArtifactBase = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (dataArtifactBase == null)
        {
            return false;
        }

        Tab_AttributeLess instance = DataInstance<Tab_AttributeLess>.Instance.GetDataById(dataArtifactBase.AttributeLessId);
        if (instance == null)
        {
            return false;
        }

        RoleAttrData mainPlayer = GameManager.gameManager.PlayerDataPool.AttrData;
        // Attack defaults to PAttack and becomes MAttack when the role's base attack type is
        // Magic. Defence is PMDefence.
        int AttackValue = mainPlayer.PAttack;
        int DefenseValue = mainPlayer.PMDefence;
        long fightingValue = mainPlayer.CombatValue;

        var menpai = DataInstance<Tab_OccupationBase>.Instance.GetDataById(mainPlayer.MenPai);
        if (menpai != null)
        {
            Tab_RoleBaseAttr role = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(menpai.RoleBaseId);

            if (role != null && role.AttackType == (int)Race.Magic)
            {
                AttackValue = mainPlayer.MAttack;
            }
        }

        // Any single value below its threshold opens the tip screen with the artifact id and the
        // threshold row id, and blocks the challenge. Missing table rows count as not lacking.
        if (AttackValue < instance.Attack || 
            DefenseValue < instance.Defence||
            fightingValue < instance.CombatPower)
        {
            UIManager.ShowUI(UIInfo.TipEnterCopyScene,
                TipEnterCopySceneUILogic.OnOpenUI, GameDefine_Globe.AttrLessCopySceneType.Artifact, CurId, dataArtifactBase.AttributeLessId);
            return true;
        }

        return false;
    }

    /// <summary>
    /// 隐藏界面
    /// </summary>
    private void ClosePanel()
    {
        IsClock = false;
        gameObject.SetActive(false);
        shenBingIntensifyScpt.SetRootObjActive(false);
    }

    /// <summary>
    /// 开关动画显示
    /// </summary>
    /// <param name="bShow"></param>
    public void PlayerTween(bool bShow)
    {
        // Also shows or hides the model texture and the ShenBing root. IsClock stays true until
        // Init finishes rendering.
        IsClock = true;
        gameObject.SetActive(bShow);
        FakeObjTexture.gameObject.SetActive(bShow);
        shenBingIntensifyScpt.SetRootObjActive(bShow);
    }

    /// <summary>
    /// 界面隐藏处理模型创建和移除
    /// </summary>
    public void HideFakeObj(bool bDestroy)
    {
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(bDestroy);
        }
    }

    /// <summary>
    /// 表面神器界面进入其他界面，记录当前神器的ID
    /// </summary>
    void SetJumpIdForReturn()
    {
        // Runs on Event_SetJumpIdForReturn and stores CurId on ArtifactManager.
        Singleton<ArtifactManager>.Instance.JumpIdForReturn = CurId;
    }

    private void SetObj(GameObject go)
    {
        if (!go)
        {
            return;
        }
        // The true arguments include inactive children, so effects that SetGray switched off are
        // still found.
        m_Renderer = go.GetComponentInChildren<SkinnedMeshRenderer>(true);
        Effectlist = go.GetComponentsInChildren<EffectSettingCollection>(true);

        // Only god weapons have a Tab_GodWeaponBase row. For them, the gray state is applied right
        // after the model loads.
        Tab_GodWeaponBase data = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(CurId);
        if (data != null)
        {
            UpdateExpUp(data.Order);
        }
    }

    /// <summary>
    /// 按钮灰白处理
    /// </summary>
    private void SetGray(bool bGray, float value = 0.0f)
    {
        //处理模型去色
        if (m_Renderer != null)
        {
            // For each material, GrayRange 0 turns graying off, and 1 turns it on with GrayValue
            // as its amount.
            for (int j = 0; j < m_Renderer.materials.Length; j++)
            {
                if (!bGray)
                {
                    m_Renderer.materials[j].SetFloat(ShaderProp.GrayRange, 0f);
                }
                else
                {
                    m_Renderer.materials[j].SetFloat(ShaderProp.GrayRange, 1.0f);
                    m_Renderer.materials[j].SetFloat(ShaderProp.GrayValue, value);
                }
            }
        }
        //处理特效
        if (Effectlist != null)
        {
            for (int i = 0; i < Effectlist.Length; i++)
            {
                // Effects are hidden while gray and shown otherwise. Only objects whose state
                // differs are toggled.
                if (Effectlist[i].gameObject.activeSelf == bGray)
                    Effectlist[i].gameObject.SetActive(!bGray);
            }
        }

    }

    /// <summary>
    /// 模型资源从灰度态替换为彩色
    /// </summary>
    private void GrayToCommon()
    {
        Tab_ArtifactBase data = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(CurId);
        if (data == null)
            return;
        // Reloads the model without the load callback, so SetObj does not run. Clearing the cached
        // renderer and effects leaves SetGray nothing to tint.
        FakeObj.initFakeObject(data.FakeobjID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow);
        m_Renderer = null;
        Effectlist = null;
    }


    //更新神兵经验
    private void UpdateExpUp(int nOrder)
    {
        Tab_GodWeaponBase data = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(CurId);
        if (data == null)
            return;

        // This is also the Event_ArtifactExpUp handler, so events for another weapon order are
        // ignored.
        if (data.Order != nOrder)
            return;
        //判断变换是否已经完成
        if (GameManager.gameManager.PlayerDataPool.m_GodEngineryLvl[nOrder] > 0)
        {
            // Once the weapon's level is above 0, a grayed model is replaced by a colored one, and
            // the flag keeps this from happening twice.
            if (bGrayState)
            {
                GrayToCommon();
                bGrayState = false;
            }
        }
        //处理灰度比例
        else
        {
            // The gray amount is the share of the level-0 row's exp still missing, read at CurId *
            // 10000. Exp 1000 with 300 gained gives 0.7.
            Tab_GodWeaponLevel dataLv = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(CurId * 10000);
            float value = (dataLv.Exp - GameManager.gameManager.PlayerDataPool.GodEngineryExp[nOrder]) / (float)dataLv.Exp;
            SetGray(true, value);
            bGrayState = true;
        }
    }

    /// <summary>
    /// 模型加载完成回调
    /// </summary>
    /// <param name="modelName"></param>
    /// <param name="resObj"></param>
    /// <param name="param1"></param>
    /// <param name="param2"></param>
    /// <param name="param3"></param>
    private void LoadFakeObjOver(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
    {
        // The model is read from FakeObj, not from resObj.
        SetObj(FakeObj.FakeObjModel);
    }

    //旺权特权相关处理
    private void CheckPrivilege()
    {
        Tab_IapGift2 privilege = null;
        var iapTemp = DataInstance<Tab_IapGift2>.Instance.ListData;
        // Uses the first IapGift2 row of the privilege type. Without one, neither the label nor
        // the button changes.
        for (int i = 0; i < iapTemp.Count; i++)
        {
            Tab_IapGift2 item = iapTemp[i];
            if (item.Type == (int)E_IapGiftType.E_IAPGIFT_TYPE_PRIVILEGE_BUY_TESSERA)
            {
                privilege = item;
                break;
            }
        }

        if (privilege == null) return;

        var rmb = DataInstance<Tab_RMB>.Instance.GetDataById(privilege.RmbIdList[0]);
        if (rmb == null) return;
        // A positive value in the mission data slot named by the first RMB row selects text
        // 40000032; zero or below selects 40000031.
        int privilegeValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmb.MDId);
        m_PrivilegeStateLabel.text = (privilegeValue > 0) ?
        StrDictionary.GetClientDictionaryString(40000032) : StrDictionary.GetClientDictionaryString(40000031);

        int worldLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
        // The button shows when the server level lies in WorldLvList[0]..WorldLvList[1] inclusive,
        // so a range of 30 to 60 with level 45 shows it.
        bool canbuy = (worldLevel >= privilege.WorldLvList[0] && worldLevel <= privilege.WorldLvList[1]);

        //界面神器不显示旺权特权
        GetAttrList().m_lstUIButton[11].gameObject.SetActive(canbuy);
    }

    private void OnClickPrivilege()
    {
        // Opens the privilege screen with 3 cached as its entry parameter.
        UIManager.AddCacheUIInfoToUI(UIInfo.PrivilegeUI, 3);
        UIManager.ShowUI(UIInfo.PrivilegeUI);
    }

    private bool CanShowBuyGift()
    {
        if (!Utils.CanShowGiftBox())
            return false;

        if (vConPurTab == null)
            return false;

        // Multiplying CurServerTime by 10000 gives DateTime ticks of 100 ns when CurServerTime is
        // in milliseconds.
        DateTime dt = new DateTime((long)ServerTimeHelper.CurServerTime * 10000);

        // The mission data value is the gift's start time. The button shows only when that time is
        // set, the current time is within ExistTime seconds of it, and some gift is still
        // purchasable.
        int actStartTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)vConPurTab.Mdid);
        if (actStartTime > 0 && dt <= Utils.GetAnsiDateTime(actStartTime).AddSeconds(vConPurTab.ExistTime) && Utils.CanShowGiftBox())
        {
            return !GiftHasAllBuy;
        }

        return false;
    }

    private void BuyGiftBtnOnClick()
    {
        // Opens the continuous-purchase screen for group 23, the same prefix that
        // GetCurrentConPurTab filters on.
        Utils.GoToConPurchaseUI(23);
    }

    //根据是否允许购买更改界面显示
    private void UpdateBuyGiftObjState(int type=-1)
    {
        m_BuyGiftObj.gameObject.SetActive(CanShowBuyGift());

        // Awake calls this with the default -1, which only sets visibility. The purchase-state
        // event passes a type, which also opens that purchase screen.
        if (type == -1)
            return;
        Utils.GoToConPurchaseUI(type);
    }

    private void RefreshTime()
    {
        if (vConPurTab == null)
            return;

        DateTime dt = new DateTime((long)ServerTimeHelper.CurServerTime * 10000);

        int actStartTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)vConPurTab.Mdid);
        // After the window ends, the label keeps its last text.
        if (dt > Utils.GetAnsiDateTime(actStartTime).AddSeconds(vConPurTab.ExistTime))
            return;

        TimeSpan ts = Utils.GetAnsiDateTime(actStartTime).AddSeconds(vConPurTab.ExistTime) - dt;
        // The label is rewritten only when the seconds part changes. The format starts at the
        // largest non-zero unit: 1 day 2 hours gives days, hours, minutes and seconds, while 45
        // seconds gives seconds only. Each number is followed by its Utils unit string.
        if (m_lastSecond != ts.Seconds)
        {
            string showTime = string.Empty;
            if (ts.Days != 0)
            {
                showTime = ts.Days.ToString() + Utils.Day + ts.Hours.ToString() + Utils.Hour + ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;
            }
            else if (ts.Hours != 0)
            {
                showTime = ts.Hours.ToString() + Utils.Hour + ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;
            }
            else if (ts.Minutes != 0)
            {
                showTime = ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;
            }
            else // == 0
            {
                showTime = ts.Seconds.ToString() + Utils.Second;
            }

            m_BuyGiftTime.text = StrDictionary.GetClientDictionaryString(3201004, showTime);
            m_lastSecond = ts.Seconds;
        }
    }

    //获取当前应优先显示的神兵直售礼包
    private void GetCurrentConPurTab()
    {
        var tabes = new List<Shark.Tab_ContinuousGiftBags>();
        var totalData = DataInstance<Tab_ContinuousGiftBags>.Instance.ListData; //所有连续礼包
        for (int i = 0; i < totalData.Count; i++)
        {
            // Gifts whose id divided by 100 is 23, such as 2301 or 2315, form the group, in table
            // order.
            if (totalData[i].Id / 100 == 23) //是否是神兵直售
            {
                tabes.Add(totalData[i]);
            }
        }

        for (int i = 0; i < tabes.Count; i++)
        {
            // The first gift still purchasable is chosen, which also records that not every gift
            // is bought.
            if (CanBuyItemByRefresh(tabes[i].RMBID))
            {
                GiftHasAllBuy = false;
                vConPurTab = tabes[i];
                break;
            }
        }

        //如果没有可以显示的 默认展示最后一个直售礼包
        if (vConPurTab == null)
        {
            // If none is purchasable and no row was chosen before, the last gift of the group is
            // kept for display, and GiftHasAllBuy is not changed.
            if (tabes.Count > 0)
            {
                vConPurTab = tabes[tabes.Count - 1];
            } 
        }
    }

    private bool CanBuyItemByRefresh(int vCurRMBID)
    {
        // A missing RMB row counts as not purchasable. Refresh types with no case of their own,
        // including -1, count as purchasable.
        var rmbTab = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (rmbTab == null)
            return false;

        bool canBuy = true;
        int missionNum = -1;
        int missionRefreshNThTimes = -1;
        int conditionTimesOrDate = 0;
        int buyTimes = 0;

        int refreshType = rmbTab.RefreshType;
        switch (refreshType)
        {
            case 1: //每周 --- 需要检测
                {
                    // A negative MDId makes the gift unavailable, since there is no slot to read
                    // the purchase count from.
                    if (rmbTab.MDId < 0)
                    {
                        canBuy = false;
                        break;
                    }
                    conditionTimesOrDate = rmbTab.LimitValue;
                    // For weekly, monthly and yearly limits, the stored number packs a period and
                    // a count. missionNum / 1000 goes to TimeCheckHelp.CheckRefreshTime, and only
                    // when missionNum / 100 equals its result is missionNum % 100 taken as the
                    // count bought. A count reaching LimitValue blocks buying, and a period that
                    // does not match leaves the gift purchasable.
                    missionNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)rmbTab.MDId);
                    missionRefreshNThTimes = TimeCheckHelp.CheckRefreshTime(missionNum / 1000, Shark.ERefreshType.ERT_Week);
                    if (missionNum / 100 == missionRefreshNThTimes)
                    {
                        buyTimes = missionNum % 100;
                        if (missionNum % 100 >= rmbTab.LimitValue)
                        {
                            canBuy = false;
                        }
                    }
                }
                break;
            case 2: //每月 --- 需要检测
                {
                    if (rmbTab.MDId < 0)
                    {
                        canBuy = false;
                        break;
                    }
                    conditionTimesOrDate = rmbTab.LimitValue;
                    missionNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)rmbTab.MDId);
                    // Same packing as the weekly case, checked against the month period.
                    missionRefreshNThTimes = TimeCheckHelp.CheckRefreshTime(missionNum / 1000, Shark.ERefreshType.ERT_Month);
                    if (missionNum / 100 == missionRefreshNThTimes)
                    {
                        buyTimes = missionNum % 100;
                        if (missionNum % 100 >= rmbTab.LimitValue)
                        {
                            canBuy = false;
                        }
                    }
                }
                break;
            case 3: //每年 --- 需要检测
                {
                    if (rmbTab.MDId < 0)
                    {
                        canBuy = false;
                        break;
                    }
                    conditionTimesOrDate = rmbTab.LimitValue;
                    missionNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)rmbTab.MDId);
                    // Same packing as the weekly case, checked against the year period.
                    missionRefreshNThTimes = TimeCheckHelp.CheckRefreshTime(missionNum / 1000, Shark.ERefreshType.ERT_Year);
                    if (missionNum / 100 == missionRefreshNThTimes)
                    {
                        buyTimes = missionNum % 100;
                        if (missionNum % 100 >= rmbTab.LimitValue)
                        {
                            canBuy = false;
                        }
                    }
                }
                break;
            case 4: //每天 --- 需要检测
            case 5: //永久 --- 需要检测
                {
                    if (rmbTab.MDId < 0)
                    {
                        canBuy = false;
                        break;
                    }
                    conditionTimesOrDate = rmbTab.LimitValue;
                    missionNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)rmbTab.MDId);
                    // Daily and permanent limits store the plain purchase count, so 2 bought with
                    // LimitValue 2 blocks buying.
                    buyTimes = missionNum;
                    if (missionNum >= rmbTab.LimitValue)
                    {
                        canBuy = false;
                    }
                }
                break;
            case -1:
            default: //不刷新 --- 不需要检测
                {
                    break;
                }
        }

        return canBuy;
    }
}
