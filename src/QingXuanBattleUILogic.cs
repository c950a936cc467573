/*
 * Drives the battlefield screen: two camp panels, a go button with a red-dot marker, and three
 * buttons that open a shop or tip panel. On enable it subscribes to three events and sends an
 * open-battlefield request. The sync event that follows reruns Init, which binds each camp object
 * to a QingXuanCampItem for its side and refreshes the red dot. Awake must fill the inspector
 * fields before OnEnable and Init run, because both use them. A join-success event plays a join
 * effect over whichever camp the player data now reports.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

class QingXuanBattleUILogic : ComponentBase
{
    private GameObject m_RedCamp;
    private GameObject m_BlueCamp;
    private UISprite m_RedPoint;

    public override void Awake()
    {
        InitInspector();
        InitVar();
        OnEnable();

        Init();
    }

    public override void OnEnable()
    {
        // Each handler registered here is removed in OnDisable with the same delegate, so the two
        // lists must stay matched when either one is edited.
        CEventManager.Instance.RegisterEvent(EEventType.Event_GC_SyncBattlefield, Init);
        CEventManager.Instance.RegisterEvent(EEventType.Event_QXuanRedBtnGoBattle, InitBtnGoRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_QXuanJoinSuccess, DoQXuanJoinSuccess);

        // The request is sent on every enable, and the sync event registered above reruns Init, so
        // the panels are rebuilt from whatever data the sync brings.
        CG_OpenBattlefield msg = new CG_OpenBattlefield();
        NetworkSystem.Instance.SendMessage(msg);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GC_SyncBattlefield, Init);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_QXuanRedBtnGoBattle, InitBtnGoRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_QXuanJoinSuccess, DoQXuanJoinSuccess);
    }

    public override void OnDestroy()
    {
        ResetVar();
        ResetInspector();
    }

    public void Init()
    {
        // CheckAndAddComp runs on every sync, so Init can run many times on the same objects. Each
        // item reads shared player data, so both show whatever that data holds at this moment.
        QingXuanCampItem comRedItem = CheckAndAddComp<QingXuanCampItem>(m_RedCamp);
        QingXuanCampItem comBlueItem = CheckAndAddComp<QingXuanCampItem>(m_BlueCamp);
        comRedItem.Init(ECSQingXuanCamp.Red);
        comBlueItem.Init(ECSQingXuanCamp.Blue);

        InitBtnGoRedPoint();
    }

    #region 序列化和数据
    private void InitInspector()
    {
        AttributeList ala = GetAttrList();
        List<GameObject> objs = ala.m_lstGameObj;
        List<UIButton> btns = ala.m_lstUIButton;
        // These are fixed indexes. The inspector lists must keep red camp first and blue camp
        // second, and the buttons in the order go, shop, build, boss; otherwise clicks and panels
        // are wired to the wrong targets.
        m_RedCamp = objs[0];
        m_BlueCamp = objs[1];
        m_RedPoint = ala.m_lstSprite[0];

        btns[0].onClick.Add(new EventDelegate(OnBtnGo));
        btns[1].onClick.Add(new EventDelegate(OnBtnQXShop));
        btns[2].onClick.Add(new EventDelegate(OnBtnQXBuild));
        btns[3].onClick.Add(new EventDelegate(OnBtnQXBoss));
    }

    private void InitVar()
    {

    }

    private void ResetInspector()
    {
        m_RedCamp = null;
        m_BlueCamp = null;
        m_RedPoint = null;
    }

    private void ResetVar()
    {
    }

    #endregion

    #region UI响应
    private void OnBtnGo()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The flag is cleared before the event fires, so any listener, including InitBtnGoRedPoint
        // here, reads player data after the change.
        GameManager.gameManager.PlayerDataPool.CSQingXuanData.IsFirstGoCollect = false;
        CEventManager.Instance.FireEvent(EEventType.Event_QXuanRedBtnGoBattle);

        GameManager.gameManager.PlayerDataPool.CSQingXuanData.GoToWorldBoss();
    }

    private void OnBtnQXShop()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The shop-id event is fired from the show callback, so it goes out only after the mall
        // panel has been shown.
        UIManager.ShowUI((int)EUIID.UI_QingXuanMall, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent<int,int,int,int>(EEventType.Event_SetShopId, 500, 1170067, 1170068, 1170069);
        });
    }

    private void OnBtnQXBuild()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Build and boss share one tip panel, and the type fired after it opens selects which
        // content it shows.
        UIManager.ShowUI((int)EUIID.UI_QingXuanTip, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_TipQingXuanCtrl, ECSTipQXType.Type_Build);
        });
    }

    private void OnBtnQXBoss()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI((int)EUIID.UI_QingXuanTip, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_TipQingXuanCtrl, ECSTipQXType.Type_Boss);
        });
    }
    #endregion

    #region 界面刷新
    private void InitBtnGoRedPoint()
    {
        // The field is checked for null because ResetInspector clears it on destroy.
        if (m_RedPoint != null) m_RedPoint.enabled = GameManager.gameManager.PlayerDataPool.CSQingXuanData.IsRedDCollect();
    }
    #endregion

    private void DoQXuanJoinSuccess()
    {
        int camp = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BattleCamp;
        // Camp value 1 plays the red effect over the red camp object and 2 plays the blue one. Any
        // other value, such as no camp chosen yet, plays nothing.
        if (camp == 1)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_QingXuanBattle_03_jiaru_red", m_RedCamp, 0, "QingXuanBattleJoin", 2000);
        }
        else if (camp == 2)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_QingXuanBattle_03_jiaru_blue", m_BlueCamp, 0, "QingXuanBattleJoin", 2000);
        }

    }
}
