/*
 * Shows the current copy-scene stage as a title label plus a table of rows, built from a stage row
 * keyed by CopySceneId * 100 + CopySceneStage. Awake resolves child objects and wires button and
 * tween callbacks through InitAttr, then calls OnEnable, which subscribes to three events and
 * rebuilds the panel through UpdateCopySceneStage. OnDisable unsubscribes and hides the table.
 * Table rows are reused across rebuilds: child 0 holds the stage description, child 1 holds the
 * icon or tip row, and missing rows are created from the StageInfo template. Events either rewrite
 * row 0 (UpdateRank) or switch row 0 to the TianDaoShengYuan display, and the how-to-play panel
 * toggles by swapping tween endpoints.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Shark;

public class MoneyCopySceneStageUILogic : ComponentBase
{
    UILabel m_Titils;
    GameObject StageInfo;
    UITable m_Table;
    Transform m_TableTr;
    TweenScale ScaleTween;
    TweenPosition PositionTween;
    UILabel Tips;
    GameObject m_TianDaoShengYuanSprite;
    GameObject m_HowToPlayBtn;
    GameObject m_HowToPlayPanel;
    /// <summary>
    /// Parent node passed to NGUITools.GetChild together with the StageInfo template whenever a
    /// table row has to be created.
    /// </summary>
    GameObject itemRoot01;

    public override void Awake()
    {
        // Created only when missing, so a repeated Awake reuses the existing node instead of
        // adding another one.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        InitAttr();
        // OnEnable runs only after InitAttr, because the first rebuild reads the fields that
        // InitAttr resolves.
        OnEnable();
    }

    public override void OnEnable()
    {
        // A countdown-control event can restart the position tween, and a damage update rewrites
        // row 0 through UpdateRank.
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_CsCountDownControl, RefreshPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_TianDaoShengYuanLvl,TianDaoShengYuanLvl);
        CEventManager.Instance.RegisterEvent(EEventType.Event_XingYuCopySceneUpdateDamage, UpdateRank);
        UpdateCopySceneStage();
        // Zero x and y scale keeps the tips label invisible without deactivating it.
        Tips.transform.localScale = new Vector3(0, 0, 1);
        // The TianDaoShengYuan display is cleared on every enable, so it only comes back after the
        // level event fires again.
        IsTianDaoShengYuan = false;
        m_TianDaoShengYuanSprite.SetActive(false);


    }
    void InitAttr()
    {
        m_TianDaoShengYuanSprite = transform.Find("TianDaoShengYuanSrite (1)/TianDaoShengYuanSrite").gameObject;
        m_HowToPlayBtn =transform.Find("HowToPlayBtn").gameObject;
        m_HowToPlayPanel = transform.Find("HowToPlayPanel").gameObject;

        // The attribute lists are read by position. Objects: 0 is the title label, 1 the row
        // template, 2 the table, 3 the scale tween, 4 the position tween, 5 the tips label and 6
        // the TweenColor that closes how-to-play. Buttons: 0 opens TianDaoShengYuan, and 1 and 2
        // both toggle how-to-play. Reordering the lists breaks this mapping.
        AttributeList m_AttrList = GetAttrList();
        List<GameObject> m_AttrGameObjectList = m_AttrList.m_lstGameObj;
        m_Titils = m_AttrGameObjectList[0].GetComponent<UILabel>();
        StageInfo = m_AttrGameObjectList[1];
        m_Table = m_AttrGameObjectList[2].GetComponent<UITable>();
        m_TableTr = m_Table.transform;
        ScaleTween = m_AttrGameObjectList[3].GetComponent<TweenScale>();
        PositionTween = m_AttrGameObjectList[4].GetComponent<TweenPosition>();
        // Listeners already configured on the tween are removed so that StartSJCopyScene is the
        // finish handler.
        PositionTween.onFinished.Clear();
        PositionTween.SetOnFinished(StartSJCopyScene);
        Tips = m_AttrGameObjectList[5].GetComponent<UILabel>();
        // When the scale tween finishes, ShowPanelDisappear plays it backwards.
        ScaleTween.onFinished.Add(new EventDelegate(ShowPanelDisappear));
        m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickTianDaoShengYuan));
        m_AttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickHowToPlay));
        m_AttrGameObjectList[6].GetComponent<TweenColor>().onFinished.Add(new EventDelegate(CloseHowToPlayPanel));
        m_AttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickHowToPlay));
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_CsCountDownControl, RefreshPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TianDaoShengYuanLvl, TianDaoShengYuanLvl);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_XingYuCopySceneUpdateDamage, UpdateRank);
        // The table stays hidden until UpdateCopySceneStage finds stage data and shows it again.
        m_Table.gameObject.SetActive(false);
    }

    /// <summary>
    /// Rewrites only the text of row 0, using the XingYu string. The icon and tip rows are left
    /// untouched, and nothing happens while CopySceneStage is 0 or less.
    /// </summary>
    void UpdateRank()
    {
            if(GameManager.gameManager.PlayerDataPool.CopySceneStage>0)
            {
            if ((GameManager.gameManager.RunningScene>=1901)||(GameManager.gameManager.RunningScene <= 1903))
            {
                // Stage key example: CopySceneId 2201 with stage 3 gives 2201 * 100 + 3 = 220103.
                int ID = GameManager.gameManager.PlayerDataPool.CopySceneId * 100 + GameManager.gameManager.PlayerDataPool.CopySceneStage;
                Tab_CopySceneStageDic t = DataInstance<Tab_CopySceneStageDic>.Instance.GetDataById(ID);
                if (t != null)
                {
                    if (t.StageDic > 0)
                    {
                        string m_StageDescStr = string.Empty;
                        m_StageDescStr = InitStr_XingYu(t.StageDic, t.DicNum);

                        GameObject CopySceneStageItem = null;
                        // Row 0 is reused if it exists; otherwise it is created from the template
                        // under itemRoot01.
                        if (m_TableTr.childCount == 0)
                        {
                            CopySceneStageItem = NGUITools.GetChild(m_Table.gameObject, itemRoot01, StageInfo);
                        }
                        else
                        {
                            CopySceneStageItem = m_TableTr.GetChild(0).gameObject;
                        }

                        CopySceneStageItem Item = CheckAndAddComp<CopySceneStageItem>(CopySceneStageItem);
                        // Same call as in UpdateCopySceneStage, so row 0 looks the same whichever
                        // path wrote it.
                        Item.InitCopySceneStage(m_StageDescStr, -1);

                        m_Table.Reposition();
                    }

                }
            }
            }
    }
    /// <summary>
    /// Only a false argument has an effect: it resets IsFirstShow and re-enables PositionTween,
    /// whose finish handler is StartSJCopyScene.
    /// </summary>
    public void RefreshPanel(bool IsOpen)
    {
        if (!IsOpen)
        {
            IsFirstShow = true;
            PositionTween.enabled = true;
        }
    }
    /// <summary>
    /// Set by the level event and cleared in OnEnable. The end of UpdateCopySceneStage reads it so
    /// that a rebuild does not lose the TianDaoShengYuan display on row 0.
    /// </summary>
    private bool IsTianDaoShengYuan = false;
    public void TianDaoShengYuanLvl()
    {
        IsTianDaoShengYuan = true;
        if (m_TableTr.childCount != 0)
        {
            CopySceneStageItem item = CheckAndAddComp<CopySceneStageItem>(m_TableTr.GetChild(0).gameObject);
            item.InitTianDaoShengYuan();
        }
        m_Table.Reposition();


        // The rank entry is looked up by the current mission value. The sprite is shown while that
        // entry has fewer than 5 player GUIDs, and nothing here hides it again; only OnEnable
        // does.
        if (GameManager.gameManager.PlayerDataPool.TianDaoShengYuanRank[GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_Mission_TianDaoShengYuanRank)].PlayerGuid.Count < 5)
        {
            if (!m_TianDaoShengYuanSprite.activeSelf)
            {
                m_TianDaoShengYuanSprite.SetActive(true);
            }
        }
        // The ping-pong pulse to 0.95 scale over 1 second is configured only on this event path,
        // not in the rebuild path.
        m_TianDaoShengYuanSprite.GetComponent<TweenScale>().to = new Vector3(0.95f, 0.95f, 0.95f);
        m_TianDaoShengYuanSprite.GetComponent<TweenScale>().style = UITweener.Style.PingPong;
        m_TianDaoShengYuanSprite.GetComponent<TweenScale>().duration = 1;

    }

    /// <summary>
    /// nType 1表示进攻篇 2表示防守篇
    /// 返回值  当前场景ID
    /// </summary>
    public int GetNextJuLingCSbaseId(EJuLingCsType vType)
    {
        // Stays -1 when vType matches neither branch.
        int SceneId = -1;
        if (vType == EJuLingCsType.EJLCT_ATTACT)
        {
            // The stored mission value is the last id reached, so 1 is added. A stored 0 gives 1,
            // which is replaced by the first attack id, 101001.
            SceneId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)1024) + 1;
            if (SceneId == 1)
            {
                SceneId = 101001;
            }

            // The config row's Param caps the id. A missing config row returns -1.
            Tab_ClientConfig t = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2400);
            if (t == null)
            {
                return -1;
            }

            if (SceneId >= t.Param)
            {
                SceneId = t.Param;
            }
            // Only a suffix of 1 to 9 is kept within a thousand block. Example: 101010 has 1010 %
            // 1000 = 10 > 9, so it becomes (101 + 1) * 1000 + 1 = 102001.
            if (SceneId % 1000 > 9)
            {
                SceneId = (SceneId / 1000 + 1) * 1000 + 1;
            }
        }
        else if (vType == EJuLingCsType.EJLCT_DEFENCE)
        {
            // Same steps as the attack branch, using mission data 1025, start id 201001 and config
            // row 2401.
            SceneId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)1025) + 1;

            if (SceneId == 1)
            {
                SceneId = 201001;
            }

            Tab_ClientConfig t = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2401);
            if (t == null)
            {
                return -1;
            }

            if (SceneId >= t.Param)
            {
                SceneId = t.Param;
            }
            if (SceneId % 1000 > 9)
            {
                SceneId = (SceneId / 1000 + 1) * 1000 + 1;
            }
        }

        return SceneId;
    }
    /// <summary>
    /// Inclusive range check; UpdateCopySceneStage applies it to RunningScene.
    /// </summary>
    public bool IsJuLingAtt(int sceneId)
    {
        if (sceneId >= 1100 && sceneId <= 1130)
        {
            return true;
        }

        return false;
    }
    public bool IsJuLingDef(int sceneId)
    {
        if (sceneId >= 1131 && sceneId <= 1160)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Inclusive range check; UpdateCopySceneStage applies it to the limit row's Id, not to
    /// RunningScene.
    /// </summary>
    public bool IsShenWangZhanJia(int nCopySceneId)
    {
        if (nCopySceneId >= 1600 && nCopySceneId <= 1610)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Rebuilds the whole panel from the player data pool: title, how-to-play, row 0 description,
    /// optional icon row, optional tip row, then reapplies TianDaoShengYuan.
    /// </summary>
    public void UpdateCopySceneStage()
    {
        bool isShow = false;

        // For CopySceneId 750 to 752 the stored stage is forced to 0, so the lookup key becomes
        // CopySceneId * 100.
        if (GameManager.gameManager.PlayerDataPool.CopySceneId <= 752 && GameManager.gameManager.PlayerDataPool.CopySceneId >= 750)
        {
            GameManager.gameManager.PlayerDataPool.CopySceneStage = 0;
        }

        int ID = GameManager.gameManager.PlayerDataPool.CopySceneId * 100 + GameManager.gameManager.PlayerDataPool.CopySceneStage;
        // Scene 753 always reads the fixed stage key 75400.
        if (GameManager.gameManager.PlayerDataPool.CopySceneId == 753)
        {
        ID = 75400;
        }
        Tab_CopySceneStageDic t = DataInstance<Tab_CopySceneStageDic>.Instance.GetDataById(ID);
        Tab_CopySceneLimit dics = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
        // With no stage row, the title and table are hidden. With a stage row but no limit row,
        // neither branch runs and the panel keeps its previous content.
        if (t == null)
        {
            m_Titils.gameObject.SetActive(false);
            m_Table.gameObject.SetActive(false);
        }
        if (t != null && dics != null)
        {
            int WideOne = 0;
            int WideTwo = 0;
            m_Titils.gameObject.SetActive(true);
            m_Table.gameObject.SetActive(true);

            // The JuLing checks use RunningScene, while the ShenWangZhanJia check below uses
            // dics.Id.
            int nCopySceneId = GameManager.gameManager.RunningScene;
            m_Titils.text = t.Titils;
            if (IsJuLingAtt(nCopySceneId))  //拒灵进攻篇
            {
                int iSceneId = GetNextJuLingCSbaseId(EJuLingCsType.EJLCT_ATTACT);
                Tab_JuLingCSbase juLingCsBase = DataInstance<Tab_JuLingCSbase>.Instance.GetDataById(iSceneId);
                if (juLingCsBase != null)
                {
                    // The rank description of the next JuLing entry is prefixed to the stage
                    // title.
                    m_Titils.text = juLingCsBase.RankDesc + t.Titils;
                }
            }
            else if (IsJuLingDef(nCopySceneId)) //拒灵防守篇
            {
                int iSceneId = GetNextJuLingCSbaseId(EJuLingCsType.EJLCT_DEFENCE);
                Tab_JuLingCSbase juLingCsBase = DataInstance<Tab_JuLingCSbase>.Instance.GetDataById(iSceneId);
                if (juLingCsBase != null)
                {
                    m_Titils.text = juLingCsBase.RankDesc + t.Titils;
                }
            }
            else if (IsShenWangZhanJia(dics.Id))    
            {
                int iCurChapterID = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurCSChapterId;

                Tab_ShenWangZhanJiaCsBase holyWarCsRank = DataInstance<Tab_ShenWangZhanJiaCsBase>.Instance.GetDataById(iCurChapterID);

                if (holyWarCsRank != null)
                {
                    // The stage title and the chapter number are inserted into the dictionary
                    // string. Example: chapter id 3005 passes 3005 % 1000 = 5.
                    m_Titils.text = StrDictionary.GetClientDictionaryString(1160064, t.Titils, iCurChapterID % 1000);
                    CEventManager.Instance.FireEvent(EEventType.Event_OpenMiniMapBossScene);
                }
            }


            // Both buffers hold 10 entries.
            int[] Params = new int[10];
            int ParamsNum = 0;
            int Params1Num = 0;
            int[] Params1 = new int[10];

            // CopySceneParam is split by the stage row: the first DicNum values go to Params, the
            // next Tips1Num go to Params1, and the rest are dropped. Example: DicNum 2, Tips1Num 1
            // and params [a,b,c,d] give Params [a,b] and Params1 [c].
            for (int i = 0; i < GameManager.gameManager.PlayerDataPool.CopySceneParam.Count; i++)
            {
                if (i < t.DicNum)
                {
                    Params[ParamsNum++] = GameManager.gameManager.PlayerDataPool.CopySceneParam[i];
                }
                if (i >= t.DicNum && i < (t.DicNum + t.Tips1Num))
                {
                    Params1[Params1Num++] = GameManager.gameManager.PlayerDataPool.CopySceneParam[i];
                }
            }
            // How-to-play is hidden first, so a stage without PlayStrDic never keeps the previous
            // stage's button.
            m_HowToPlayBtn.gameObject.SetActive(false);
            m_HowToPlayPanel.gameObject.SetActive(false);
            if(t.PlayStrDic>0)
            {
                m_HowToPlayBtn.gameObject.SetActive(true);
                m_HowToPlayPanel.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(t.PlayStrDic);
            }

            if (t.StageDic > 0)
            {
                string m_StageDescStr = string.Empty;

                // Stage row 60000 sums all ten Params slots; unfilled slots are 0 and add nothing.
                if (t.ID == 60000)
                {
                    int bestHertCount = 0;
                    for (int i = 0; i < Params.Length; i++)
                    {
                        bestHertCount += Params[i];
                    }
                    m_StageDescStr = StrDictionary.GetClientDictionaryString(t.StageDic, bestHertCount, PlayerPreferenceData.ShengLingSelectBossCount);
                }
                else
                {
                    m_StageDescStr = InitStr(t.StageDic, t.DicNum, Params);
                }
                GameObject CopySceneStageItem = null;
                if (m_TableTr.childCount == 0)
                {
                    CopySceneStageItem = NGUITools.GetChild(m_Table.gameObject, itemRoot01, StageInfo);
                }
                else
                {
                    CopySceneStageItem = m_TableTr.GetChild(0).gameObject;
                }

                CopySceneStageItem Item = CheckAndAddComp<CopySceneStageItem>(CopySceneStageItem);
                Item.InitCopySceneStage(m_StageDescStr, -1);
                // Row 0's width plus 10 becomes the vertical offset for the icon row. It stays 0
                // when there is no description, and then the icon row is not moved.
                WideOne = Item.Getwide1() + 10;
                GameObject TK = m_TableTr.GetChild(0).Find("LabelPanel").gameObject;
                UILabel TK1 = TK.transform.Find("Label").gameObject.GetComponent<UILabel>();
                UILabel TK2 = TK.transform.Find("Title").gameObject.GetComponent<UILabel>();

                if (TK1.localSize.y <= 36)
                {
                    isShow = true;
                }
            }
            if (t.IconId != -1)
            {
                string m_StageIconDescStr = "-1";
                GameObject CopySceneStageItemIcon = null;
                // With fewer than two children the icon row is spawned as a new child; otherwise
                // child 1 is taken, which needs at least two children.
                if (m_TableTr.childCount < 2)
                {
                    CopySceneStageItemIcon = NGUITools.GetChild(m_Table.gameObject, itemRoot01, StageInfo);
                }
                else
                {
                    CopySceneStageItemIcon = m_TableTr.GetChild(1).gameObject;
                }

                CopySceneStageItem ItemIcon = CheckAndAddComp<CopySceneStageItem>(CopySceneStageItemIcon);

                // The icon row gets the text "-1" and the stage key through the three-argument
                // overload.
                ItemIcon.InitCopySceneStage(m_StageIconDescStr, GameManager.gameManager.PlayerDataPool.CopySceneId * 100 + GameManager.gameManager.PlayerDataPool.CopySceneStage, -1);
                WideTwo = ItemIcon.Getwide2() ;
                if (WideOne != 0)
                {
                    // Places the icon row directly below row 0, shifted down by WideOne.
                    ItemIcon.transform.localPosition = new Vector3(m_TableTr.GetChild(0).localPosition.x, m_TableTr.GetChild(0).localPosition.y - WideOne, 0);
                }

            }
            if (t.StageTip > 0)
            {
                string m_StageTipsDescStr = InitStr(t.StageTip, t.Tips1Num, Params1);
                GameObject StageTipsItem = null;
                // A new row is created when there are fewer than two rows, or when an icon row
                // already occupies child 1. Otherwise child 1 is reused and reactivated, because
                // the no-tip branch below may have hidden it.
                if (m_TableTr.childCount <= 1 || t.IconId != -1)
                {
                    StageTipsItem = NGUITools.GetChild(m_Table.gameObject, itemRoot01, StageInfo);
                }
                else
                {
                    StageTipsItem = m_TableTr.GetChild(1).gameObject;
                    StageTipsItem.SetActive(true);
                }

                CopySceneStageItem ItemTips = CheckAndAddComp<CopySceneStageItem>(StageTipsItem);
                ItemTips.InitCopySceneStage(m_StageTipsDescStr, -1, 1);
            }
            else
            {
                // Without a tip, a leftover second row is hidden only when the table has exactly
                // two children.
                if (m_TableTr.childCount == 2)
                {
                    Transform item = m_TableTr.GetChild(1);
                    if (item != null)
                    {
                        item.gameObject.SetActive(false);
                    }
                }
            }
            m_Table.Reposition();


            // The rebuild has rewritten row 0, so the TianDaoShengYuan display and sprite are
            // applied again.
            if (IsTianDaoShengYuan)
            {
                if (m_TableTr.childCount != 0)
                {
                    CopySceneStageItem item = CheckAndAddComp<CopySceneStageItem>(m_TableTr.GetChild(0).gameObject);
                    item.InitTianDaoShengYuan();
                }
                m_Table.Reposition();
                if (GameManager.gameManager.PlayerDataPool.TianDaoShengYuanRank[GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_Mission_TianDaoShengYuanRank)].PlayerGuid.Count < 5)
                {
                    if (!m_TianDaoShengYuanSprite.activeSelf)
                    {
                        m_TianDaoShengYuanSprite.SetActive(true);
                    }
                }

            }


        }
    }

    /// <summary>
    /// Each click swaps from and to on the color and position tweens, then replays them from the
    /// start, so clicks alternate between opening and closing.
    /// </summary>
    public void OnClickHowToPlay()
    {
        Color from = m_HowToPlayPanel.GetComponent<TweenColor>().from;
        m_HowToPlayPanel.GetComponent<TweenColor>().from = m_HowToPlayPanel.GetComponent<TweenColor>().to;
        m_HowToPlayPanel.GetComponent<TweenColor>().to = from;

        Vector3 temp = m_HowToPlayPanel.GetComponent<TweenPosition>().from;
        m_HowToPlayPanel.GetComponent<TweenPosition>().from = m_HowToPlayPanel.GetComponent<TweenPosition>().to;
        m_HowToPlayPanel.GetComponent<TweenPosition>().to = temp;


        m_HowToPlayPanel.GetComponent<TweenPosition>().ResetToBeginning();
        m_HowToPlayPanel.GetComponent<TweenColor>().ResetToBeginning();
        m_HowToPlayPanel.GetComponent<TweenColor>().enabled = true;
        m_HowToPlayPanel.GetComponent<TweenPosition>().enabled = true;

        // A target of (378, -12, 0) flips the button 180 degrees about z; any other target undoes
        // the flip.
        if (m_HowToPlayPanel.GetComponent<TweenPosition>().to == new Vector3(378, -12, 0))
        {
            m_HowToPlayBtn.transform.localRotation = new Quaternion(0, 0, 1, 0);
        }
        else
        {
            m_HowToPlayBtn.transform.localRotation = new Quaternion(0, 0, 0, 0);
        }
        
        // The panel is activated on every click so that the closing tween can play.
        // CloseHowToPlayPanel deactivates it once the TweenColor wired in InitAttr finishes.
        m_HowToPlayPanel.gameObject.SetActive(true);

    }
    public void CloseHowToPlayPanel()
    {
        // Only a finished tween aimed at (378, -12, 0) hides the panel; a finish in the other
        // direction leaves it visible.
        if(m_HowToPlayPanel.GetComponent<TweenPosition>().to == new Vector3(378, -12, 0))
        {
            m_HowToPlayPanel.gameObject.SetActive(false);
        }
        
    }


    public void ShowPanelDisappear()
    {
        ScaleTween.PlayReverse();
    }

    public void StartSJCopyScene()
    {

    }

    private bool IsFirstShow = true;
    /// <summary>
    /// Damage below 100000000 is printed as is. Below 1e16 it is shown in units of 100000000 with
    /// two decimals plus dictionary string 16534. Integer division by 1000000 truncates first:
    /// 123456789 gives 123, then 1.23. Larger values recurse on damage / 100000000, appending the
    /// suffix again.
    /// </summary>
    string ChangeXingYuCopySceneDamage(long damage)
    {
        if ((damage / 100000000) < 1)
        {
            return string.Format("{0}", damage);
        }
        else if ((damage / 100000000 / 100000000) < 1)
        {
            return string.Format("{0:N2}", damage / 1000000 / 100f) + StrDictionary.GetClientDictionaryString(16534);
        }
        else
        {
            return ChangeXingYuCopySceneDamage(damage / 100000000) + StrDictionary.GetClientDictionaryString(16534);
        }
    }


    /// <summary>
    /// Returns text only when Count is 1; any other count yields null. HeroHurt stays null unless
    /// the stage id is odd and within 220000 to 229999.
    /// </summary>
    public string InitStr_XingYu(int StrId, int Count)
    {
        Tab_CopySceneStageDic t = DataInstance<Tab_CopySceneStageDic>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId * 100 + GameManager.gameManager.PlayerDataPool.CopySceneStage);
        string HeroHurt = null;
        if(t.ID>= 220000&&t.ID<=229999&&t.ID%2!=0)   //220000-229999
        {
            HeroHurt = "[5FFFB9FF]" + Utils.GetHpString(GameManager.gameManager.PlayerDataPool.XingYuCopySceneTotalDamage,true);
        }
        if (Count == 1)
        {
                return StrDictionary.GetClientDictionaryString_WithNameSex(StrId, HeroHurt);
        }
        return null;
    }


    /// <summary>
    /// Each of the first three Parm values is compared with the matching TipNumIDList threshold. A
    /// value at or above the threshold gets the first color tag, a lower value the second. Count (0
    /// to 3) decides how many values reach the dictionary string; any other count returns null.
    /// </summary>
    public string InitStr(int StrId, int Count, int[] Parm)
    {
        Tab_CopySceneStageDic t = DataInstance<Tab_CopySceneStageDic>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId * 100 + GameManager.gameManager.PlayerDataPool.CopySceneStage);
        string HeroHurt = null;
        string HeroHeal = null;
        string AreaHeal = null;
        // Odd stage ids in this range show the accumulated XingYu damage instead of Parm[0].
        if (t.ID >= 220000 && t.ID <= 229999 && t.ID % 2 != 0)   //220000-229999
        {
            HeroHurt = "[5FFFB9FF]" + Utils.GetHpString(GameManager.gameManager.PlayerDataPool.XingYuCopySceneTotalDamage, true);
        }
        else
        {
            if (Parm[0] >= t.TipNumIDList[0])
            {
                HeroHurt = "[5FFFB9FF]" + Parm[0].ToString();
            }
            else
            {
                HeroHurt = "[F93F4C]" + Parm[0].ToString();
            }
        }


        // Parm needs at least three entries; both buffers built in UpdateCopySceneStage have ten.
        if (Parm[1] >= t.TipNumIDList[1])
        {
            if (GameManager.gameManager.PlayerDataPool.CopySceneId == 1201)
            {
                HeroHeal = "[5FFFB9FF]" + Utils.GetBigValueString(Parm[1]);
            }
            HeroHeal = "[5FFFB9FF]" + Parm[1].ToString();
        }
        else
        {
            if (GameManager.gameManager.PlayerDataPool.CopySceneId == 1201)
            {
                HeroHeal = "[F93F4C]" + Utils.GetBigValueString(Parm[1]);
            }
            HeroHeal = "[F93F4C]" + Parm[1].ToString();
        }

        if (Parm[2] >= t.TipNumIDList[2])
        {
            AreaHeal = "[5FFFB9FF]" + Parm[2].ToString();
        }
        else
        {
            AreaHeal = "[F93F4C]" + Parm[2].ToString();
        }
        if (Count == 0)
        {
            return StrDictionary.GetClientDictionaryString_WithNameSex(StrId);
        }
        else if (Count == 1)
        {
            return StrDictionary.GetClientDictionaryString_WithNameSex(StrId, HeroHurt);
        }
        else if (Count == 2)
        {
            return StrDictionary.GetClientDictionaryString_WithNameSex(StrId, HeroHurt, HeroHeal);

        }
        else if (Count == 3)
        {
            return StrDictionary.GetClientDictionaryString_WithNameSex(StrId, HeroHurt, HeroHeal, AreaHeal);
        }
        return null;

    }

    /// <summary>
    /// Plays a sound and opens the rank UI. Its callback fires the rank event with the current
    /// mission value plus 1.
    /// </summary>
    public void OnClickTianDaoShengYuan()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.TianDaoShengYuanRank,
                    (bSync, vParam) =>
                    {
                        CEventManager.Instance.FireEvent<int>(EEventType.Event_TianDaoShengYuanRank, GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_Mission_TianDaoShengYuanRank) + 1);
                    });
    }
}
