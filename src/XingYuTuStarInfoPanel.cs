/*
 * Shows the detail view of one star: its score progress, the ranking of players who share it, the
 * rewards the main player would get, the model of the top entry, the fight's special attributes
 * and a countdown on the mass button. SetUI is the single entry point. It runs when
 * Event_SetXingYuTuStarInfo fires with a star id, and InitInfo reruns it with the last loaded map
 * id when Event_UpdateXingYuData fires. Awake must run InitVariables before any of this, because
 * every widget field is bound there. UpdateCDTime then steps down the countdown that SetUI set,
 * and the button handlers send requests built from the starUnit and map row kept from the last
 * SetUI.
 */
using System;
using Games;
using UnityEngine;
using System.Collections.Generic;
using Shark;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;

public class XingYuTuStarInfoPanel : ComponentBase
{
    private UILabel m_MaxScoreLab;
    private UILabel m_NeedScoreLab;
    private UILabel m_CombatValueLab;
    private GameObject m_AwardItem;
    private GameObject m_GetAwardBtnObj;
    private GameObject m_TipInfoBtnObj;
    private GameObject m_CombatBtnObj;
    private GameObject m_MassBtnObj;
    private GameObject m_NotMassBtnObj;
    private UILabel m_NeedTicketLab;
    private UIGrid m_RankGrid;
    private GameObject m_RankItemObj;
    private UITexture renderTex;
    private UIGrid m_AttrGrid;
    private GameObject m_AttrItemObj;
    private GameObject m_SweepBtnObj;
    private GameObject m_JiJieLabelObj;
    private UILabel m_JiJieCDTimeLabel;
    private UIGrid m_AwardGrid;
    private UILabel m_NeedLevel;

    private UICommonTitle m_ComTitle;

    /// <summary>
    /// Map row of the star last shown; it is set only after SetUI gets past its server-data check,
    /// and InitInfo, SweepBtnOnClick and OnOkClick read it.
    /// </summary>
    private Shark.Tab_StarCraftMap m_Tab_StarCraftMap;
    private Shark.Tab_StarCraftFight m_Tab_StarCraftFight;

    /// <summary>
    /// Renders the model of the top-ranked player; it is created with the panel and destroyed in
    /// OnDestroy.
    /// </summary>
    private FakeObject fakeObj = new FakeObject();
    /// <summary>
    /// Server data for the current star, kept between calls so the button handlers can read StarID
    /// and RewardStatus.
    /// </summary>
    private SMDStarCraftStarUnit starUnit = null;
    private SMDStarCraftStarStatus StarCraftUserReward = null;
    /// <summary>
    /// Display flags passed to every UIItemCtrl.ChangeItem call; InitVariables computes them once.
    /// </summary>
    private int m_BitNum = 0;

    /// <summary>
    /// Static, so other code can read which star is open; SetUI sets it before any check, and
    /// OnDestroy sets it back to 0.
    /// </summary>
    public static int CurStarID = 0;
    /// <summary>
    /// Remaining count for the mass countdown; it drops by one on each Update while IsUpdateCDTime
    /// is on.
    /// </summary>
    private long m_JiJieCDTime = 0;
    private bool IsUpdateCDTime = false;

