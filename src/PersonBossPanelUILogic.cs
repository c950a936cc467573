/*
 * Drives the world boss panel: a left list of bosses from one class, and a right side showing the
 * selected boss's drops, model, remaining fatigue, VIP requirement and enter button. Awake wires
 * the widgets, fixes the class and a default boss, builds the list sorted by role level, and then
 * runs OnEnable and Start. Start scrolls to and clicks the highest boss the player's level allows.
 * CurSelectId is the shared state: a click sets it, InitRightPanel redraws the right side from
 * that boss's table row, and Update replays the boss's showcase skill on a timer.
 */
using Shark;
using System.Collections.Generic;
using Games.FakeObject;
using System.Text;
using Games.GlobeDefine;
using Games.Item;
using Games.Animation_Modle;
using System;
using Games.Mission;
using UnityEngine;
using Random = UnityEngine.Random;

class PersonBossPanelUILogic : ComponentBase
{
    GameObject UnitPrefab = null;
    UIGrid UnitList = null;
    UIScrollView ScrollView = null;

    UICenterOnChild CenterOnChild = null;
    UILabel TireLabel = null;
    GameObject DropPanel = null;
    GameObject SubPanel1 = null;
    GameObject SubPanel2 = null;
    UIGrid SureItemList = null;
    UISprite SureItemListBg = null;
    public UITexture FakeObjTexture = null;
    UILabel VipSp = null;
    UILabel m_BtnLabel = null;
    GameObject m_RedPoint = null;
    /// <summary>
    /// The class group shown in the list. A table row belongs to it when its Class divided by 100
    /// equals this value.
    /// </summary>
    int CurClassId = -1;
    /// <summary>
    /// The table id of the selected boss. The right-panel methods, the info tip and the goto
    /// request all read it.
    /// </summary>
    int CurSelectId = -1;
    FakeObject FakeObj = null;
    /// <summary>
    /// The Time.time after which UpdateAnima may play the showcase skill again.
    /// </summary>
    float AnimaTime = 0;
    /// <summary>
    /// The animation logic of the current model. It is cleared when a new model loads, so
    /// UpdateAnima fetches the new one.
    /// </summary>
    AnimationLogic AnimaLogic = null;
    /// <summary>
    /// Cleared by the first boss click, so the automatic selection made through SelectMonster plays
    /// no click sound.
    /// </summary>
    bool IsFirst = true;

    /// <summary>
    /// Text ids added in Awake in the same order that InitBossInfoPanel fills m_AttrNum (MaxHP,
    /// PAttack, PMDefense, Hit, Dodge), so the two lists are passed side by side to the tip.
    /// </summary>
    private List<int> m_StrId = new List<int>();
    private List<long> m_AttrNum = new List<long>();
    /// <summary>
    /// The fixed position passed to the boss attribute tip.
    /// </summary>
    private Vector3 m_AttrTipPos = new Vector3(-58f, -48f, 0);

    private WorldBossData BossData
    {
        get { return GameManager.gameManager.PlayerDataPool.WorldBossData; }
    }

    UIScrollView m_AwardItemSV;
    UIGrid m_AwardItemGrid;

    GameObject m_AwardItem;
    GameObject m_SureAwardItem;

