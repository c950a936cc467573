/*
 * Drives a two-tab reward panel. Each tab fills a grid with the reward-table rows whose Level
 * matches the selected tab (1 or 2). The left side shows privilege buttons whose visibility
 * depends on the player's level, score and rebate counters. Awake binds widgets by fixed index,
 * registers event listeners, selects tab 1, then refreshes red points and the left side. Later
 * events re-run the same refresh paths. m_CurType is the shared state that tells each later
 * refresh which tab it is drawing.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;


public class QQDaWanKaUI : ComponentBase
{
    /// <summary>
    /// Values 1 and 2 line up with m_CurType and with the Level column of reward rows.
    /// </summary>
    public enum TabType
    {
        DaWanKa = 1,
        SuperDaWanKa
    }
    Tab_QQDaWanKaReward m_Data;
    GameObject m_DaWanKaTag;
    GameObject m_SuperDaWanKaTag;
    GameObject m_DWKRedPoint;
    GameObject m_SuperRedPoint;
    GameObject m_CloseBtn;
    GameObject m_Gift;
    UIScrollView m_Scrll;
    UIGrid m_ItemGrid;

    /// <summary>
    /// Index 0 belongs to tab 1 and index 1 to tab 2, so SetAllTabAcitve is called with m_CurType -
    /// 1.
    /// </summary>
    private GameObject[] m_ActiveList = new GameObject[2];
    private GameObject[] m_UnActiveList = new GameObject[2];


 

    UILabel m_Level;
    UILabel m_Score;
    UILabel m_Name;
    UILabel m_Name2;

    UILabel m_EnjoyLabel;
    UILabel m_KeFuLabel;
    UILabel m_JiaZengDWKLabel; //元宝达标倍数
    UILabel m_JiaZengSuperLabe;

    GameObject m_Zhuanshu;
    GameObject m_UnLockBtn;
    GameObject m_EnjoyVip;
    GameObject m_TagListLeftDWK;  //左侧列表
    GameObject m_TagListLeftSuper;
    GameObject m_Help; //常见问题
    GameObject m_KeFuService; //客服服务

    GameObject m_LeftDwkReward; //左侧大玩咖特权领取
    GameObject m_LeftDwkUnLock; //大玩咖不亮了 前往解锁
    GameObject m_LeftDwkRewGo; //元宝返利按钮 
    GameObject m_LeftDwkGo; //送游券
    GameObject m_LeftDwkUnLock2; //解锁充值道具返利
    GameObject m_LeftSuperGo; //左侧super玩咖特权充值
    GameObject m_LeftSuperUnLock; //super玩咖没亮 前往解锁
    GameObject m_LeftSuperReward; //SUper特权领取
    GameObject m_LeftSuperUnLock2; //解锁充值道具返利 
    GameObject m_LeftSuperRewGo; //前往领取
    GameObject m_LeftSuperGo3; //送游券
    GameObject m_LeftSuperUnLock3; //解锁超级玩咖 充值道具返利

    GameObject m_LeftDWKOpened; //大玩咖已开通
    GameObject m_LeftSuperOpened; //超级玩咖已开通

    GameObject m_KeFuActivityBtn; 
    GameObject m_KeFuNoActivityBtn;

    /// <summary>
    /// Selected tab, 1 or 2; InitItemGrid overwrites it whenever a tab is drawn.
    /// </summary>
    private int m_CurType = 1;
    /// <summary>
    /// Field initializers read both mission counters once, when the component is constructed; the
    /// refresh methods compare these stored values rather than fresh ones. For example, a total of
    /// 300 and a fetched count of 100 means 200 remains, so the claim button can show.
    /// </summary>
    private int totalDiscountYuanBaoCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMission_QQ_DaWanKa_Total_Return_YuanBao);
    private int fetchedDiscountYuanBaoCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMission_QQ_DaWanKa_Has_Return_YuanBao);

    /// <summary>
    /// Re-read from the player data pool on every access, so it always reflects the pool's current
    /// object.
    /// </summary>
    QQGameData daTingData {
        get { return GameManager.gameManager.PlayerDataPool.QQGameData; }
    }

    /// <summary>
    /// InitInspector must run first because OnDaWanKaClick and the refresh methods use the widget
    /// fields it fills.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        OnDaWanKaClick();
        CheckAllRedPoint();
        OnRequestDaWanKaInfo();
    }

    /// <summary>
    /// Each listener added here is removed in OnDisable with the same delegate, which keeps the
    /// pairs balanced.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_QQDaWanKaLingquSuccess, UpdateRewardPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RequestBuyGoods, RequestBuyGoods);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnRequestDaWanKaInfo, OnRequestDaWanKaInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckQQGameRedPoint, CheckAllRedPoint);
        daTingData.RequestDaWanKaInfo();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_QQDaWanKaLingquSuccess, UpdateRewardPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RequestBuyGoods, RequestBuyGoods);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnRequestDaWanKaInfo, OnRequestDaWanKaInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckQQGameRedPoint, CheckAllRedPoint);
    }

    /// <summary>
    /// Calls OnDisable so the event manager drops its listeners before the component is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();

    }

    /// <summary>
    /// Every index refers to a position in the prefab's attribute list, so reordering that list
    /// silently rebinds widgets. Index 1 serves as both m_DaWanKaTag and the tab-1 highlight. Index
    /// 7 is both the enjoy object and its label.
    /// </summary>
    private void InitInspector()
    {
        AttributeList mAttributeList = GetAttrList();
        List<GameObject> GameObjList = mAttributeList.m_lstGameObj;
        List<UILabel> LabelList = mAttributeList.m_lstLabel;

        m_DaWanKaTag = mAttributeList.m_lstGameObj[1];
        m_UnActiveList[0] = GameObjList[0];
        m_ActiveList[0] = GameObjList[1];
        m_DWKRedPoint = GameObjList[2];
        m_UnActiveList[1] = GameObjList[3];
        m_ActiveList[1] = GameObjList[4];
        m_SuperRedPoint = GameObjList[5];
        m_UnLockBtn = GameObjList[6];
        m_EnjoyVip = GameObjList[7];
        m_CloseBtn = GameObjList[9];
        m_EnjoyLabel = GameObjList[7].GetComponent<UILabel>();



        GameObjList[0].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnDaWanKaClick));
        GameObjList[3].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnSuperDaWanKaClick));
        GameObjList[6].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnUnLockClick));

        m_ItemGrid = GameObjList[11].GetComponent<UIGrid>();

        GameObjList[9].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnCloseClick));

        m_Scrll = GameObjList[10].GetComponent<UIScrollView>();
        m_ItemGrid = GameObjList[11].GetComponent<UIGrid>();

        m_Zhuanshu = GameObjList[12];
        m_Level = GameObjList[13].GetComponent<UILabel>();
        m_Score = GameObjList[14].GetComponent<UILabel>();

        m_TagListLeftDWK = GameObjList[15];
        m_TagListLeftSuper = GameObjList[16];
        m_KeFuService = GameObjList[17];
        m_Help = GameObjList[18];

        m_LeftDwkReward = GameObjList[19];
        m_LeftDwkUnLock = GameObjList[20];
        m_LeftDwkGo = GameObjList[21];
        m_LeftDwkUnLock2 = GameObjList[22];

        m_LeftSuperGo = GameObjList[23];
        m_LeftSuperUnLock = GameObjList[24];
        m_LeftSuperReward = GameObjList[25];
        m_LeftSuperUnLock2 = GameObjList[26];
        m_LeftSuperGo3 = GameObjList[27];
        m_LeftSuperUnLock3 = GameObjList[28];

        m_LeftDWKOpened = GameObjList[29];
        m_LeftSuperOpened = GameObjList[30];
        m_KeFuActivityBtn = GameObjList[31];
        m_KeFuNoActivityBtn = GameObjList[32];
        m_KeFuLabel = GameObjList[33].GetComponent<UILabel>();
        m_JiaZengDWKLabel = GameObjList[34].GetComponent<UILabel>();
        m_JiaZengSuperLabe = GameObjList[35].GetComponent<UILabel>();

        m_LeftDwkRewGo = GameObjList[36];
        m_LeftSuperRewGo = GameObjList[37];




        GameObjList[17].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnKeFuServicClick));
        GameObjList[18].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnHelpClick));
        GameObjList[19].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnLeftDwkRewardClick));
        GameObjList[21].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnLeftDwkGoClick));
        GameObjList[23].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnLeftSuperGoClick));
        GameObjList[25].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnLeftSuperRewardClick));
        GameObjList[27].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnLeftSuperGo3Click));
        // The two rebate "go" buttons at 36 and 37 share the unlock handler, which opens the VIP
        // panel.
        GameObjList[36].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnUnLockClick));
        GameObjList[37].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnUnLockClick));




    }

    /// <summary>
    /// Hides every grid child, then lists the reward rows of level nType and shows one child per
    /// row. Existing children are reused in order, and child 0 is cloned for any extra rows. If the
    /// list has more rows than the grid has children, the grid must hold at least one child to act
    /// as the template.
    /// </summary>
    void InitItemGrid(int nType, bool isUpdate = false)
    {
        m_CurType = nType;
        SetAllTabAcitve(m_CurType - 1);
        Debug.Log("m_CurType:" + m_CurType);

        Transform tran = m_ItemGrid.transform;

        int i = 0;
        for (i = 0; i < tran.childCount; i++)
        {
            tran.GetChild(i).gameObject.SetActive(false);
        }

        List<Tab_QQDaWanKaReward> undrawList = new List<Tab_QQDaWanKaReward>();
        List<Tab_QQDaWanKaReward> deta = Shark.DataInstance<Shark.Tab_QQDaWanKaReward>.Instance.ListData;
        for (i = 0; i < deta.Count; i++)
        {
            Tab_QQDaWanKaReward data = deta[i];
            // Rows of the other tier are skipped; every row of the current tier is added to the
            // list.
            if (data.Level != m_CurType)
                continue;

            int num = daTingData.CheckGetDaWanKaReward(data);
            int numYuanBao = daTingData.CheckGetDaWanKaDiscountYuanBaoReward(data);
            undrawList.Add(data);
        }

        for (int p = 0; p < undrawList.Count; p++)
        {
            GameObject obj;
            // For example, with 3 children and 5 rows, children 0–2 are reused and two clones of
            // child 0 are appended. With 3 children and 2 rows, child 2 stays hidden.
            if (p < tran.childCount)
                obj = tran.GetChild(p).gameObject;
            else
                obj = NGUITools.AddChild(tran.gameObject, tran.GetChild(0).gameObject, false);
            obj.SetActive(true);

            QQDaWanKaAwardItem comp = CheckAndAddComp<QQDaWanKaAwardItem>(obj);
            comp.SetData(undrawList[p].Id);
        }

        // Lays out the grid first, then resets the scroll view, so the scroll position is computed
        // against the new layout.
        m_ItemGrid.Reposition();
        m_Scrll.ResetPosition();
    }

    //刷新领取按钮状态
    public void SetAllTabAcitve(int nType)
    {
        // nType is zero-based. For example, nType 1 turns on m_ActiveList[1] and
        // m_UnActiveList[0], and turns off the other two.
        for (int i = 0; i < m_ActiveList.Length; i++)
        {
            m_ActiveList[i].SetActive(nType == i);
            m_UnActiveList[i].SetActive(!(nType == i));
        }


    }
    /// <summary>
    /// Maps the discount status to exactly one visible left widget: 0 shows unlock, 1 shows claim,
    /// 2 shows opened.
    /// </summary>
    public void InitBtnActives()
    {
        QQGameData data = GameManager.gameManager.PlayerDataPool.QQGameData;
        int DisCountStatus = data.CheckGetDaWanKaDiscountYuanBaoReward(m_Data);

        m_LeftDwkReward.SetActive(DisCountStatus == 1);
        m_LeftDwkUnLock.SetActive(DisCountStatus == 0);
        m_LeftDWKOpened.SetActive(DisCountStatus == 2);

    }
    public void OnDaWanKaClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        InitItemGrid(1);
        OnRequestDaWanKaInfo();
        m_TagListLeftDWK.SetActive(true);
        m_TagListLeftSuper.SetActive(false);
        m_KeFuLabel.text = StrDictionary.GetClientDictionaryString(13072);
        // The tier-1 privilege applies at level 1 or above, or at a score of 10000 or more. For
        // example, level 0 with score 12000 qualifies.
        if (daTingData.QQDataWanKaInfo.Level >= 1 || daTingData.QQDataWanKaInfo.Score >= 10000)
        {
            m_EnjoyVip.SetActive(true);
            m_UnLockBtn.SetActive(false);
            m_EnjoyLabel.text = StrDictionary.GetClientDictionaryString(13068);
            m_KeFuActivityBtn.SetActive(true);
            m_KeFuNoActivityBtn.SetActive(false);
        }
        else
        {
            m_EnjoyVip.SetActive(false);
            m_UnLockBtn.SetActive(true);
            m_KeFuActivityBtn.SetActive(false);
            m_KeFuNoActivityBtn.SetActive(true);
        }

        // Child 0 of the exclusive label is tab 1's decoration and child 1 is tab 2's; each tab
        // shows its own.
        m_Zhuanshu.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(13066);
        m_Zhuanshu.transform.GetChild(0).gameObject.SetActive(true);
        m_Zhuanshu.transform.GetChild(1).gameObject.SetActive(false);
    }

    public void OnSuperDaWanKaClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        InitItemGrid(2);
        OnRequestDaWanKaInfo();
        m_TagListLeftDWK.SetActive(false);
        m_TagListLeftSuper.SetActive(true);
        m_KeFuLabel.text = StrDictionary.GetClientDictionaryString(13073);
        // The tier-2 threshold is level 2 or above, or a score of 50000 or more.
        if (daTingData.QQDataWanKaInfo.Level >= 2 || daTingData.QQDataWanKaInfo.Score >= 50000)
        {
            m_EnjoyVip.SetActive(true);
            m_UnLockBtn.SetActive(false);
            m_EnjoyLabel.text = StrDictionary.GetClientDictionaryString(13069);
            m_KeFuActivityBtn.SetActive(true);
            m_KeFuNoActivityBtn.SetActive(false);
        }
        else
        {
            m_EnjoyVip.SetActive(false);
            m_UnLockBtn.SetActive(true);
            m_KeFuActivityBtn.SetActive(false);
            m_KeFuNoActivityBtn.SetActive(true);
        }

        m_Zhuanshu.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(13067);
        m_Zhuanshu.transform.GetChild(0).gameObject.SetActive(false);
        m_Zhuanshu.transform.GetChild(1).gameObject.SetActive(true);
    }

    public void OnCloseClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.QQDaWanKaUI);
    }

    public void OnHelpClick() //常见问题
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        Application.OpenURL("qqgameprotocol:///openembedwebdialog Caption=特权获取规则 Width=600 Height=360 New=1 Url=https://minigame.qq.com/dawanka/?act=rule");
    }

    public void OnKeFuServicClick() //客服服务
    {
        Debug.Log("客服专属服务");
        Application.OpenURL("qqgameprotocol:///openembedwebdialog Caption=专属客服 Width=600 Height=360 New=1 Url=https://minigame.qq.com/dawanka/?act=customer");
    }

    //大玩咖返利领取
    public void OnLeftDwkRewardClick()
    {
        int bindMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao();
        Debug.Log("当前元宝绑定元宝:" + bindMoney);
        //总返利是否可领
        if (daTingData.QQDataWanKaInfo.Score >= 10000 || daTingData.QQDataWanKaInfo.Level >= 1)
        {
            Debug.Log("累计返利总元宝数量:" + totalDiscountYuanBaoCount);
            Debug.Log("已领取的返利元宝数量:" + fetchedDiscountYuanBaoCount);
            //领取
            Debug.Log("LeftDwkReward");
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            CG_QQDaWanKaDiscountYuanBaoReward_Ask req = new CG_QQDaWanKaDiscountYuanBaoReward_Ask();
            NetworkSystem.Instance.SendMessage(req);

        }
        else
        {
            UIManager.ShowUI(UIInfo.VIPMainPanel);
        }
    }

    //大玩咖送游券
    public void OnLeftDwkGoClick()
    {
        Application.OpenURL("qqgameprotocol:///openembedwebdialog Caption=赠送游券 Width=700 Height=500 New=1 Url=https://minigame.qq.com/dawanka/?act=voucher");
    }

    //超级大玩咖充值
    public void OnLeftSuperGoClick()
    {
        Application.OpenURL("qqgameprotocol:///openembedwebdialog Caption=充值特权共享 Width=700 Height=500 New=1 Url=https://minigame.qq.com/dawanka/?act=bind");
    }
    //超级大玩咖返利领取
    public void OnLeftSuperRewardClick()
    {
        int bindMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao();
        Debug.Log("当前元宝绑定元宝:" + bindMoney);
        // Uses the tier-2 threshold but sends the same request message as the tier-1 claim.
        if (daTingData.QQDataWanKaInfo.Score >= 50000 || daTingData.QQDataWanKaInfo.Level >= 2)
        {
            Debug.Log("totalDiscountYuanBaoCount累计返利总元宝数量:" + totalDiscountYuanBaoCount);
            Debug.Log("fetchedDiscountYuanBaoCount已领取的返利元宝数量:" + fetchedDiscountYuanBaoCount);
            //领取
            Debug.Log("LeftDwkReward");
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            CG_QQDaWanKaDiscountYuanBaoReward_Ask req = new CG_QQDaWanKaDiscountYuanBaoReward_Ask();
            NetworkSystem.Instance.SendMessage(req);

        }
        else
        {
            UIManager.ShowUI(UIInfo.VIPMainPanel);
        }
    }

    public void OnLeftSuperGo3Click()
    {
        Application.OpenURL("qqgameprotocol:///openembedwebdialog Caption=赠送游券 Width=700 Height=500 New=1 Url=https://minigame.qq.com/dawanka/?act=voucher");
    }

    public void OnUnLockClick() //前往解锁
    {
        UIManager.ShowUI(UIInfo.VIPMainPanel);
    }

    void OnRequestDaWanKaInfo()
    {
        // Passes the tab number as the reward row id, so the grid rebuilds only if the row with
        // that id exists and its Level equals the current tab.
        UpdateRewardPanel(m_CurType);
        m_Score.text = daTingData.QQDataWanKaInfo.Score.ToString();
        int Level = daTingData.QQDataWanKaInfo.Level;
        int Score = daTingData.QQDataWanKaInfo.Score;

        // Level 0 leaves the level label text unchanged; only 1 and 2-or-more set it.
        if (Level == 1)
            m_Level.text = StrDictionary.GetClientDictionaryString(13070);
        else if (Level >= 2)
            m_Level.text = StrDictionary.GetClientDictionaryString(13071);

        // Any qualifying player sees the voucher button. The claim button shows only when
        // unclaimed rebate remains and the level is exactly 1; otherwise the rebate "go" button
        // shows. For example, level 2 with total 500 and fetched 200 sees "go" here, and the claim
        // appears under the tier-2 branch.
        if (Score >= 10000 || Level >= 1)
        {
            //左侧特权归类成为高级并拥有
            m_LeftDwkReward.SetActive(true);
            m_LeftDwkGo.SetActive(true);
            m_LeftDwkUnLock.SetActive(false);
            m_LeftDwkUnLock2.SetActive(false);


            // For example, level 1 with total 500 and fetched 200 shows claim. With total 200 and
            // fetched 200, it shows "go" instead.
            if (totalDiscountYuanBaoCount > fetchedDiscountYuanBaoCount && Level == 1)
            {
                m_LeftDwkReward.SetActive(true);
                m_LeftDwkRewGo.SetActive(false);
            }
            else
            {
                m_LeftDwkReward.SetActive(false);
                m_LeftDwkRewGo.SetActive(true);
            }

        }
        else
        {
            m_LeftDwkReward.SetActive(false);
            m_LeftDwkGo.SetActive(false);
            m_LeftDwkUnLock.SetActive(true);
            m_LeftDwkUnLock2.SetActive(true);
        }

        if (Score >= 50000 || Level >= 2)
        {
            m_LeftSuperGo.SetActive(true);
            m_LeftSuperReward.SetActive(true);
            m_LeftSuperGo3.SetActive(true);
            m_LeftSuperUnLock.SetActive(false);
            m_LeftSuperUnLock2.SetActive(false);
            m_LeftSuperUnLock3.SetActive(false);


            // Mirrors the tier-1 rule, but requires the level to be exactly 2, so a player who
            // qualifies only by score sees "go".
            if (totalDiscountYuanBaoCount > fetchedDiscountYuanBaoCount && Level == 2)
            {
                m_LeftSuperReward.SetActive(true);
                m_LeftSuperRewGo.SetActive(false);
            }
            else
            {
                m_LeftSuperReward.SetActive(false);
                m_LeftSuperRewGo.SetActive(true);
            }
        }
        else
        {
            m_LeftSuperGo.SetActive(false);
            m_LeftSuperReward.SetActive(false);
            m_LeftSuperGo3.SetActive(false);
            m_LeftSuperUnLock.SetActive(true);
            m_LeftSuperUnLock2.SetActive(true);
            m_LeftSuperUnLock3.SetActive(true);
        }
    }

    /// <summary>
    /// id is a reward row id. Unknown ids and rows belonging to the other tab are ignored, so a
    /// claim on a hidden tab does not redraw the visible grid.
    /// </summary>
    void UpdateRewardPanel(int id)
    {
        Shark.Tab_QQDaWanKaReward data = Shark.DataInstance<Shark.Tab_QQDaWanKaReward>.Instance.GetDataById(id);
        if (data == null)
            return;

        if (m_CurType != data.Level)
            return;

        InitItemGrid(m_CurType);
    }

    void RequestBuyGoods()
    {

    }

    //检查所有的红点
    public void CheckAllRedPoint()
    {
        // The left-reward checks below run last, so each red point ends with their result.
        m_DWKRedPoint.SetActive(daTingData.CheckDaWanKaRedPiont(1));
        m_SuperRedPoint.SetActive(daTingData.CheckDaWanKaRedPiont(2));


        m_DWKRedPoint.SetActive(daTingData.CheckLeftRewardRedPoint());
        m_SuperRedPoint.SetActive(daTingData.CheckLeftSuperRewardRedPoint());

    }



}