    //设置
    public void SetUI(int starId)
    {
        CurStarID = starId;
        Dictionary<int, SMDStarCraftStarUnit> starDataDic = GameManager.gameManager.XingYuRacingManager.GetStarDataDic();
        Dictionary<int, SMDStarCraftStarStatus> CraftUserRewardDic = GameManager.gameManager.XingYuRacingManager.GetStarCraftUserRewardDic();
        if (starDataDic.ContainsKey(starId))
        {
            starUnit = starDataDic[starId];
        }
        if (CraftUserRewardDic.ContainsKey(starId))
        {
            StarCraftUserReward = CraftUserRewardDic[starId];
        }
        // Both entries must exist; otherwise the panel is left as it was and nothing below runs.
        if (starUnit == null || StarCraftUserReward == null)
        {
            LogModule.ErrorLog("缺少服務器數據，starUnit==null");
            return;
        }

        //急速結束CD
        m_JiJieCDTime = (GameManager.gameManager.XingYuRacingManager.JiJieInfo.Time - ServerTimeHelper.CurServerTime * 10000L) / 10000000L;
        LogModule.DebugLog(m_JiJieCDTime);
        IsUpdateCDTime = m_JiJieCDTime > 0;

        //急速BUFF
        m_NotMassBtnObj.SetActive(m_JiJieCDTime > 0);
        m_MassBtnObj.SetActive(m_JiJieCDTime <= 0);
        UIManager.SetLabel(m_JiJieCDTimeLabel, m_JiJieCDTime.ToString());

        // starId must have a row in Tab_StarCraftMap, since the result is used directly.
        m_Tab_StarCraftMap = Shark.DataInstance<Shark.Tab_StarCraftMap>.Instance.GetDataById(starId);
        m_ComTitle.SetTitle(m_Tab_StarCraftMap.Name);
        int curScore = starUnit.CurScore;
        m_NeedScoreLab.text = $"{curScore}/{m_Tab_StarCraftMap.Score}";
        m_NeedTicketLab.text = m_Tab_StarCraftMap.GateCostNum.ToString();
        m_CombatValueLab.text = starUnit.Power.ToString();

        List<SMDStarCraftStarShareData> shareDate = starUnit.ShareData;

        long myGuid = ObjManager.Instance.MainPlayer.GUID;

        // The rank grid is rebuilt from scratch on every call, with one item per share entry in
        // server order.
        NGUITools.DestroyChildren(m_RankGrid.transform);
        GameObject tempGo;
        XingYuTuStarInfoRankItem rankItem;
        for (int i = 0; i < shareDate.Count; i++)
        {
            // The main player's position in the list picks the reward tier: index 0 uses the
            // occupy list, 1 to 4 the second list, and 5 or later the other list. If the player is
            // not listed, this call does not refill the award grid.
            if (myGuid == shareDate[i].Guid)
            {
                if (i == 0)
                {
                    //獎勵占領獎勵
                    CreateAwardItemList(m_Tab_StarCraftMap.OccupyRewardList,
                        m_Tab_StarCraftMap.RewardCountList);
                }
                else if (i > 0 && i < 5)
                {
                    //獎勵共享獎勵
                    CreateAwardItemList(m_Tab_StarCraftMap.SecondOccupyRewardList,
                        m_Tab_StarCraftMap.SecondRewardCountList);
                }
                else
                {
                    //獎勵共享獎勵
                    CreateAwardItemList(m_Tab_StarCraftMap.OtherOccupyRewardList,
                        m_Tab_StarCraftMap.OtherRewardCountList);
                }
            }
            tempGo = NGUITools.AddChild(m_RankGrid.gameObject, m_RankItemObj, false);
            rankItem = CheckAndAddComp<XingYuTuStarInfoRankItem>(tempGo);
            // Passing the zero-based index i lets the row choose a top-three icon or a plain
            // number.
            rankItem.SetUI(i, shareDate[i].RoleName, (int)shareDate[i].ShareScore);
        }

        // Only the tint reflects reward status 1; the button stays clickable either way, and
        // GetAwardBtnOnClick sends its request regardless.
        if (StarCraftUserReward.StarIDRewardStatus == 1)
        {
            m_GetAwardBtnObj.GetComponent<UISprite>().color = Color.white;
        }
        else
        {
            m_GetAwardBtnObj.GetComponent<UISprite>().color = Color.black;
        }

        m_RankGrid.Reposition();

        // This text is shown as the top name when nobody shares the star, and in that case no
        // model is requested.
        string topPlayerName = StrDictionary.GetClientDictionaryString(60000037);//虛位以待

        if (shareDate.Count > 0)
        {
            topPlayerName = shareDate[0].RoleName;
            ShowPlayerModel(shareDate[0]);
        }
        m_MaxScoreLab.text = topPlayerName;

        //设置副本属性相关UI
        int fightIndex = starUnit.StarCraftFightIndex;
        // The fight row comes from the server's fight index. If the row is missing, the attribute
        // grid and the level label keep their earlier content.
        m_Tab_StarCraftFight = Shark.DataInstance<Shark.Tab_StarCraftFight>.Instance.GetDataById(fightIndex);
        if (m_Tab_StarCraftFight != null)
        {
            GameObject curObj = null;
            List<int> attrList = m_Tab_StarCraftFight.SpecialAttrList;
            List<int> attrNumList = m_Tab_StarCraftFight.SpecialAttrNumList;
            NGUITools.DestroyChildren(m_AttrGrid.transform);
            // SpecialAttrNumList is read at the same index, so it must be at least as long as
            // SpecialAttrList; entries of -1 add no row.
            for (int i = 0; i < attrList.Count; i++)
            {
                if (attrList[i] != -1)
                {
                    curObj = NGUITools.AddChild(m_AttrGrid.gameObject, m_AttrItemObj, false);
                    curObj.SetActive(true);
                    curObj.transform.Find("attrName").GetComponent<UILabel>().text =
                        UITool.GetFormatAttrName(attrList[i], true);
                    curObj.transform.Find("attrValue").GetComponent<UILabel>().text =
                        GetAttrValue((Shark.EPropertyType) attrList[i], attrNumList[i]);
                }
            }

            m_AttrGrid.Reposition();

            // The level requirement comes from the copy scene limit of the fight's CopyScene,
            // formatted with MinLvl.
            Shark.Tab_CopySceneLimit limitInfo =
                Shark.DataInstance<Shark.Tab_CopySceneLimit>.Instance.GetDataById(m_Tab_StarCraftFight.CopyScene);
            if (limitInfo != null)
            {
                UIManager.SetLabel(m_NeedLevel,
                    StrDictionary.GetClientDictionaryString(1672035, limitInfo.MinLvl));
            }
        }

        // Runs last, so the open-time check sets the tint and enabled state of the combat, mass
        // and sweep buttons after the mass button's visibility was chosen above.
        SetStarCraft();
    }
    /// <summary>
    /// Fills m_AwardGrid from parallel id and count lists, skipping entries with a negative id or a
    /// count of zero or less; countList must be at least as long as idList.
    /// </summary>
    private void CreateAwardItemList(List<int> idList, List<int> countList)
    {
        int imgListCount = 0;
        for (int i = 0; i < idList.Count; i++)
        {
            int itemId = idList[i];
            int itemCount = countList[i];
            if (itemId < 0 || itemCount <= 0)
            {
                continue;
            }
            // imgListCount counts only kept entries, so slots stay contiguous: ids {5, -1, 7} fill
            // slots 0 and 1.
            GameObject obj = UITool.GetOrCreateGo(imgListCount, m_AwardGrid.transform, m_AwardItem);

            UIItemCtrl itemCtr = CheckAndAddComp<UIItemCtrl>(obj);
            CItem itemInfo = new CItem();
            itemInfo.ItemId = itemId;
            itemInfo.ItemCount = itemCount;
            itemCtr.ChangeItem(itemInfo, m_BitNum);
            itemCtr.SetBtnOnClickNoneBtn();
            imgListCount++;
        }
        UITool.SetChildActiveFalse(imgListCount, m_AwardGrid.transform);
        m_AwardGrid.Reposition();
    }