    public override void Awake()
    {
        m_StrId.Add(0);
        m_StrId.Add(30);
        m_StrId.Add(31);
        m_StrId.Add(5);
        m_StrId.Add(6);
        InitAttribute();
        InitButton();

        // These are set before InitUnitList, which filters rows by CurClassId. The sort delegate
        // is also assigned first, because the Reposition call at the end of InitUnitList uses it.
        CurClassId = 3;
        CurSelectId = 1;

        UnitList.sorting = UIGrid.Sorting.Custom;
        UnitList.onCustomSort = OnCustomCompare;
        InitUnitList();
        OnEnable();
        // Start runs SelectMonster, which needs the list built above. It replaces the default
        // CurSelectId with a pick based on the player's level.
        Start();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    #region InitAttribute
    void InitAttribute()
    {
        ScrollView = transform.Find("LeftRoot/LeftList/Scroll View").GetComponent<UIScrollView>();
        UnitList = ScrollView.transform.Find("List").GetComponent<UIGrid>();

        CenterOnChild = UnitList.transform.GetComponent<UICenterOnChild>();
        // Centering is turned off. SelectMonster scrolls to the chosen boss through an explicit
        // offset instead.
        CenterOnChild.enabled = false;

        // The template is found as a direct child of the grid. It therefore counts in childCount,
        // and InitUnitList can reuse and rename it as one of the entries.
        UnitPrefab = UnitList.transform.Find("UnitPrefab").gameObject;

        TireLabel = transform.Find("RightBottomRoot/Tire").GetComponent<UILabel>();
        DropPanel = transform.Find("RightRoot/DropPanel").gameObject;
        SubPanel1 = DropPanel.transform.Find("SubDropPanel1").gameObject;
        SubPanel2 = DropPanel.transform.Find("SubDropPanel2").gameObject;
        SureItemList = transform.Find("RightRoot/DropPanel/SubDropPanel1/SureDropList").GetComponent<UIGrid>();
        SureItemListBg = transform.Find("RightRoot/DropPanel/SubDropPanel1/Bg").GetComponent<UISprite>();
        VipSp = transform.Find("RightBottomRoot/EnterBtn/VIP").GetComponent<UILabel>();
        m_RedPoint = transform.Find("RightBottomRoot/EnterBtn/RedPoint").gameObject;

        m_BtnLabel = transform.Find("RightBottomRoot/EnterBtn/Label").gameObject.GetComponent<UILabel>();


        var lst = GetComponent<AttributeList>();
        // Attribute list slots 1 to 3 hold the random-drop scroll view, its grid and its item
        // template. Slot 5 holds the guaranteed-drop template.
        m_AwardItemSV = lst.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_AwardItemGrid = lst.m_lstGameObj[2].GetComponent<UIGrid>();
        m_AwardItem = lst.m_lstGameObj[3];

        m_SureAwardItem = lst.m_lstGameObj[5];

        lst.m_lstUIButton[3].onClick.Add(new EventDelegate(GoToFirstRechargeOnClick));
    }

    void GoToFirstRechargeOnClick()
    {
        UIManager.ShowUI(UIInfo.FirstRechargePanel);
    }

    void InitButton()
    {
        AttributeList list = GetAttrList();

        EventDelegate.Add(list.m_lstUIButton[1].onClick, OnBossInfoBtnClick);
        EventDelegate.Add(list.m_lstUIButton[2].onClick, OnGotoBtnClick);

        // A positive value for this mission data entry sets the enter button label to string
        // 2012001. Zero or below sets it to 2020030.
        int bmevalue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Shark.EMissionDataId.MDID_BMEIsFirst);
         
        if (bmevalue > 0)
        {
            m_BtnLabel.text = StrDictionary.GetClientDictionaryString(2012001);
        }
        else
        {
            m_BtnLabel.text =StrDictionary.GetClientDictionaryString(2020030);
        }
    }
    #endregion
    void Start()
    {
        SelectMonster();
    }
    public override void OnEnable()
    {
        // The sub panels animate in each time the panel is enabled. A model kept from an earlier
        // opening is shown again before the right side is refreshed.
        UIAnimationUtil.Animation_7(SubPanel1, 124f, 0.2f);
        UIAnimationUtil.Animation_7(SubPanel2, 40f, 0.15f);
        if (FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }
        InitRightPanel();
        UIManager.AddCacheUIInfo(UIInfo.PersonBossPanel);


        // Item updates refresh the red point on the enter button. OnDisable removes this handler.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateRedPoint);
    }
    public override void Update()
    {
        UpdateAnima();
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateRedPoint);
    }
    #region 注销
    public override void OnDestroy()
    {
        if (FakeObj != null)
        {
            // The model is hidden only on destroy, not on disable.
            FakeObj.HideFakeObj(true);
        }
    }
    #endregion

    #region Button
    public void OnBossUnitBtnClick(GameObject go)
    {
        int id = -1;
        // The entry's name holds the boss id set by InitUnitList. Hidden entries are named -1 and
        // are rejected by the next check.
        if (!int.TryParse(go.name, out id))
        {
            return;
        }
        if (id < 0)
        {
            return;
        }

        Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(id);
        if (data == null)
        {
            return;
        }

        // The sound is skipped on the first call, which is the automatic pick made through
        // SelectMonster.
        if (!IsFirst)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
        IsFirst = false;
        // Every entry is reset before this one is marked, so only one entry appears selected.
        ClearAllButton();
        SetButtonSelect(go.transform, true);
        CurSelectId = id;
        InitRightPanel();
        // The showcase skill first plays two seconds after a selection. After that, UpdateAnima
        // spaces the plays eight seconds apart.
        AnimaTime = Time.time + 2;
    }

    public void OnBossInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        InitBossInfoPanel();
    }

    public void OnGotoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The selected id is handed to the world boss data to request entry. No level or fatigue
        // check is made in this method.
        BossData.RequestGotoWorldBoss(CurSelectId);
    }

    void EnterAutoCombar(params object[] param)
    {
        Singleton<ObjManager>.Instance.MainPlayer.EnterAutoCombat();
    }
    #endregion

    #region UI Init
    void InitUnitList()
    {
        int nIndex = 0;
        List<Tab_WorldBoss> bossList = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < bossList.Count; i++)
        {
            // Integer division picks the class group: Class 305 gives 3 and is kept, while Class 3
            // gives 0 and is skipped.
            if (bossList[i].Class / 100 != CurClassId)
            {
                continue;
            }
            GameObject item = null;
            // Existing children are reused by position. A new clone of the template is made only
            // when the grid has no child left at this index.
            if (nIndex < UnitList.transform.childCount)
            {
                item = UnitList.transform.GetChild(nIndex).gameObject;
                item.SetActive(true);
            }
            if (item == null)
            {
                item = Instantiate(UnitPrefab);
                item.transform.parent = UnitList.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localRotation = Quaternion.identity;
                item.transform.localScale = Vector3.one;
            }
            // The name is set to the boss id, which the click handler, SelectMonster and
            // OnCustomCompare parse back.
            UIEventListener.Get(item).onClick = OnBossUnitBtnClick;
            item.name = bossList[i].Id.ToString();
            ResetUnit(item.transform, bossList[i]);
            nIndex++;
        }
        // Leftover children are hidden and named -1, so every parsing step rejects them.
        for (int i = nIndex; i < UnitList.transform.childCount; i++)
        {
            Transform item = UnitList.transform.GetChild(i);
            item.gameObject.SetActive(false);
            item.name = "-1";
        }
        // Reposition applies the custom comparison assigned in Awake, which orders entries by role
        // level.
        UnitList.Reposition();
    }
    void ResetUnit(Transform trans, Tab_WorldBoss vData)
    {
        if (vData == null)
        {
            return;
        }
        // The boss's role row comes from the table's Param. If either row is missing, the entry
        // keeps whatever it showed before.
        Tab_RoleBaseAttr boss = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
        if (boss == null)
        {
            return;
        }
        SetButtonSelect(trans, false);
        // A boss counts as dangerous when its level limit exceeds the player's level. This decides
        // the level text color and whether Normal is shown.
        bool isDanger = (vData.LevelLimit > GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level);

        string color = isDanger ? "[FF5D6BFF]" : "[FFEAC5FF]";

        //正常和绝境
        UILabel tmpNameLabel = null;
        Transform showRoleTransform = null;
        // Normal shows only for reachable bosses, and Danger is always hidden. The name label uses
        // the cream color in both cases.
        Transform roleTransform = trans.Find("Normal");
        if (roleTransform != null)
        {
            roleTransform.gameObject.SetActive(!isDanger);
            if (!isDanger)
            {
                showRoleTransform = roleTransform;
            }
        }
        roleTransform = trans.Find("Danger");
        if (roleTransform != null)
        {
            roleTransform.gameObject.SetActive(false);
        }
        // 讨伐角色显示UI
        showRoleTransform = trans.Find("Alive");
        if (showRoleTransform != null)
        {
            roleTransform = showRoleTransform.Find("Name");
            if (roleTransform != null)
            {
                tmpNameLabel = roleTransform.GetComponent<UILabel>();
                UIManager.SetLabel(tmpNameLabel, boss.Name + "Lv." + boss.Level);
                UIManager.SetLabelColor(tmpNameLabel, "[FFEAC5FF]");
            }
        }

        //图标
        showRoleTransform = trans.Find("Icon");
        if (showRoleTransform != null)
        {
            UISprite icon = showRoleTransform.GetComponent<UISprite>();
            UIManager.SetSprite(icon, vData.Icon);
        }

        //职业
        showRoleTransform = trans.Find("Type");
        if (showRoleTransform != null)
        {
            showRoleTransform.gameObject.SetActive(false);
        }
        showRoleTransform = trans.Find("Type2");
        if (showRoleTransform != null)
        {
            showRoleTransform.gameObject.SetActive(false);
        }

        //等级
        showRoleTransform = trans.Find("BossLevel");
        if (showRoleTransform != null)
        {
            tmpNameLabel = showRoleTransform.GetComponent<UILabel>();

            GameObject tmpChaOjb = showRoleTransform.Find("Chaofan").gameObject;

            // Limits above 350 show the Chaofan marker and the level minus 350, so 380 displays as
            // 30 after padding spaces. A limit of 350 displays as 350 without the marker.
            int tmpLevel = vData.LevelLimit;
            tmpChaOjb.SetActive(tmpLevel > 350);
            if (tmpLevel > 350)
            {
                tmpLevel -= 350;
                tmpNameLabel.text = StrDictionary.GetClientDictionaryString(2012000) + "     " + tmpLevel.ToString();
            }
            else
            {
                tmpNameLabel.text = StrDictionary.GetClientDictionaryString(2012000) + tmpLevel;
            }
            UIManager.SetLabelColor(tmpNameLabel, color);
        }
    }

    void SetButtonSelect(Transform trans, bool bSelect)
    {
        UIButton tmpBtn = trans.GetComponent<UIButton>();
        if (tmpBtn != null)
        {
            // A selected entry's button is disabled, so the same boss can't be clicked again while
            // it stays selected.
            tmpBtn.isEnabled = !bSelect;
        }

        Transform Bg = trans.Find("Bg");
        if (Bg != null)
        {
            Transform roleTransform = Bg.Find("Select");
            if (roleTransform != null)
            {
                roleTransform.gameObject.SetActive(bSelect);
            }
            roleTransform = Bg.Find("UnSelect");
            if (roleTransform != null)
            {
                roleTransform.gameObject.SetActive(!bSelect);
            }
        }

        Bg = trans.Find("ButtonSelect");
        if (Bg != null)
        {
            Bg.gameObject.SetActive(bSelect);
        }
    }
    /// <summary>
    /// Refreshes the right side for CurSelectId. The drop, model and fatigue parts each look up the
    /// table row themselves and do nothing if it is missing.
    /// </summary>
    void InitRightPanel()
    {
        //Item
        InitDropPanel();
        //Model
        InitModel();
        //Tire
        InitTirelabel();
        UpdateRedPoint();
    }
    void InitTirelabel()
    {
        Tab_WorldBoss tabData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (tabData != null)
        {
            int tmpMax = 0;
            // The call returns the used count and writes the maximum. The label shows what
            // remains: a maximum of 5 with 5 used gives 0/5, with the 0 in red.
            int tmpCurNum = BossData.GetWorldBossTireCount(tabData.Tired, out tmpMax);
            int diff = tmpMax - tmpCurNum;
            string tmpColor = string.Empty;
            if (diff <= 0)
            {
                tmpColor = ChatTool.SetTextColor("[F93F4C]", diff.ToString());
            }
            else
            {
                tmpColor = diff.ToString();
            }
            // The builder comes from a pool and is recycled right after ToString.
            StringBuilder tmpSb = MyStrBuilder.Get();
            tmpSb.Append(tmpColor);
            tmpSb.Append("/");
            tmpSb.Append(tmpMax);
            string tmpStr = tmpSb.ToString();
            MyStrBuilder.Recycle(tmpSb);
            UIManager.SetLabel(TireLabel, ChatTool.SetTextColor("[FBFFFF]", tmpStr));
            // VIP label is set only when the table row exists.
            VipSp.text = "V" + tabData.VIPLimit;
        }
    }
    void InitModel()
    {
        Tab_WorldBoss tabData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (tabData == null)
        {
            return;
        }
        // The model object is created once and kept for the panel's lifetime.
        if (FakeObj == null)
        {
            FakeObj = new FakeObject();
        }
        // The model reloads only when the selected boss uses a different model id. Clearing
        // AnimaLogic makes UpdateAnima fetch the new model's animation logic.
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != tabData.FakeObjID)
        {
            AnimaLogic = null;
            FakeObj.initFakeObject(tabData.FakeObjID,
                  GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer,
                 -1,
                 -1,
                 -1,
                 -1,
                 -1,
                 -1,
                 -1,
                 EFakeObjActivityAvatarType.Type_UIShow,
                 null,
                 null,
                 -1,
                 -1,
                 MODEL_BG_TYPE.WORLD_BOSS,
                 RENDER_MODE.CAMERA,
                 ROTATE_TYPE.NONE);
        }
    }
    void InitDropPanel()
    {
        Tab_WorldBoss tabData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (tabData == null)
        {
            return;
        }
        int index = 0;
        GameObject dataObj;
        // Negative ids are skipped without using a slot, so the list [101, -1, 102] fills slots 0
        // and 1.
        for (int i = 0; i < tabData.ShowItemIDList.Count; i++)
        {
            int ID = tabData.ShowItemIDList[i];
            if (ID < 0)
            {
                continue;
            }
            dataObj = UITool.GetOrCreateGo(index, m_AwardItemGrid.transform, m_AwardItem);

            CItem item = new CItem();
            item.CleanUp();
            item.ItemId = ID;

            var awardCtrl = CheckAndAddComp<UIItemCtrl>(dataObj);
            awardCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(EItemShowType.IST_RawMat));
            awardCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            awardCtrl.SetShowGetWay(false);
            index++;
        }
        // Slots from index onward are switched off, so a boss with fewer drops shows none of the
        // previous boss's items.
        UITool.SetChildActiveFalse(index, m_AwardItemGrid.transform);

        m_AwardItemGrid.Reposition();
        m_AwardItemSV.ResetPosition();

         index = 0;
        for (int i = 0; i < tabData.SureDropItemIDList.Count; i++)
        {
            if (tabData.SureDropItemIDList[i] < 0)
            {
                continue;
            }
            dataObj = UITool.GetOrCreateGo(index, SureItemList.transform, m_SureAwardItem);

            // The item control sits on the first child of each guaranteed-drop slot, and its
            // current CItem is reused when there is one.
            GameObject bgObj = dataObj.transform.GetChild(0).gameObject;
            var beiBaoctrl = CheckAndAddComp<UIItemCtrl>(bgObj);
            if(beiBaoctrl==null)
            {
                continue;
            }
            var item = beiBaoctrl.Item;
            if (item == null)
                item = new CItem();
            item.CleanUp();
            item.ItemId = tabData.SureDropItemIDList[i];
            beiBaoctrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(EItemShowType.IST_RawMat));
            beiBaoctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            index++;
        }

        UITool.SetChildActiveFalse(index, SureItemList.transform);
        // The background height follows the count: a cell height of 90 with 3 items gives 270. The
        // cast truncates the cell height before multiplying.
        SureItemListBg.height = (int)SureItemList.cellHeight * index;
        SureItemList.Reposition();
    }
    void InitBossInfoPanel()
    {
        Tab_WorldBoss tabData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
        if (tabData == null)
        {
            return;
        }
        // The values are rebuilt on each call in the fixed order that matches m_StrId.
        m_AttrNum.Clear();
        m_AttrNum.Add(tabData.MaxHP);
        m_AttrNum.Add(tabData.PAttack);
        m_AttrNum.Add(tabData.PMDefense);
        m_AttrNum.Add(tabData.Hit);
        m_AttrNum.Add(tabData.Dodge);

        Singleton<TipsManager>.Instance.ShowBossAttrTips(m_AttrTipPos,m_StrId, m_AttrNum, StrDictionary.GetClientDictionaryString(2050000));
    }
    void ClearAllButton()
    {
        for (int i = 0; i < UnitList.transform.childCount; i++)
        {
            Transform trans = UnitList.transform.GetChild(i);
            SetButtonSelect(trans, false);
        }
    }
    void SelectMonster()
    {
        ScrollView.ResetPosition();
        GameObject tmpSelectObj = null;
        float ypos = 0;
        //游戏等级
        int gameLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        Transform tmpTrans = null;
        // Active entries are walked in child order. The loop keeps the last entry whose level
        // limit the player meets and stops at the first entry above it.
        for (int i = 0; i < UnitList.transform.childCount; ++i)
        {
            tmpTrans = UnitList.transform.GetChild(i);
            if (!tmpTrans.gameObject.activeSelf)
            {
                continue;
            }
            int bossID = -1;

            if (!int.TryParse(tmpTrans.name, out bossID))
                continue;

            Tab_WorldBoss data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossID);
            if (data == null)
                continue;

            if (data.LevelLimit > gameLevel)
            {
                break;
            }
            tmpSelectObj = tmpTrans.gameObject;
            ypos = tmpTrans.localPosition.y;
        }

        // If no entry qualifies, the first child is chosen with a zero offset.
        if (tmpSelectObj == null)
        {
            ypos = 0;
            tmpSelectObj = UnitList.transform.GetChild(0).gameObject;
        }

        // The negated local y of the chosen entry scrolls the list to it before the entry is
        // clicked.
        UIManager.SetScrollViewOffset(ScrollView, -ypos, false, 0);
        ScrollView.RestrictWithinBounds(true);
        OnBossUnitBtnClick(tmpSelectObj);
    }
    /// <summary>
    /// Orders bosses by the level in each boss's role row, lowest first. An unparsable name or a
    /// missing row returns -1, which puts a before b.
    /// </summary>
    int OnCustomCompare(Transform a, Transform b)
    {
        int aID = -1;
        if (!int.TryParse(a.name, out aID))
            return -1;
        int bID = -1;
        if (!int.TryParse(b.name, out bID))
            return -1;
        Tab_WorldBoss aData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(aID);
        if (aData == null)
        {
            return -1;
        }
        Tab_WorldBoss bData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(bID);
        if (bData == null)
        {
            return -1;
        }
        Tab_RoleBaseAttr aRoleData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(aData.Param);
        if (aRoleData == null)
        {
            return -1;
        }
        Tab_RoleBaseAttr bRoleData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(bData.Param);
        if (bRoleData == null)
        {
            return -1;
        }
        if (aRoleData.Level < bRoleData.Level)
        {
            return -1;
        }
        else if (aRoleData.Level == bRoleData.Level)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }

    void UpdateAnima()
    {
        // Nothing happens until AnimaTime has passed.
        if (AnimaTime >= Time.time)
        {
            return;
        }
        // Until the model exposes its animation logic, this retries on every frame, because the
        // timer is reset only after the logic is found.
        if (AnimaLogic == null)
        {
            if (FakeObj != null && FakeObj.ObjAnim != null && FakeObj.ObjAnim.AnimLogic!=null)
            {
                AnimaLogic = FakeObj.ObjAnim.AnimLogic;
            }
        }
        if (AnimaLogic != null)
        {
             Tab_WorldBoss tabData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
             if (tabData != null)
             {
                 Tab_SkillEx skillTab = DataInstance<Tab_SkillEx>.Instance.GetDataById(tabData.ShowSkill);
                 if(skillTab != null)
                     AnimaLogic.Play(skillTab.SatrtMotionId);
             }
            AnimaTime = Time.time + 8;
        }

    }

    #endregion

    void UpdateRedPoint()
    {
        // The red point's visibility follows the world boss data's check and is refreshed on each
        // item update and right-panel redraw.
        m_RedPoint.SetActive(BossData.CanShowRedPoint());
    }
}
