/*
 * Runs a world-boss first-kill panel. It builds one scrollable tab for each first-kill boss in the
 * Tab_WorldBoss table. For the selected boss it shows a model rendered to a texture, the
 * first-kill and kill reward grids, the first killer's name as a link and a claim-state button.
 * Awake binds the widgets, sets a level-based tab sort and registers two timer callbacks. OnEnable
 * picks a starting boss with GetSelectId and redraws through UpdateInterface. Tab clicks, the
 * arrow buttons and the deferred JumpToButton coroutine all change CurSelectId and then refresh.
 * Each tab GameObject's name holds its boss id as text, which the sort, click and lookup code
 * parse back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Shark;
using Games.Item;
using Games.GlobeDefine;

internal class BossFirstKillPanel : ComponentBase
{
    /// <summary>
    /// Shows the fake-object camera's render target; InitAttribute assigns it, so the boss model
    /// drawn by FakeObj appears inside this panel.
    /// </summary>
    public UITexture FakeObjTexture = null;
    /// <summary>
    /// Created lazily by the first InitModel call and then reused for every later selection;
    /// OnDisable hides it.
    /// </summary>
    private Games.FakeObject.FakeObject FakeObj = null;
    /// <summary>
    /// Cached from FakeObj.ObjAnim once the model has loaded it; InitModel clears it so UpdateAnima
    /// fetches the logic of the newly loaded model.
    /// </summary>
    private Games.Animation_Modle.AnimationLogic AnimaLogic = null;
    private UILabel m_NameLabel = null;

    private GameObject m_bossPref = null;
    private UIScrollView m_bossTabSV = null;
    private UIGrid m_bossTabGrid = null;
    private UIGrid m_itemTopGrid = null;
    private UIGrid m_itemBottomGrid = null;
    private UICenterOnChild CenterOnChild = null;
    private GameObject m_leftObj = null;
    private GameObject m_rightObj = null;

    /// <summary>
    /// Claim states worked out by UpdateBtnState; CanNotGet has no visible button of its own and
    /// only changes where the Go button sits.
    /// </summary>
    private enum EBtnState
    {
        CanGet = 0,
        CanNotGet = 1,
        AlreadyGet = 2,
        Missed = 3,
    }

    private GameObject m_itemPref = null;
    private UILabel m_countDownLabel = null;
    private UILabel m_TimeLabel = null;
    private UILabel m_FirstKillTimeLabel = null;
    private GameObject m_NoFirstKill = null;
    private GameObject m_FirstKill = null;
    private UILabel m_PlayerListLabel = null;


    private GameObject m_CanGetBtn = null;
    private GameObject m_CanNotGetBtn = null;
    private GameObject m_AlreadyGetBtn = null;
    private GameObject m_MissedBtn = null;
    private GameObject m_GoBtn = null;

    /// <summary>
    /// Boss id that every refresh reads; it is -1 only until OnEnable runs, because GetSelectId
    /// falls back to 1 instead of returning -1.
    /// </summary>
    private int CurSelectId = -1;
    /// <summary>
    /// Time.time before which UpdateAnima does nothing; it is set 8 seconds ahead after each play
    /// and 2 seconds ahead after a selection.
    /// </summary>
    private float AnimaTime = 0.0f;
    /// <summary>
    /// Seconds component of the last remaining time written by UpdateEndTime, so the label text is
    /// rebuilt only when that value changes.
    /// </summary>
    private int m_lastSecond = -1;
    /// <summary>
    /// Starts at -1 and Awake adds one for each IsFirstKillShow row, so five such rows leave it at
    /// 4.
    /// </summary>
    private int totalCount=-1;
    /// <summary>
    /// Server-clock second that UpdateCountDownTime last handled; a callback within the same second
    /// does nothing.
    /// </summary>
    private int nTime1=-1;
    /// <summary>
    /// Set once the end time has passed, so the expired text is written a single time and not on
    /// every tick.
    /// </summary>
    private bool bEnd = false;
    /// <summary>
    /// Link markup built for the first killer; PlayerBtnOnClick uses it again to find where that
    /// link sits in the label.
    /// </summary>
    private string m_Url1;

    /// <summary>
    /// Reads through the player data pool on every access, so it always sees whatever object the
    /// pool holds at that moment.
    /// </summary>
    WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }
    /// <summary>
    /// Recomputed on every UpdateEndTime call from the server open date, so changes to the open
    /// date show up on the next tick.
    /// </summary>
    private System.DateTime EndTime;
    Tab_ClientConfig vClientConfig;
    /// <summary>
    /// Order matters here: InitAttribute must bind the widgets before the grid sort is configured
    /// and before OnEnable draws with them.
    /// </summary>
    public override void Awake()
    {
        // Param of client config row 8001 is the number of days after the server open date at
        // which the countdown in UpdateEndTime ends.
        vClientConfig = Shark.DataInstance<Tab_ClientConfig>.Instance.GetDataById(8001);
        foreach (var d in DataInstance<Tab_WorldBoss>.Instance.ListData)
        {
            if(d.IsFirstKillShow)
                totalCount++;
        }
        InitAttribute();
        // With a custom sort, each Reposition call orders the tabs through OnCustomCompare, which
        // compares boss levels and not child order.
        m_bossTabGrid.sorting = UIGrid.Sorting.Custom;
        m_bossTabGrid.onCustomSort = OnCustomCompare;
        // Calls OnEnable directly so the tab list, model and reward panel are built as soon as the
        // component wakes.
        OnEnable();
        CreateAndAddTimer(0, 1, -1, false, UpdateEndTime, null);
        CreateAndAddTimer(0f, 1f, -1, false, UpdateCountDownTime, null);
        CreateUpdateTimer(UpdateTimerType.OneThousand);

    }
    /// <summary>
    /// Every widget is taken by a fixed index in the attribute list, so reordering that list binds
    /// the wrong objects without any error.
    /// </summary>
    private void InitAttribute()
    {
        AttributeList attrList = GetAttrList();
        m_bossPref = attrList.m_lstGameObj[0];
        m_bossTabSV = attrList.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_bossTabGrid = attrList.m_lstGameObj[2].GetComponent<UIGrid>();
        CenterOnChild = m_bossTabGrid.transform.GetComponent<UICenterOnChild>();
        m_leftObj = attrList.m_lstGameObj[3];
        m_rightObj = attrList.m_lstGameObj[4];

        m_itemPref = attrList.m_lstGameObj[5];
        m_itemTopGrid = attrList.m_lstGameObj[6].GetComponent<UIGrid>();
        m_itemBottomGrid = attrList.m_lstGameObj[7].GetComponent<UIGrid>();
        m_NoFirstKill = attrList.m_lstGameObj[8];
        m_FirstKill = attrList.m_lstGameObj[9];

        m_CanGetBtn = attrList.m_lstGameObj[10];
        m_CanNotGetBtn = attrList.m_lstGameObj[11];
        m_AlreadyGetBtn = attrList.m_lstGameObj[12];
        m_MissedBtn = attrList.m_lstGameObj[13];
        m_GoBtn = attrList.m_lstGameObj[14];


        m_NameLabel = attrList.m_lstLabel[0];
        m_countDownLabel = attrList.m_lstLabel[1];
        m_TimeLabel = attrList.m_lstLabel[2];
        m_FirstKillTimeLabel = attrList.m_lstLabel[3];
        m_PlayerListLabel =  attrList.m_lstLabel[4];
        // The player-name label also acts as a button; PlayerBtnOnClick works out which link under
        // the pointer was clicked.
        EventDelegate.Add(m_PlayerListLabel.GetComponent<UIButton>().onClick, PlayerBtnOnClick);
        FakeObjTexture = attrList.m_lstTexture[0];
        FakeObjTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        // UI buttons 0 to 4 are go, receive, help, left arrow and right arrow, in that order.
        EventDelegate.Add(attrList.m_lstUIButton[0].onClick, new EventDelegate.Callback(OnGotoBtnClick));
        EventDelegate.Add(attrList.m_lstUIButton[1].onClick, new EventDelegate.Callback(OnReceiveBtnClick));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickHelp));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(LeftBtnOnClick));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(RightBtnOnClick));

    }
    /// <summary>
    /// Per-frame work is only the animation loop, and UpdateAnima returns early until AnimaTime has
    /// passed.
    /// </summary>
    public override void Update()
    {
        UpdateAnima();
    }
    /// <summary>
    /// Selection is recomputed on each enable, so reopening the panel moves to the boss GetSelectId
    /// now prefers and not to the last one viewed.
    /// </summary>
    public override void OnEnable()
    {
        if (FakeObj != null)
        {
        }

        CurSelectId = GetSelectId();
        UpdateInterface();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBossFirstKill, UpdateInterface);
        // JumpToButton waits until the end of the frame so the grid has been laid out before the
        // selected tab is centred.
        AddAndProcessCoroutine(JumpToButton());
    }

    /// <summary>
    /// Hides the model and removes the event handler; OnDestroy calls this as well, so both paths
    /// clean up the same way.
    /// </summary>
    public override void OnDisable()
    {
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(false);
        }

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBossFirstKill, UpdateInterface);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }



    /// <summary>
    /// Parses both tab names as boss ids and compares the Level of each boss's Tab_RoleBaseAttr
    /// row, found through Param. Any parse failure or null lookup returns -1. For example, bosses
    /// at level 30 and level 50 return -1, so the level-30 tab comes first.
    /// </summary>
    private int OnCustomCompare(Transform left, Transform right)
    {
        int aid = -1, bid = -1;
        if (!int.TryParse(left.name, out aid))
        {
            return -1;
        }
        if (!int.TryParse(right.name, out bid))
        {
            return -1;
        }

        Tab_WorldBoss aconfig = DataInstance<Tab_WorldBoss>.Instance.GetDataById(aid);
        if (aconfig == null)
        {
            return -1;
        }
        Tab_WorldBoss bconfig = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bid);
        if (bconfig == null)
        {
            return -1;
        }

        Tab_RoleBaseAttr aRoleAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(aconfig.Param);
        if (aRoleAttr == null)
        {
            return -1;
        }
        Tab_RoleBaseAttr bRoleAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(bconfig.Param);
        if (bRoleAttr == null)
        {
            return -1;
        }

        // Sorts by ascending level; equal levels return 0 and leave their relative order to the
        // grid's sort.
        if (aRoleAttr.Level < bRoleAttr.Level)
        {
            return -1;
        }
        else if (aRoleAttr.Level == bRoleAttr.Level)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// Does its work only when the server clock's second changes. If the selected boss's respawn
    /// time is already earlier than the current server time, it hides the countdown label.
    /// Otherwise it shows the label with the remaining time formatted by UITool.
    /// </summary>
    void UpdateCountDownTime(object o)
    {
        var now = ServerTimeHelper.GetCurDateTime();

        if (now.Second != nTime1)
        {
            nTime1 = now.Second;
            long bossRespawnTime = BossData.GetBossRespawnTime(CurSelectId);
            bool isRespawn = bossRespawnTime < ServerTimeHelper.CurServerTime;
            if (isRespawn)
            {
                if (m_countDownLabel.gameObject.activeSelf)
                {
                    m_countDownLabel.gameObject.SetActive(false);
                }
            }
            else
            {
                m_countDownLabel.gameObject.SetActive(true);
                UIManager.SetLabel(m_countDownLabel, StrDictionary.GetClientDictionaryString(30001105, UITool.GetLeftTimeString(bossRespawnTime)));
            }
        }

    }
    /// <summary>
    /// Does nothing when config row 8001 is missing, so the time label then keeps whatever text it
    /// had.
    /// </summary>
    private void UpdateEndTime(object o)
    {
        if (vClientConfig == null)
        {
            return;
        }
        // Keeps only the date part of the open date, so the end falls at midnight; an open day D
        // at 15:30 with Param 7 gives day D+7 at 00:00.
        var startTime = new System.DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        EndTime = startTime.AddDays(vClientConfig.Param);

        System.DateTime now = ServerTimeHelper.GetCurDateTime();
        if (EndTime > now)
        {
            bEnd = false;
            System.TimeSpan ts = EndTime - now;
            // Only the seconds component is compared, which is enough to detect each new second
            // while the timer keeps calling.
            if (m_lastSecond != ts.Seconds)
            {
                // Leading zero units are dropped, but zeros after the first non-zero unit stay: 0d
                // 0h 5m 3s shows minutes and seconds, while 1d 0h 5m 3s still shows the 0 hours.
                if (ts.Days != 0)
                {
                    m_TimeLabel.text = ts.Days.ToString() + Utils.Day + ts.Hours.ToString() + Utils.Hour + ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;//2天16時12分12秒
                }
                else if (ts.Hours != 0)
                {
                    m_TimeLabel.text = ts.Hours.ToString() + Utils.Hour + ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;//16時12分12秒
                }
                else if (ts.Minutes != 0)
                {
                    m_TimeLabel.text = ts.Minutes.ToString() + Utils.Minute + ts.Seconds.ToString() + Utils.Second;//56分12秒
                }
                else
                {
                    m_TimeLabel.text = ts.Seconds.ToString() + Utils.Second;
                }
                m_lastSecond = ts.Seconds;

            }
        }
        else
        {
            // Once the end has passed, the label switches to the dictionary text and is not
            // touched again while bEnd stays true.
            if (!bEnd)
            {
                bEnd = true;
                m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1667049);//已上截至时间 #{1667049}
            }
        }
    }
    /// <summary>
    /// Makes two passes over the table, in table order, and only considers rows whose Class is in
    /// the hundreds band 1 and that have IsFirstKillShow set. The first pass takes the first boss
    /// whose kill flag is set and whose reward data is still 0, meaning the reward is unclaimed.
    /// The second pass runs only if the first found nothing and takes the last boss at or below the
    /// player's level.
    /// </summary>
    private int GetSelectId()
    {
        int selectId = -1;        
        int level = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        List<Tab_WorldBoss> list = DataInstance<Tab_WorldBoss>.Instance.ListData;

        foreach (var node in list)
        {
            // Integer division keeps Class values 100 to 199: 105 / 100 is 1 and is kept, while
            // 205 gives 2 and 99 gives 0, so both are skipped.
            if (node.Class / 100 != 1)
            {
                continue;
            }

            if (!node.IsFirstKillShow)
            {
                continue;
            }

            bool canGet = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)node.WorldBossKillMFid);
            if (canGet)
            {
                if (!(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)node.GetRewardMdId) > 0))//没有领取过首杀奖励
                {
                    selectId = node.Id;
                    break;
                }
            }
        }
        if(selectId==-1)  
        {
            foreach (var node in list)
            {
                if (node.Class / 100 != 1)
                {
                    continue;
                }

                if (!node.IsFirstKillShow)
                {
                    continue;
                }

                Tab_RoleBaseAttr roleAttr2 = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(node.Param);
                if (roleAttr2 == null)
                {
                    continue;
                }
                // The pass stops at the first boss above the player's level: with the player at
                // level 45 and bosses at 30, 40 and 50, it picks the level-40 boss and breaks at
                // 50.
                if (roleAttr2.Level <= level)
                {
                    selectId = node.Id;
                }
                else
                {
                    break;
                }
            }
        }

        // Falls back to boss id 1 without checking whether that row passes the filters above.
        if (selectId == -1)
            selectId = 1;

        return selectId;
    }

    /// <summary>
    /// Also the Event_UpdateBossFirstKill handler, so any first-kill update redraws the tabs, model
    /// and right panel for the current selection.
    /// </summary>
    private void UpdateInterface()
    {
        if (CurSelectId > 0)
        {
            InitUnitList();
            InitModel();
            InitRightPanel();
        }
        else
        {
            LogModule.ErrorLog("選中的boss id異常");
        }
    }

    /// <summary>
    /// Reuses grid children by position and creates new ones from m_bossPref only when the grid has
    /// too few. Each tab is then bound to its boss and named with its id. Children left over are
    /// hidden and named "-1", and the id checks elsewhere (id &gt; 0, id &lt; 0) skip them.
    /// </summary>
    void InitUnitList()
    {
        int id = 0;
        List<Tab_WorldBoss> list = DataInstance<Tab_WorldBoss>.Instance.ListData;
        GameObject Obj = null;
        BossFirstKillTab vScript = null;

        foreach (var node in list)
        {

            if (node.Class / 100 != 1)
            {
                continue;
            }

            if (!node.IsFirstKillShow)
            {
                continue;
            }
            Tab_RoleBaseAttr roleAttr1 = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(node.Param);

            Obj = null;
            if (id < m_bossTabGrid.transform.childCount)
            {
                Obj = m_bossTabGrid.transform.GetChild(id).gameObject;
            }

            if (Obj == null)
            {
                Obj = GameObject.Instantiate(m_bossPref) as GameObject;
                Obj.transform.parent = m_bossTabGrid.transform;
                Obj.transform.localPosition = Vector3.zero;
                Obj.transform.localRotation = Quaternion.identity;
                Obj.transform.localScale = Vector3.one;
            }

            // CheckAndAddComp lets reused and newly created tabs go through the same Init path
            // whether or not they already have the tab script.
            vScript = CheckAndAddComp<BossFirstKillTab>(Obj);
            vScript.Init(node.Id);
            vScript.RealIndex = node.RealIndex;
            Obj.SetActive(true);

            // Assigns the handler instead of adding it, so redrawing reused tabs many times never
            // stacks duplicate click callbacks.
            UIEventListener.Get(Obj).onClick = this.OnBossUnitBtnClick;
            // The name is the boss id as text; OnCustomCompare, OnBossUnitBtnClick,
            // GetTabTransform and JumpToButton all parse it back.
            Obj.name = node.Id.ToString();
            vScript.SetButtonSelect(node.Id == CurSelectId);
            id++;
        }

        for (int i = id; i < m_bossTabGrid.transform.childCount; i++)
        {
            Transform tmp = m_bossTabGrid.transform.GetChild(i);
            tmp.gameObject.SetActive(false);
            tmp.name = "-1";
        }

        // Reposition applies OnCustomCompare, so the visible order follows boss level, not the
        // order in which the tabs were filled.
        m_bossTabGrid.Reposition();

    }

    /// <summary>
    /// Returns early without touching the name label or the model when the boss row or its role row
    /// is missing, so the previous boss stays on screen.
    /// </summary>
    void InitModel()
    {
        Tab_WorldBoss vConfig = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (vConfig == null)
        {
            return;
        }
        Tab_RoleBaseAttr roleAttr1 = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vConfig.Param);
        if (roleAttr1 == null)
        {
            return;
        }

        UIManager.SetLabel(m_NameLabel, roleAttr1.Name);

        // The one FakeObject is reused: initFakeObject drops the old model when the id changes.
        // AnimaLogic is reset so that UpdateAnima picks up the new model's animation logic.
        if (FakeObj == null)
            FakeObj = new Games.FakeObject.FakeObject();
        AnimaLogic = null;
        FakeObj.initFakeObject(vConfig.BossFirstKillFakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans,
            Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer,
            -1, -1, -1, -1, -1, -1, -1,
            EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, Games.FakeObject.MODEL_BG_TYPE.NONE, Games.FakeObject.RENDER_MODE.RDTEX,Games.FakeObject.ROTATE_TYPE.NONE);




    }
    /// <summary>
    /// Runs every frame but returns until AnimaTime has passed. The model may load after InitModel,
    /// so it looks up the animation logic lazily. While the logic is still null, AnimaTime is not
    /// moved forward and the lookup repeats each frame. Once it is found, it plays the start motion
    /// of the boss's ShowSkill row.
    /// </summary>
    void UpdateAnima()
    {
        if (AnimaTime >= UnityEngine.Time.time)
        {
            return;
        }


        if (AnimaLogic == null)
        {
            if (FakeObj != null)
            {
                if (FakeObj.ObjAnim != null)
                {
                    if (FakeObj.ObjAnim.AnimLogic != null)
                    {
                        AnimaLogic = FakeObj.ObjAnim.AnimLogic;
                    }
                }
            }
        }
        if (AnimaLogic != null)
        {

            Tab_WorldBoss vConfig = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
            if (vConfig != null)
            {
                Tab_SkillEx vSkillex = DataInstance<Tab_SkillEx>.Instance.GetDataById(vConfig.ShowSkill);
                if (vSkillex != null)
                {
                    if (AnimaLogic.Animation == null)
                    {
                        LogModule.ErrorLog("xxxxx");
                    }
                    else 
                       AnimaLogic.Play(vSkillex.SatrtMotionId);
                }
            }
            // Sets the next replay 8 seconds ahead even when the skill row or its animation is
            // missing, so a failed play is retried only every 8 seconds.
            AnimaTime = Time.time + 8;
        }



    }
    /// <summary>
    /// Parses the clicked tab's name as the boss id and ignores the click for non-numeric names,
    /// hidden tabs named "-1" and ids with no table row. It then moves the highlight, sets
    /// CurSelectId, redraws the reward panel and model, and centres the scroll view.
    /// </summary>
    public void OnBossUnitBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int id = -1;
        if (!int.TryParse(go.name, out id))
        {
            return;
        }
        if (id < 0)
        {
            return;
        }

        Tab_WorldBoss config = Shark.DataInstance<Tab_WorldBoss>.Instance.GetDataById(id);
        if (config == null)
            return;

        ClearAllButton();
        BossFirstKillTab vScript = CheckAndAddComp<BossFirstKillTab>(go);
        vScript.SetButtonSelect(true);
        CurSelectId = id;
         InitRightPanel();
         InitModel();
         // Centring is clamped away from the ends: RealIndex 1 or 2 centres on tab 3, and with 10
         // children RealIndex 9 or 10 centres on tab 8. childCount includes hidden tabs, so these
         // bounds assume every child is in use.
         if (config.RealIndex == 1 || config.RealIndex == 2)
         {
             if (GetTabTransform(3)!=null)
                CenterOnChild.CenterOn(GetTabTransform(3));
         }
         else if (config.RealIndex == m_bossTabGrid.transform.childCount || config.RealIndex == m_bossTabGrid.transform.childCount - 1)//最后两个
         {
             if (GetTabTransform(m_bossTabGrid.transform.childCount - 2) != null)
                CenterOnChild.CenterOn(GetTabTransform(m_bossTabGrid.transform.childCount - 2));
         }
         else
         {
             CenterOnChild.CenterOn(go.transform);
         }
         // Delays the first animation of the new model by 2 seconds after the selection.
         AnimaTime = Time.time + 2;
    }
    /// <summary>
    /// Fills the top grid from the first-kill reward lists and the bottom grid from the kill reward
    /// lists, skipping ids of -1. Each count list is read with the same index i as its id list, so
    /// both lists of a pair must be the same length. Extra children are hidden afterwards, and
    /// UpdateBtnState runs last.
    /// </summary>
    void InitRightPanel()
    {
        Tab_WorldBoss config = Shark.DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        
        if (config == null)
        {
            return;
        }
        int id = 0;

        for (int i = 0; i < config.FirstKillItemIDList.Count; i++)
        {
            if (config.FirstKillItemIDList[i] == -1)
            {
                continue;
            }

            GameObject Obj = null;
            if (id < m_itemTopGrid.transform.childCount)
            {
                Obj = m_itemTopGrid.transform.GetChild(id).gameObject;
            }
            
            if (Obj == null)
            {
                Obj = GameObject.Instantiate(m_itemPref) as GameObject;
                Obj.transform.parent = m_itemTopGrid.transform;
                Obj.transform.localPosition = Vector3.zero;
                Obj.transform.localRotation = Quaternion.identity;
                Obj.transform.localScale = Vector3.one;
            }
            UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(Obj.transform.Find("SquareItemBig").gameObject);
            CItem item = new CItem();
            item.ItemId = config.FirstKillItemIDList[i];
            item.ItemCount = config.FirstKillItemCountList[i];
            ctrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(3403));
            ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            ctrl.transform.Find("Bind").gameObject.SetActive(true);
            Obj.SetActive(true);


            id++;

            // This block runs once for each shown top reward, and it also sets the first-kill
            // header widgets; when no top reward is shown, those widgets keep their previous
            // state.
            SMDBossFirstKillInfo bossFirstKilInfos = BossData.GetBossFirstKillInfo(CurSelectId);

            bool showFirst = false;
            if (bossFirstKilInfos.KillUsers == null || bossFirstKilInfos.KillUsers.Count < 1)
            {
                m_NoFirstKill.SetActive(true);
                m_FirstKill.SetActive(false);
                m_PlayerListLabel.gameObject.SetActive(false);
                Obj.transform.Find("GetCheck").gameObject.SetActive(false);
            }
            else
            {
                // DateTime ticks are 100-nanosecond units, so multiplying by 10000 reads KillTime
                // as milliseconds counted from DateTime's zero point.
                System.DateTime KillDateTime = new System.DateTime(bossFirstKilInfos.KillTime * 10000);

                m_FirstKillTimeLabel.text = StrDictionary.GetClientDictionaryString(30001103, KillDateTime.ToString("yyyy/MM/dd HH:mm:ss"));
                
                string name = "";

                m_NoFirstKill.SetActive(false);
                m_FirstKill.SetActive(true);
                // Builds an NGUI link whose url is "0_" plus the guid; PlayerBtnOnClick splits on
                // '_' and treats type 0 as a player link. Only the first entry of KillUsers is
                // shown.
                name += "[url=0_" + bossFirstKilInfos.KillUsers[0].Guid + "][u]" + bossFirstKilInfos.KillUsers[0].UserName + "[/u][/url]";
                m_Url1 = name;
                if (bossFirstKilInfos.KillUsers[0].Guid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
                {
                    showFirst = true;
                }
                 m_PlayerListLabel.text = "[34BA45]" + name + "[-]";
                 m_PlayerListLabel.gameObject.SetActive(true);

                // If someone else made the first kill, the check mark shows when the kill time
                // falls before the end date from row 8001. For example, with an end at day D+7
                // 00:00, a kill on day D+6 shows the mark and a kill on day D+8 does not. If the
                // main player made the kill, the mark shows once the reward data is greater than
                // 0.
                if (!showFirst)
                {
                    System.DateTime KillTime = new System.DateTime(bossFirstKilInfos.KillTime * 10000);
                    System.DateTime dtEndTime = new System.DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
                    Tab_ClientConfig vClientConfig = Shark.DataInstance<Tab_ClientConfig>.Instance.GetDataById(8001);
                    System.DateTime EndTime = dtEndTime.AddDays(vClientConfig.Param);

                    Obj.transform.Find("GetCheck").gameObject.SetActive(KillTime < EndTime);
                }
                else
                {
                    bool canGet = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)config.GetRewardMdId) > 0;
                    Obj.transform.Find("GetCheck").gameObject.SetActive(canGet);
                }

            }
        }
        // Hides surplus item slots from an earlier boss that had more rewards; they are kept for
        // reuse, not destroyed.
        for (int j = id; j < m_itemTopGrid.transform.childCount; j++)
        {
            Transform tmp = m_itemTopGrid.transform.GetChild(j);
            tmp.gameObject.SetActive(false);
        }
        m_itemTopGrid.Reposition();

        id = 0;
        for (int i = 0; i < config.KillItemIDList.Count; i++)
        {
            if (config.KillItemIDList[i] == -1)
            {
                continue;
            }

            GameObject Obj = null;
            if (id < m_itemBottomGrid.transform.childCount)
            {
                Obj = m_itemBottomGrid.transform.GetChild(id).gameObject;
            }
            if (Obj == null)
            {
                Obj = GameObject.Instantiate(m_itemPref) as GameObject;
                Obj.transform.parent = m_itemBottomGrid.transform;
                Obj.transform.localPosition = Vector3.zero;
                Obj.transform.localRotation = Quaternion.identity;
                Obj.transform.localScale = Vector3.one;
            }
            UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(Obj.transform.Find("SquareItemBig").gameObject);
            CItem item = new CItem();
            item.ItemId = config.KillItemIDList[i];
            item.ItemCount = config.KillItemCountList[i];
            ctrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(3403));
            ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            ctrl.transform.Find("Bind").gameObject.SetActive(true);
            Obj.SetActive(true);
            id++;

            // On the bottom grid the check mark needs both the kill flag and reward data greater
            // than 0; without the flag it is always hidden.
            bool canGet = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)config.WorldBossKillMFid);
            if (canGet)
            {
                Obj.transform.Find("GetCheck").gameObject.SetActive(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)config.GetRewardMdId) > 0);
            }
            else
            {
                Obj.transform.Find("GetCheck").gameObject.SetActive(false);
            }
        }
        for (int j = id; j < m_itemBottomGrid.transform.childCount; j++)
        {
            Transform tmp = m_itemBottomGrid.transform.GetChild(j);
            tmp.gameObject.SetActive(false);
        }
        m_itemBottomGrid.Reposition();

        UpdateBtnState();
    }
    /// <summary>
    /// Works out the button state from a window of days after the server open date, starting at the
    /// Param of row 8000 and ending at the Param of row 8002. Inside the window: a set kill flag
    /// gives AlreadyGet or CanGet, depending on whether the reward was claimed. An unset flag gives
    /// CanNotGet until the row 8001 day and Missed after it. Outside the window, only a claimed
    /// reward avoids Missed.
    /// </summary>
    void UpdateBtnState()
    {
        EBtnState btnState = EBtnState.CanNotGet;

        Tab_WorldBoss config = Shark.DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (config == null)
        {
            return ;
        }

        // Uses only the date part of the open date, so every boundary falls at midnight, the same
        // as in UpdateEndTime.
        System.DateTime dt = new System.DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
        Tab_ClientConfig vClientConfig = Shark.DataInstance<Tab_ClientConfig>.Instance.GetDataById(8000);
        System.DateTime StartTime = dt.AddDays(vClientConfig.Param);
        vClientConfig = Shark.DataInstance<Tab_ClientConfig>.Instance.GetDataById(8002);
        System.DateTime EndTime = dt.AddDays(vClientConfig.Param);///(开服务器时间+天数)的时间点

        System.DateTime now = ServerTimeHelper.GetCurDateTime();
        // Both comparisons are strict, so the exact start and end instants count as outside the
        // window.
        if (EndTime > now && StartTime < now)//此时可以领取
        {
            bool canGet = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)config.WorldBossKillMFid);
            if (canGet)
            {
                if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)config.GetRewardMdId) > 0)
                {
                    btnState = EBtnState.AlreadyGet;
                }
                else
                {
                    btnState = EBtnState.CanGet;
                }
            }
            else
            {
                vClientConfig = Shark.DataInstance<Tab_ClientConfig>.Instance.GetDataById(8001);
                System.DateTime EndTimeForHandle = dt.AddDays(vClientConfig.Param);
                if (EndTimeForHandle > now)//活动开启，首杀抢先领取时间内
                    btnState = EBtnState.CanNotGet;
                else
                    btnState = EBtnState.Missed;
            }

        }
        else
        {
            bool canGet = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)config.GetRewardMdId) > 0;
            if (canGet)
                btnState = EBtnState.AlreadyGet;
            else
                btnState = EBtnState.Missed;
        }
 
        m_CanGetBtn.SetActive(btnState == EBtnState.CanGet);
        // The CanNotGet button is always hidden; in that state only the Go button moves, to x 374
        // instead of 248.
        m_CanNotGetBtn.SetActive(false);
        if (btnState == EBtnState.CanNotGet)
        {
            m_GoBtn.transform.localPosition = new Vector3(374, -242, 0);
        }
        else
        {
             m_GoBtn.transform.localPosition = new Vector3(248, -242, 0);
        }

        m_AlreadyGetBtn.SetActive(btnState == EBtnState.AlreadyGet);
        m_MissedBtn.SetActive(btnState == EBtnState.Missed);
    }

       
    /// <summary>
    /// Clears the highlight on every tab, hidden ones included, so exactly one tab is highlighted
    /// after the caller selects again.
    /// </summary>
    void ClearAllButton()
    {
        for (int i = 0; i < m_bossTabGrid.transform.childCount; i++)
        {
            Transform tmp = m_bossTabGrid.transform.GetChild(i);
            BossFirstKillTab vScript = CheckAndAddComp<BossFirstKillTab>(tmp.gameObject);
            vScript.SetButtonSelect(false);
        }
    }

    /// <summary>
    /// Finds the tab whose boss row has the given RealIndex. Tabs whose names are not positive ids,
    /// such as hidden ones named "-1", are skipped. It returns null when no tab matches.
    /// </summary>
    Transform GetTabTransform( int realIndex)
    {
        Transform trans=null;
        for (int i = 0; i < m_bossTabGrid.transform.childCount; i++)
        {
            Transform tmp = m_bossTabGrid.transform.GetChild(i);

            int id = -1;
            if (int.TryParse(tmp.gameObject.name, out id))
            {
                if (id > 0)
                {
                    Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id);
                    if (data != null)
                    {
                            if(data.RealIndex==realIndex)
                                return tmp;
                    }
                }
            }
        }
        return trans;
    }
    /// <summary>
    /// Waits until the end of the frame so the tab grid has been filled and repositioned. It then
    /// finds the tab matching CurSelectId and selects it the way a click does. The centring clamp
    /// differs from OnBossUnitBtnClick: RealIndex 1 centres on tab 2, and the last index centres on
    /// childCount - 1.
    /// </summary>
    IEnumerator JumpToButton()
    {
        yield return new WaitForEndOfFrame();
        for (int i = 0; i < m_bossTabGrid.transform.childCount; i++)
        {
            Transform tmp = m_bossTabGrid.transform.GetChild(i);

            int id = -1;
            if (int.TryParse(tmp.gameObject.name, out id))
            {
                if (id > 0)
                {
                    if (id == CurSelectId)
                    {
                        GameObject go = tmp.gameObject;
                        Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id);
                        if (data != null)
                        {
                            ClearAllButton();
                            BossFirstKillTab vScript = CheckAndAddComp<BossFirstKillTab>(go);
                            vScript.SetButtonSelect(true);
                            CurSelectId = id;
                            InitRightPanel();
                            InitModel();
                            if (data.RealIndex == 1)
                            {
                                if (GetTabTransform(2) != null)
                                    CenterOnChild.CenterOn(GetTabTransform(2));
                            }
                            else if (data.RealIndex == m_bossTabGrid.transform.childCount)
                            {
                                if (GetTabTransform(m_bossTabGrid.transform.childCount - 1) != null)
                                    CenterOnChild.CenterOn(GetTabTransform(m_bossTabGrid.transform.childCount - 1));
                            }
                            else
                            {
                                CenterOnChild.CenterOn(go.transform);
                            }
                            AnimaTime = Time.time + 2;
                        }
                    }
                }
            }
        }
    }

    public void OnClickHelp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        // The dictionary text holds literal backslash-n pairs, which are turned into real line
        // breaks before the help box shows it.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(30001112).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(13001), NGUIText.Alignment.Left, 0);
    }

    public void OnGotoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Asks for travel to the selected boss and fires the event that closes the bottom-right
        // menu; no result is handled here.
        BossData.RequestGotoWorldBoss(CurSelectId, null);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseBottomRightMenuByWorldBoss);
    }

    /// <summary>
    /// Only sends the claim request; the panel redraws later through the registered
    /// Event_UpdateBossFirstKill handler, not from this method.
    /// </summary>
    public void OnReceiveBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        CG_GetBossFirstKillReward_Ask msg = new CG_GetBossFirstKillReward_Ask();
        msg.BossId = CurSelectId;
        NetworkSystem.Instance.SendMessage(msg);
    }



    /// <summary>
    /// Moves to the tab whose RealIndex is one lower. On the first tab no tab matches, so nothing
    /// happens. The loop does not stop at a match, so every matching tab is passed to
    /// OnBossUnitBtnClick.
    /// </summary>
    void LeftBtnOnClick()
    {
        Tab_WorldBoss CurSelectTab = Shark.DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (CurSelectTab == null)
            return;
        int CurIndex=CurSelectTab.RealIndex-1;
        GameObject go = null;
        for (int i = 0; i < m_bossTabGrid.transform.childCount; i++)
        {
            go = m_bossTabGrid.transform.GetChild(i).gameObject;
            BossFirstKillTab vScript = CheckAndAddComp<BossFirstKillTab>(go);
            if (vScript.RealIndex == CurIndex)
            {
                OnBossUnitBtnClick(go);
            }
        }
    }
    /// <summary>
    /// Moves to the tab whose RealIndex is one higher; on the last tab no tab matches, so nothing
    /// happens.
    /// </summary>
    void RightBtnOnClick()
    {
        Tab_WorldBoss CurSelectTab = Shark.DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (CurSelectTab == null)
            return;
        int CurIndex=CurSelectTab.RealIndex+1;
        GameObject go = null;
        for (int i = 0; i < m_bossTabGrid.transform.childCount; i++)
        {
            go = m_bossTabGrid.transform.GetChild(i).gameObject;
            BossFirstKillTab vScript = CheckAndAddComp<BossFirstKillTab>(go);
            if (vScript.RealIndex == CurIndex)
            {
                OnBossUnitBtnClick(go);
            }
        }
    }
#region 处理名字超链
    /// <summary>
    /// Reads the link under the last pointer position; the only links in this label are the
    /// "type_guid" links built in InitRightPanel. For a player link to the main player, it opens
    /// the main player's own info window. For any other player, it asks the server for that
    /// player's info and stores the link position for the window that shows it.
    /// </summary>
    public void PlayerBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        Vector3 worldPos = UICamera.lastWorldPosition;
        string url = m_PlayerListLabel.GetUrlAtPosition(worldPos);
        Vector3 pos = Vector3.zero;

        if (string.IsNullOrEmpty(url))
        {
            return;
        }
        string[] urlFields = url.Split('_');
        // Only the PLAYERINFO case is handled; any other link type falls through the switch and
        // does nothing.
        int nUrlType = int.Parse(urlFields[0]);
        long guid = -1;

        switch (nUrlType)
        {
            case (int)EPartInfoLinkType.PLAYERINFO:
                guid = long.Parse(urlFields[1]);
                if (Singleton<ObjManager>.Instance.MainPlayer.GUID == guid)
                {
                    UIManager.AddCacheUIInfoToUI((int)EUIWindowID.MyPlayerInfoFrame, 0);
                    UIManager.ShowUI((int)EUIWindowID.MyPlayerInfoFrame);
                }
                else
                {
                    ChatTool.GetUrlPositionInLabel(m_PlayerListLabel, m_Url1, out pos);
                    // Converts the link position from label-local space to world space, then into
                    // the space of the first UIRoot, which is where ChatUrlPosition is read.
                    pos = UIRoot.list[0].transform.InverseTransformPoint(m_PlayerListLabel.cachedTransform.TransformPoint(pos));

                    CG_CheckOtherPlayerInfo msg = new CG_CheckOtherPlayerInfo();
                    msg.Guid = guid;
                    msg.isRight = false;
                    NetworkSystem.Instance.SendMessage(msg);
                    GameManager.gameManager.PlayerDataPool.ChatUrlPosition = pos;
                }
                break;
        }
    }
    #endregion
}