    /// <summary>
    /// Steps the mass countdown once per call, and the label shows the value before it is
    /// decremented. A start of 3 shows 3, 2 and 1 on three calls, and the fourth call swaps to the
    /// active mass button and stops the countdown, so 0 is never displayed.
    /// </summary>
    private void UpdateCDTime()
    {
        if (IsUpdateCDTime)
        {
            if (m_JiJieCDTime > 0)
            {
                UIManager.SetLabel(m_JiJieCDTimeLabel, m_JiJieCDTime.ToString());
                m_JiJieCDTime--;
            }
            else
            {
                m_NotMassBtnObj.SetActive(false);
                m_MassBtnObj.SetActive(true);
                IsUpdateCDTime = false;
            }
        }
    }

    /// <summary>
    /// Formats one required attribute against the main player's own value of the same type.
    /// </summary>
    private string GetAttrValue(Shark.EPropertyType type, int newValue)
    {
        string _value = "";
        float diffValue = 0;
        float realValue = 0;
        RoleAttrData _data = GameManager.gameManager.PlayerDataPool.AttrData;
        // Types not listed leave realValue at 0, so any positive requirement counts as unmet.
        switch (type)
        {
            case Shark.EPropertyType.GoldAttackElectric:
                realValue = _data.GoldAttackElectric;
                break;
            case Shark.EPropertyType.GoldDefenceElectric:
                realValue = _data.GoldDefenceElectric;
                break;
            case Shark.EPropertyType.GoldAttackForst:
                realValue = _data.GoldAttackForst;
                break;
            case Shark.EPropertyType.GoldDefenceForst:
                realValue = _data.GoldDefenceForst;
                break;
            case Shark.EPropertyType.GoldAttackSnow:
                realValue = _data.GoldAttackSnow;
                break;
            case Shark.EPropertyType.GoldDefenceSnow:
                realValue = _data.GoldDefenceSnow;
                break;
            case Shark.EPropertyType.GoldAttackIce:
                realValue = _data.GoldAttackIce;
                break;
            case Shark.EPropertyType.GoldDefenceIce:
                realValue = _data.GoldDefenceIce;
                break;
            case Shark.EPropertyType.GoldAttackFire:
                realValue = _data.GoldAttackFire;
                break;
            case Shark.EPropertyType.GoldDefenceFire:
                realValue = _data.GoldDefenceFire;
                break;
            case Shark.EPropertyType.GoldAttackThunder:
                realValue = _data.GoldAttackThunder;
                break;
            case Shark.EPropertyType.GoldDefenceThunder:
                realValue = _data.GoldDefenceThunder;
                break;
        }

        // Meeting or passing the requirement uses string 1662950 with the requirement alone.
        // Falling short uses 1662951 with the requirement and the negative gap; for example, a
        // player value of 80 against 100 passes 100 and -20.
        diffValue = realValue - newValue;
        if (diffValue >= 0)
        {
            _value = StrDictionary.GetClientDictionaryString(1662950, newValue);
        }
        else
        {
            _value = StrDictionary.GetClientDictionaryString(1662951, newValue, diffValue);
        }
        return _value;
    }

    /// <summary>
    /// Tints and toggles the combat, mass and sweep buttons together from CheckFuncOpenTime(false):
    /// true darkens and disables all three, while false whitens and enables them.
    /// </summary>
    private void SetStarCraft()
    {
        bool _IsOpen = GameManager.gameManager.XingYuRacingManager.CheckFuncOpenTime(false);
        if (_IsOpen)
        {
            m_CombatBtnObj.GetComponent<UISprite>().color = Color.black;
            m_CombatBtnObj.GetComponent<UIButton>().enabled = false;
            m_MassBtnObj.GetComponent<UISprite>().color = Color.black;
            m_MassBtnObj.GetComponent<UIButton>().enabled = false;
            m_SweepBtnObj.GetComponent<UISprite>().color = Color.black;
            m_SweepBtnObj.GetComponent<UIButton>().enabled = false;
        }
        else
        {
            m_CombatBtnObj.GetComponent<UISprite>().color = Color.white;
            m_CombatBtnObj.GetComponent<UIButton>().enabled = true;
            m_MassBtnObj.GetComponent<UISprite>().color = Color.white;
            m_MassBtnObj.GetComponent<UIButton>().enabled = true;
            m_SweepBtnObj.GetComponent<UISprite>().color = Color.white;
            m_SweepBtnObj.GetComponent<UIButton>().enabled = true;
        }
    }

    /// <summary>
    /// Handler for Event_UpdateXingYuData; it reloads the current star only once a map row has been
    /// loaded, so the event does nothing before the first successful SetUI.
    /// </summary>
    private void InitInfo()
    {
        if (m_Tab_StarCraftMap != null)
        {
            SetUI(m_Tab_StarCraftMap.ID);
        }
    }

    /// <summary>
    /// InitVariables must come first because the handlers use the fields it binds; OnEnable is
    /// called here to register the two event handlers, and then the update timer is created.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SetXingYuTuStarInfo, SetUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateXingYuData, InitInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SetXingYuTuStarInfo, SetUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateXingYuData, InitInfo);
    }

    public override void Update()
    {
        base.Update();
        UpdateCDTime();
    }

    /// <summary>
    /// Unregisters both events, frees the model and clears the static star id.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        fakeObj.Destroy();
        CurStarID = 0;
    }
    /// <summary>
    /// Binds widgets by position in the prefab's attribute lists, so the label and object indices
    /// must match the prefab order; it also attaches the click handlers once.
    /// </summary>
    private void InitVariables()
    {
        AttributeList attributeList = GetAttrList();
        m_MaxScoreLab = attributeList.m_lstLabel[0];
        m_NeedScoreLab = attributeList.m_lstLabel[1];
        m_CombatValueLab = attributeList.m_lstLabel[2];
        m_NeedTicketLab = attributeList.m_lstLabel[3];
        m_JiJieCDTimeLabel = attributeList.m_lstLabel[4];
        m_NeedLevel = attributeList.m_lstLabel[5];

        m_ComTitle = CheckAndAddComp<UICommonTitle>(attributeList.m_lstGameObj[0]);
        m_ComTitle.Init(UIInfo.XingYuTuStarInfoPanel, true, false, MONEYTYPE.BIND_GOLD, MONEYTYPE.GOLD, MONEYTYPE.BIND_DIAMOND, MONEYTYPE.INVALID);

        m_AwardItem = attributeList.m_lstGameObj[1];
        m_GetAwardBtnObj = attributeList.m_lstGameObj[2];
        m_TipInfoBtnObj = attributeList.m_lstGameObj[3];
        m_CombatBtnObj = attributeList.m_lstGameObj[4];
        m_MassBtnObj = attributeList.m_lstGameObj[5];
        m_NotMassBtnObj = attributeList.m_lstGameObj[6];

        m_RankGrid = attributeList.m_lstGameObj[7].GetComponent<UIGrid>();
        m_RankItemObj = attributeList.m_lstGameObj[8];

        m_AttrGrid = attributeList.m_lstGameObj[9].GetComponent<UIGrid>();
        m_AttrItemObj = attributeList.m_lstGameObj[10];
        m_SweepBtnObj = attributeList.m_lstGameObj[11];
        m_JiJieLabelObj = attributeList.m_lstGameObj[12];

        m_AwardGrid = attributeList.m_lstGameObj[13].GetComponent<UIGrid>();

        m_GetAwardBtnObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(GetAwardBtnOnClick));
        m_TipInfoBtnObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(TipInfoBtnOnClick));
        m_CombatBtnObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(CombatBtnOnClick));
        m_MassBtnObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(MassBtnOnClick));
        m_SweepBtnObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(SweepBtnOnClick));

        // The texture shows the fake-object camera's render target and stays hidden until
        // LoadModelFinish reports a loaded model.
        renderTex = attributeList.m_lstTexture[0].GetComponent<UITexture>();
        renderTex.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        renderTex.gameObject.SetActive(false);

        m_BitNum = Utils.GetBitNumOfItemShowTypeList(18001);
    }

    /// <summary>
    /// Compares the ticket count MenPiaoNum with the map's GateCostNum. With enough tickets it
    /// opens a confirm box whose OK calls OnOkClick; otherwise it shows only a tip. It reads
    /// m_Tab_StarCraftMap, which a successful SetUI sets.
    /// </summary>
    private void SweepBtnOnClick()
    {
        int num = GameManager.gameManager.XingYuRacingManager.MenPiaoNum;
        int need = m_Tab_StarCraftMap.GateCostNum;
        if (num >= need)
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1662960, need), StrDictionary.GetClientDictionaryString(1662959), OnOkClick);
        }
        else
        {
            MessageTipManager.ShowTips(1662961);
        }
    }

    /// <summary>
    /// Sends the mop-up request for the current map id with type 4.
    /// </summary>
    private void OnOkClick()
    {
        if (m_Tab_StarCraftMap != null)
        {
            Shark.CG_MopUpCopyScene_Ask addInfo = new CG_MopUpCopyScene_Ask();
            addInfo.CopySceneId = m_Tab_StarCraftMap.ID;
            addInfo.Type = 4;//1：惡魔，2：仙魔，3：譚家，4：星域
            NetworkSystem.Instance.SendMessage(addInfo);
        }

    }

    /// <summary>
    /// Loads the given share entry's appearance into the render texture; the appearance fields are
    /// written into the game-wide OfflinePlayerData before initFakeObject is called.
    /// </summary>
    private void ShowPlayerModel(SMDStarCraftStarShareData data)
    {
        OfflinePlayerData offlinePlayerData = GameManager.gameManager.OfflinePlayerData;
        offlinePlayerData.avatarColorInfos = data.AvatarColorInfo;
        offlinePlayerData.WeaponModelID = data.WeaponModelID;
        offlinePlayerData.HairModelID = data.HairModelID;
        offlinePlayerData.ClothModelID = data.ClothModelID;

        // The model id is built from occupation and sex: occupation 3 and sex 1 give 3*100 + 20 +
        // 1 = 321.
        int rareObjId = (int)(data.Occupation * 100 + 20 + data.Sex);
        fakeObj.initFakeObject(rareObjId, GameManager.gameManager.ActiveScene.FakeObjTrans,
                 GameDefine_Globe.EFakeObjType.OfflinePlayer, -1,
                data.Wing, (int)data.Occupation, 0, 0, -1, -1,
                EFakeObjActivityAvatarType.Type_OtherPlayer, LoadModelFinish, null, -1, data.Sex, MODEL_BG_TYPE.NONE,
                 RENDER_MODE.RDTEX);
    }

    private void LoadModelFinish(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
    {
        if (renderTex != null)
            renderTex.gameObject.SetActive(true);
    }

    /// <summary>
    /// Sends the mass request only while starUnit.RewardStatus is 0; any other status shows a tip
    /// instead.
    /// </summary>
    private void MassBtnOnClick()
    {
        if (starUnit != null)
        {
            if (starUnit.RewardStatus == 0)
            {
                CG_XingYuJiJie_Ask BtnOnClick = new CG_XingYuJiJie_Ask();
                BtnOnClick.StarID = starUnit.StarID;
                NetworkSystem.Instance.SendMessage(BtnOnClick);
            }
            else
            {
                MessageTipManager.ShowTips(1662968);
            }
        }
        else
        {
            LogModule.ErrorLog("starUnit==null");
        }
    }

    /// <summary>
    /// Sends the request to enter the fight for the current star; no ticket count is compared here.
    /// </summary>
    private void CombatBtnOnClick()
    {
        if (starUnit != null)
        {
            CG_XingYuEnterCopy_Ask BtnOnClick = new CG_XingYuEnterCopy_Ask();
            BtnOnClick.StarID = starUnit.StarID;
            NetworkSystem.Instance.SendMessage(BtnOnClick);
        }
        else
        {
            LogModule.ErrorLog("starUnit == null");
        }
    }

    private void TipInfoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        string title = StrDictionary.GetClientDictionaryString(1662922);
        // The dictionary text holds literal backslash-n pairs, which are turned into real line
        // breaks before display.
        string content = StrDictionary.GetClientDictionaryString(1662923).Replace("\\n", "\n");
        HelpTipsUI.OpenWaitBox(content, title);
    }

    /// <summary>
    /// Requests reward type 3 for the current star id.
    /// </summary>
    private void GetAwardBtnOnClick()
    {
        if (starUnit != null)
        {
            CG_XingYuReward_Ask info = new CG_XingYuReward_Ask();
            info.RewardType = 3; //1：動態，2：排行領取，3：突破，4：最強
            info.Id = starUnit.StarID;
            NetworkSystem.Instance.SendMessage(info);
        }
        else
        {
            LogModule.ErrorLog("starUnit==null");
        }
    }
}
