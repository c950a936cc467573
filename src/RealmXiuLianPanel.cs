/*
 * Drives a cultivation-realm upgrade panel. Each realm is a tab whose current level comes from the
 * player's realm practice data, and each level's stats, cost item and breakthrough flag come from
 * Tab_RealmPracticeLevelUp rows keyed as realmId*10000 + menPai*100 + level. Awake binds the
 * prefab's widgets by fixed list positions, registers the panel-update event, and picks a starting
 * tab. Selecting a tab runs UpdataPanel, which fills the centre (spar stones, effects, combat
 * power) and then the right side (stats, cost, buttons). The two buttons only send a
 * CG_RealmPractice request, and the panel redraws when OnLevelUpSuccess receives the update event.
 */
using Common;
using Games.Item;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ProtoBuf;
using Shark;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// InitAttr and the per-realm redraw methods share the fields below, so later methods assume Awake
/// has already bound every widget.
/// </summary>
public class RealmXiuLianPanel : ComponentBase
{
    #region//变量声明

    private GameObject m_combatPrefab;
    private UIItemCtrl m_costItem;
    private GameObject m_tagList;
    private GameObject m_stageList;
    private GameObject m_combatRoot;
    private GameObject m_maxLevelGo;
    private GameObject[] m_attrsEffectPoints = new GameObject[5];
    private UILabel[] m_baseAttrNames = new UILabel[4];
    private UILabel[] m_baseValues = new UILabel[4];
    private UILabel[] m_nextValues = new UILabel[4];
    private GameObject m_consumPanel;
    private GameObject m_levelUpRedPoint;
    private GameObject m_setUpRedPoint;
    private UILabel m_consumPanelTitle;
    private UILabel m_levelName;
    private UILabel m_levelValue;
    private UILabel m_nextLevelValue;
    private UISprite m_curShowModel;
    private UIButton m_levelUpBtn;
    private UIButton m_tuPoBtn;
    /// <summary>
    /// -1 matches no realm, so the first OnTagBtnClick from InitPanel is never skipped as a repeat
    /// selection.
    /// </summary>
    private int m_curSelectId = -1;
    private CombatShow m_combatShow;
    /// <summary>
    /// Item display flags computed once in Awake and passed to the cost item widget each time the
    /// right side is redrawn.
    /// </summary>
    private int bitNum;
    private const string EFFECT_NAME_HENGXIAN = "WS_UI_shuxingtisheng_01";

    private int m_menPai;
    /// <summary>
    /// The selected realm's level, cached by InitCenter. InitRight, the button handlers and the
    /// breakthrough callbacks all build their table keys from it.
    /// </summary>
    private int curLevel = 0;
    /// <summary>
    /// The five spar stones of the centre display, one per step within a tier. They are lit or
    /// grayed by NoramlUpdateSparSprites.
    /// </summary>
    private GrayUISprite[] m_sparSparites = new GrayUISprite[5];
    private const string CENTEREFFECT = "CenterEffect";
    private Transform m_modelEffectRoot;
    private GameObject[] m_stageEffectRootArry = new GameObject[5];
    /// <summary>
    /// Stays false until the first tab selection, so the automatic selection in InitPanel makes no
    /// click sound.
    /// </summary>
    private bool m_isPlaySound = false;
    /// <summary>
    /// The delayed spar refresh started for a breakthrough animation. Tab switches and OnDisable
    /// stop it so it cannot redraw a different realm.
    /// </summary>
    private Coroutine m_tuPoCor;
    private TweenPosition[] m_stageTweenPosiArry = new TweenPosition[5];
    /// <summary>
    /// True while the breakthrough tween is playing. InitRight then shows a disabled breakthrough
    /// button until OnTuPoTweenPosiEnd clears the flag.
    /// </summary>
    private bool m_isTuPoing = false;
    #endregion

    #region//方法
    /// <summary>
    /// Reads widgets from the prefab's AttributeList by fixed index. GameObjects: 0 combat prefab,
    /// 1 cost item, 2 tag list, 3 stage list, 4 combat root, 5 max-level marker, 6–10 effect
    /// points, 11 cost panel, 12–13 red points, 14 model effect root, 15–19 stage effect roots.
    /// Labels: 0 title, 1 level name, 2–5 attribute names, 6 level, 7–10 current values, 11 next
    /// level, 12–15 next deltas. Reordering the prefab lists breaks this mapping.
    /// </summary>
    private void InitAttr()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> goList = attrList.m_lstGameObj;
        m_combatPrefab = goList[0];
        m_costItem = CheckAndAddComp<UIItemCtrl>(goList[1]);
        m_tagList = goList[2];
        m_stageList = goList[3];

        // The stage list's children fill the fixed five-slot arrays, so it can hold at most five
        // stages. Each child's first child carries the spar sprite.
        for (int i = 0; i < m_stageList.transform.childCount; i++)
        {
            Transform tran = m_stageList.transform.GetChild(i);
            m_stageTweenPosiArry[i] = tran.GetComponent<TweenPosition>();
            m_sparSparites[i] = tran.GetChild(0).GetComponent<GrayUISprite>();
        }

        m_combatRoot = goList[4];
        m_maxLevelGo = goList[5];
        for (int i = 0; i < m_attrsEffectPoints.Length; i++)
        {
            m_attrsEffectPoints[i] = goList[6 + i];
        }

        m_consumPanel = goList[11];
        m_levelUpRedPoint = goList[12];
        m_setUpRedPoint = goList[13];
        m_modelEffectRoot = goList[14].transform;
        for (int i = 0; i < m_stageEffectRootArry.Length; i++)
        {
            m_stageEffectRootArry[i] = goList[15 + i];

        }
        List<UILabel> labelList = attrList.m_lstLabel;
        m_consumPanelTitle = labelList[0];
        m_levelName = labelList[1];
        for (int i = 0; i < m_baseAttrNames.Length; i++)
        {
            m_baseAttrNames[i] = labelList[2 + i];
        }
        m_levelValue = labelList[6];
        for (int i = 0; i < m_baseValues.Length; i++)
        {
            m_baseValues[i] = labelList[7 + i];
        }
        m_nextLevelValue = labelList[11];
        for (int i = 0; i < m_nextValues.Length; i++)
        {
            m_nextValues[i] = labelList[12 + i];
        }
        m_curShowModel = attrList.m_lstSprite[0];
        List<UIButton> btnList = attrList.m_lstUIButton;
        m_levelUpBtn = btnList[0];
        // The handlers are added in InitAttr, which runs once from Awake, so each button gets one
        // listener.
        m_levelUpBtn.onClick.Add(new EventDelegate(OnLevelUpBtnClick));
        m_tuPoBtn = btnList[1];
        m_tuPoBtn.onClick.Add(new EventDelegate(OnTuPoBtnClick));
    }

    public override void Awake()
    {
        // Display flags for the cost item, computed once and reused by InitRight.
        bitNum = Utils.GetBitNumOfItemShowTypeList(11300);
        InitAttr();
        // The combat power widget is created under the combat root at runtime, so m_combatShow
        // exists before InitPanel's first redraw calls SetCombat.
        GameObject combatGo = NGUITools.AddChild(m_combatRoot, m_combatPrefab);
        m_combatShow = CheckAndAddComp<CombatShow>(combatGo);

        // Registers in Awake and unregisters in OnDestroy, so the panel keeps receiving level-up
        // updates while it is disabled.
        HandleOnEnable();
        InitPanel();
    }

    private void HandleOnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_UpdateRealmPracticePanel, OnLevelUpSuccess);
    }

    /// <summary>
    /// Clears the centre and stat effects. If a breakthrough was running, it stops the delayed spar
    /// refresh and restores the buttons that OnTuPoTweenPosiEnd would otherwise have set.
    /// </summary>
    public override void OnDisable()
    {
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_HENGXIAN);
        EffectManager.Instance.RemoveByGroupName(CENTEREFFECT);
        if (m_tuPoCor != null)
        {
            StartCoroutineManager.inst.StopCor(m_tuPoCor);
            m_isTuPoing = false;
            // Reads the row for the current level to decide which button to show: 0 means normal
            // level-up, 1 means breakthrough. A final-level row (2) or a missing row leaves both
            // buttons unchanged.
            var LevelUpData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + curLevel);

            if(LevelUpData != null)
            {
                if (LevelUpData.BreakThrough == 0)
                {
                    m_levelUpBtn.gameObject.SetActive(true);
                    m_tuPoBtn.gameObject.SetActive(false);
                }
                else if(LevelUpData.BreakThrough == 1)
                {
                    m_levelUpBtn.gameObject.SetActive(false);
                    m_tuPoBtn.gameObject.SetActive(true);
                }
            }
            m_tuPoBtn.isEnabled = true;
        }
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_UpdateRealmPracticePanel, OnLevelUpSuccess);
    }

    /// <summary>
    /// Sets up every realm tab, then picks which one to open first.
    /// </summary>
    private void InitPanel()
    {
        m_menPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        List<int> tagLst = new List<int>();
        List<SMDRealmPracticeData> dataList = GameManager.gameManager.PlayerDataPool.RealmData.RealmPracticeData;
        for (int i = 0; i < dataList.Count; i++)
        {
            // Tag children are indexed by realm id minus one. For example, realm 3 uses child 2.
            // The tag list must therefore hold one child per realm, in id order.
            int tagIndex = dataList[i].RealmPracticeId - 1;
            InitTag(m_tagList.transform.GetChild(tagIndex), dataList[i]);
            tagLst.Add(tagIndex);
        }
        // Every tag not covered by the player's data is drawn as locked.
        for (int i = 0; i < m_tagList.transform.childCount; i++)
        {
            if (!tagLst.Contains(i))
            {
                InitNoOpenTag(m_tagList.transform.GetChild(i));
            }
        }
        int selectTagIndex = 0;
        // ItemSelectId is a pending request to open the realm that consumes a given item. The
        // first table row whose CostItemId matches decides the realm, and the request is reset to
        // -1 so it only applies once.
        if (GameManager.gameManager.PlayerDataPool.RealmData.ItemSelectId != -1)
        {
            var itemData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.ListData;
            for (int i = 0; i < itemData.Count; i++)
            {
                if (itemData[i].CostItemId == GameManager.gameManager.PlayerDataPool.RealmData.ItemSelectId)
                {
                    // Integer division recovers the realm from a row id. For example, 20307 /
                    // 10000 = 2, which gives tag index 1.
                    selectTagIndex = itemData[i].Id / 10000 - 1;
                    GameManager.gameManager.PlayerDataPool.RealmData.ItemSelectId = -1;
                    break;
                }
            }
        }
        else
        {
            // With no pending item, the first tag in child order that the player can advance right
            // now wins. If none can, selection stays at tag 0.
            for (int i = 0; i < m_tagList.transform.childCount; i++)
            {
                int realmId = 1;
                // Tag names must parse as realm ids. Tags with other names are skipped here.
                if (int.TryParse(m_tagList.transform.GetChild(i).name, out realmId))
                {
                    if (tagLst.Contains(i))
                    {
                        SMDRealmPracticeData currentRealmLevelData = null;
                        for (int j = 0; j < dataList.Count; j++)
                        {
                            if (dataList[j].RealmPracticeId == realmId)
                            {
                                currentRealmLevelData = dataList[j];
                            }
                        }
                        if (currentRealmLevelData != null)
                        {

                            // The current-level row gives the cost. A next-level row must also
                            // exist, so a realm at max level is never chosen even when items are
                            // enough.
                            var curData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(currentRealmLevelData.RealmPracticeId * 10000 + m_menPai * 100 + currentRealmLevelData.RealmPracticeLevel);
                            if(curData != null)
                            {
                                var itemId = curData.CostItemId;
                                int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
                                var nextData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(currentRealmLevelData.RealmPracticeId * 10000 + m_menPai * 100 + currentRealmLevelData.RealmPracticeLevel + 1);
                                if(nextData != null)
                                {
                                    if(itemCount >= curData.CostItemCount)
                                    {
                                        selectTagIndex = curData.Id / 10000 - 1;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Level 0 of a locked realm gives the key realmId*10000 + menPai*100. That
                        // row's cost decides whether the realm can be opened now.
                        var nullData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(realmId * 10000 + m_menPai * 100);
                        if(nullData != null)
                        {
                            var itemId = nullData.CostItemId;
                            int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
                            if (itemCount >= nullData.CostItemCount)
                            {
                                selectTagIndex = nullData.Id / 10000 - 1;
                                break;
                            }
                        }

                    }
                }
            }
        }

        // tagLst is local, so clearing it only drops the list before the final selection.
        tagLst.Clear();
        // Runs the normal tab click path, which draws the whole panel. This is also the first
        // call, so no sound plays.
        OnTagBtnClick(m_tagList.transform.GetChild(selectTagIndex).gameObject);
    }

    /// <summary>
    /// Draws a realm the player has not opened: the level text is hidden and the lock is shown. The
    /// red point lights if the backpack already holds the cost of opening (the level-0 row).
    /// </summary>
    private void InitNoOpenTag(Transform tagTrans)
    {
        Transform tran = tagTrans.Find("Desc");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }
        tran = tagTrans.Find("UnLock");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
        }
        tran = tagTrans.Find("RedPoint");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
            int realmId = 1;
            if (int.TryParse(tagTrans.name, out realmId))
            {
                var data = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(realmId * 10000 + m_menPai * 100);
                if(data != null)
                {
                    int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.CostItemId);
                    tran.gameObject.SetActive(itemCount >= data.CostItemCount);
                }


            }
        }
        // Assigns rather than adds the click handler, so repeated setup does not stack listeners.
        UIEventListener.Get(tagTrans.gameObject).onClick = OnTagBtnClick;
    }

    /// <summary>
    /// Draws an opened realm's tag. The level text comes from dictionary entry 11746, filled with
    /// the row's Layer and Steps. The red point needs a next-level row and enough cost items for
    /// the current row.
    /// </summary>
    private void InitTag(Transform tagTrans, SMDRealmPracticeData data)
    {
        var curData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(data.RealmPracticeId * 10000 + m_menPai * 100 + data.RealmPracticeLevel);
        var nextData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(data.RealmPracticeId * 10000 + m_menPai * 100 + data.RealmPracticeLevel + 1);
        bool isMax = nextData == null;
        Transform tran = tagTrans.Find("Desc");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
            Transform levelTran = tran.Find("Level");
            if (levelTran != null)
            {
                if(curData != null)
                {
                    levelTran.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(11746, curData.Layer, curData.Steps);

                }
            }
        }
        tran = tagTrans.Find("UnLock");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
        }
        tran = tagTrans.Find("RedPoint");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
            if (curData != null)
            {
                int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curData.CostItemId);
                if (!isMax)
                {
                    tran.gameObject.SetActive(itemCount >= curData.CostItemCount);
                }
            }
        }
        UIEventListener.Get(tagTrans.gameObject).onClick = OnTagBtnClick;
    }

    /// <summary>
    /// Recomputes only the red point of an opened tag, using the same rule as InitTag. It is used
    /// after a level-up changes the backpack counts shared by other realms.
    /// </summary>
    private void UpdateTagRedPoint(Transform tagTrans, SMDRealmPracticeData data)
    {
        var nextData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(data.RealmPracticeId * 10000 + m_menPai * 100 + data.RealmPracticeLevel + 1);
        bool isMax = nextData == null;
        Transform tran = tagTrans.Find("RedPoint");
        if (tran != null)
        {
            tran.gameObject.SetActive(false);
            var curData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(data.RealmPracticeId * 10000 + m_menPai * 100 + data.RealmPracticeLevel);
            if (curData != null)
            {
                int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curData.CostItemId);
                if (!isMax)
                {
                    tran.gameObject.SetActive(itemCount >= curData.CostItemCount);
                }
            }
        }
    }

    /// <summary>
    /// Handles the panel-update event for realm id, now at the given level. The tag is found by
    /// name, not by index. If it exists, the tag, the full panel and the stat effects are
    /// refreshed, then the red points of the other opened realms are recomputed.
    /// </summary>
    private void OnLevelUpSuccess(int id, int level)
    {
        var tagTransform = m_tagList.transform.Find(id.ToString());
        if (tagTransform != null)
        {
            // The delay is 0.5 seconds after a normal step. It becomes 1 second when the level
            // just left (level - 1) was a breakthrough row, matching the longer breakthrough
            // animation.
            GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
            var busData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(id * 10000 + m_menPai * 100 + level - 1);
            if(busData != null)
            {
                if(busData.BreakThrough == 1)
                {
                    GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 1f;
                }
            }
            var data = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(id * 10000 + m_menPai * 100 + level);
            if(data != null)
            {
                Transform tran = tagTransform.Find("Desc");
                if (tran != null)
                {
                    tran.gameObject.SetActive(true);
                    Transform levelTran = tran.Find("Level");
                    if (levelTran != null)
                    {
                        levelTran.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(11746, data.Layer, data.Steps);

                    }
                }
                tran = tagTransform.Find("UnLock");
                if (tran != null)
                {
                    tran.gameObject.SetActive(false);
                }
                tran = tagTransform.Find("RedPoint");
                if (tran != null)
                {
                    // A row with BreakThrough 2 is the final level, so there is nothing left to
                    // upgrade and no red point.
                    if(data.BreakThrough == 2)
                    {
                        tran.gameObject.SetActive(false);
                    }
                    else
                    {
                        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.CostItemId);
                        tran.gameObject.SetActive(itemCount >= data.CostItemCount);
                    }
                }
            }

            // The second argument makes InitCenter play the level-up or breakthrough animation
            // instead of a plain redraw.
            UpdataPanel(id, true);

            for (int i = 0; i < m_attrsEffectPoints.Length; i++)
            {
                // Each of the five stat effect points gets an effect in the same group. OnDisable
                // and tab switches remove them by group name.
                EffectManager.Instance.CreateEffect("WSUIeffect/" + EFFECT_NAME_HENGXIAN, m_attrsEffectPoints[i], 0, EFFECT_NAME_HENGXIAN, 2000);
            }

            CEventManager.Instance.FireEvent(EEventType.Event_UpdateRealmPracticeRedPoint);
        }

        List<SMDRealmPracticeData> dataList = GameManager.gameManager.PlayerDataPool.RealmData.RealmPracticeData;
        // The just-upgraded realm was already handled above. Every other realm's red point is
        // refreshed because the shared backpack count may have changed.
        for (int i = 0; i < dataList.Count; i++)
        {
            int tagIndex = dataList[i].RealmPracticeId - 1;
            if (tagIndex == id - 1)
            {
                continue;
            }
            UpdateTagRedPoint(m_tagList.transform.GetChild(tagIndex), dataList[i]);
        }
    }

    /// <summary>
    /// Tag names are parsed as realm ids. Clicking the tag that is already selected does nothing.
    /// </summary>
    private void OnTagBtnClick(GameObject go)
    {
        int realmId = -1;
        if (!int.TryParse(go.name, out realmId))
        {
            return;
        }
        if (m_curSelectId == realmId)
        {
            return;
        }
        SetTagSelectStage(realmId);

        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_HENGXIAN);
        EffectManager.Instance.RemoveByGroupName(CENTEREFFECT);
        // Stops a pending breakthrough spar refresh so it cannot redraw the newly selected realm
        // with the old realm's values.
        if (m_tuPoCor != null)
        {
            StartCoroutineManager.inst.StopCor(m_tuPoCor);
            m_isTuPoing = false;
        }
        UpdataPanel(realmId);
        // The first selection (from InitPanel) is silent and only arms the flag. Every later tab
        // switch plays the sound.
        if (m_isPlaySound)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        }
        else
        {
            m_isPlaySound = true;
        }
    }

    /// <summary>
    /// Sets the selection before drawing, because InitCenter and InitRight both read m_curSelectId.
    /// InitCenter must run first because it sets curLevel, which InitRight uses.
    /// </summary>
    private void UpdataPanel(int id, bool isEventUpdate = false)
    {
        m_curSelectId = id;
        InitCenter(isEventUpdate);
        InitRight();
    }

    /// <summary>
    /// Tag child i is treated as realm i + 1. Its Normal child is hidden and its Select child shown
    /// only for the selected realm.
    /// </summary>
    private void SetTagSelectStage(int curSelect)
    {
        for (int i = 0; i < m_tagList.transform.childCount; i++)
        {
            Transform tran = m_tagList.transform.GetChild(i).Find("Normal");
            if (tran != null)
            {
                if (curSelect == i + 1)
                {
                    tran.gameObject.SetActive(false);
                }
                else
                {
                    tran.gameObject.SetActive(true);
                }
            }
            tran = m_tagList.transform.GetChild(i).Find("Select");
            if (tran != null)
            {
                if (curSelect == i + 1)
                {
                    tran.gameObject.SetActive(true);
                }
                else
                {
                    tran.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Realms 1 to 5 map to Green, Blue, Purple, Orange and Red. This suffix names the orb sprite,
    /// the spar sprites and the spar effect children. Any other id leaves the suffix empty.
    /// </summary>
    private void InitCenter(bool isEventUpdate = false)
    {
        string curSelectQuality = "";
        switch (m_curSelectId)
        {
            case 1:
                curSelectQuality = "Green";
                break;
            case 2:
                curSelectQuality = "Blue";
                break;
            case 3:
                curSelectQuality = "Purple";
                break;
            case 4:
                curSelectQuality = "Orange";
                break;
            case 5:
                curSelectQuality = "Red";
                break;
        }
        m_curShowModel.spriteName = "XiuLian_ShowBall_" + curSelectQuality;
        // Model effect children are named by realm id, and only the one matching the selection
        // stays active.
        for (int i = 0; i < m_modelEffectRoot.childCount; i++)
        {
            Transform tran = m_modelEffectRoot.GetChild(i);
            if (tran.name.Equals(m_curSelectId.ToString()))
            {
                tran.gameObject.SetActive(true);
            }
            else
            {
                tran.gameObject.SetActive(false);
            }
        }
        int curSparIndex = 0;//判断当前段位
        List<SMDRealmPracticeData> dataList = GameManager.gameManager.PlayerDataPool.RealmData.RealmPracticeData;
        // A realm missing from the player's data keeps level 0, meaning not yet opened.
        for (int i = 0; i < dataList.Count; i++)
        {
            if (dataList[i].RealmPracticeId == m_curSelectId)
            {
                curSparIndex = dataList[i].RealmPracticeLevel;
            }
        }
        curLevel = curSparIndex;

        // Converts the level into lit spars within a five-step tier. For example, level 7 gives 2,
        // level 10 gives 5 (a full tier), and level 0 gives 0.
        curSparIndex = curSparIndex % 5;
        if (curSparIndex == 0)
        {
            if (curLevel != 0)
            {
                curSparIndex = 5;
            }

        }
        // After a level-up event, the previous level's row (curLevel - 1) tells which transition
        // just happened.
        if (isEventUpdate)
        {
            var curData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + curLevel - 1);
            if (curData != null)
            {
                if (curData.BreakThrough == 0)
                {
                    // A normal step plays an effect on the spar that was just lit, then redraws
                    // the spars right away. curSparIndex is at least 1 here because curLevel is
                    // non-zero after a level-up.
                    EffectManager.Instance.CreateEffect("WSUIeffect/" + "WS_UI_jingjieXL_0"+m_curSelectId.ToString()+"_shengji", m_sparSparites[curSparIndex - 1].gameObject, 0, CENTEREFFECT, 1500);
                    NoramlUpdateSparSprites(curSelectQuality, curSparIndex);
                }
                else if(curData.BreakThrough == 1)
                {
                    string tempstring = "";
                    // Breakthrough effect names use realm id + 5, padded to two digits. For
                    // example, realm 3 gives "08" and realm 5 gives "10".
                    int selectId = m_curSelectId + 5;
                    if (selectId < 10)
                    {
                        tempstring = "0" + selectId.ToString();
                    }
                    else
                    {
                        tempstring = selectId.ToString();
                    }
                    m_isTuPoing = true;
                    EffectManager.Instance.CreateEffect("WSUIeffect/" + "WS_UI_jingjieXL_" + tempstring + "_tupo", m_modelEffectRoot.parent.gameObject, 0, CENTEREFFECT, 2000);
                    // Replays every stage tween from the start. Only the first tween reports
                    // completion, and its old callbacks are cleared first so OnTuPoTweenPosiEnd
                    // runs once per play.
                    for (int i = 0; i < m_stageTweenPosiArry.Length; i++)
                    {
                        m_stageTweenPosiArry[i].ResetToBeginning();
                        if(i == 0)
                        {
                            m_stageTweenPosiArry[i].onFinished.Clear();
                            m_stageTweenPosiArry[i].SetOnFinished(OnTuPoTweenPosiEnd);
                        }
                        m_stageTweenPosiArry[i].PlayForward();
                    }
                    // The spars are redrawn 0.7 seconds later so the new state appears during the
                    // breakthrough animation.
                    m_tuPoCor = StartCoroutineManager.inst.StartCoroutine(OnTuPoEffectEnd(curSelectQuality, curSparIndex));
                }
                EffectManager.Instance.CreateEffect("WSUIEffect/" + "WS_UI_djshiyong_01_Tip", m_costItem.gameObject, 0, "WS_UI_djshiyong_01_Tip", 1000);
            }
        }
        else
        {
            // A plain selection redraws the spars with no animation.
            NoramlUpdateSparSprites(curSelectQuality, curSparIndex);
        }



        float curValue = 0.0f;
        // A realm at level 0 shows the power of its level-1 row.
        var data = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + ((curLevel == 0) ? 1 : curLevel));
        if (data != null)
        {
            // Combat power is the sum of each attribute value times that attribute's Ratio from
            // Tab_AttrPowerBase. Negative attribute ids mark unused slots and are skipped. The
            // cast to long drops the fraction.
            for (int i = 0; i < data.AttrValueList.Count; i++)
            {
                if (data.AttrIdList[i] < 0)
                {
                    continue;
                }
                int attrValue = data.AttrValueList[i];
                curValue +=
                    attrValue * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(data.AttrIdList[i]).Ratio;
            }
        }
        m_combatShow.SetCombat((long)curValue);
    }

    /// <summary>
    /// For each of the five spars, only the effect child named after the quality stays a candidate.
    /// The first curSparIndex spars are un-grayed with that effect shown, and the rest are grayed
    /// with it hidden. For example, index 2 lights spars 0 and 1.
    /// </summary>
    private void NoramlUpdateSparSprites(string curSelectQuality, int curSparIndex)
    {
        for (int i = 0; i < m_sparSparites.Length; i++)
        {
            GameObject temGo = null;
            for (int j = 0; j < m_stageEffectRootArry[i].transform.childCount; j++)
            {
                GameObject childGo = m_stageEffectRootArry[i].transform.GetChild(j).gameObject;
                if (childGo.name.Equals(curSelectQuality))
                {
                    temGo = childGo;
                }
                else
                {
                    childGo.SetActive(false);
                }
            }
            m_sparSparites[i].spriteName = "XiuLian_Spar_" + curSelectQuality;

            if (i + 1 <= curSparIndex)
            {
                m_sparSparites[i].ClearGray();
                temGo.SetActive(true);
            }
            else
            {
                m_sparSparites[i].SetGray();
                temGo.SetActive(false);
            }
        }

    }

    /// <summary>
    /// Runs through StartCoroutineManager and is stopped through it by tab switches and OnDisable.
    /// </summary>
    private System.Collections.IEnumerator OnTuPoEffectEnd(string curSelectQuality, int curSparIndex)
    {
        yield return new WaitForSeconds(0.7f);
        NoramlUpdateSparSprites(curSelectQuality, curSparIndex);
    }

    /// <summary>
    /// Ends the breakthrough lock. The button matching the current row is shown again: level-up for
    /// 0, breakthrough for 1.
    /// </summary>
    private void OnTuPoTweenPosiEnd()
    {
        m_isTuPoing = false;
        var data = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + curLevel);
        if (data != null)
        {
            if (data.BreakThrough == 0)
            {
                m_levelUpBtn.gameObject.SetActive(true);
                m_tuPoBtn.gameObject.SetActive(false);
            }
            else if (data.BreakThrough == 1)
            {
                m_levelUpBtn.gameObject.SetActive(false);
                m_tuPoBtn.gameObject.SetActive(true);
            }
        }
        m_tuPoBtn.isEnabled = true;
    }
    /// <summary>
    /// Draws the right side for the current level: the cost title by breakthrough type, stat names
    /// and values, next-level deltas or the max marker, the cost item, the buttons and the red
    /// points. It returns early if the current row is missing.
    /// </summary>
    private void InitRight()
    {
        var curData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + curLevel);
        if (curData == null)
        {
            return;
        }
        bool isFinalLevel = (curData.BreakThrough == 2);
        if(curData.BreakThrough == 0)
        {
            m_consumPanelTitle.text = StrDictionary.GetClientDictionaryString(11732);
        }
        else if(curData.BreakThrough == 1)
        {
            m_consumPanelTitle.text = StrDictionary.GetClientDictionaryString(11733);
        }
        m_levelName.text = StrDictionary.GetClientDictionaryString(1663117);
        UITool.AdjustLabelXSpace(m_levelName, "：");
        // Attribute slots with a negative id hide their whole row, since the label's parent is the
        // row container.
        for (int i = 0; i < curData.AttrIdList.Count; i++)
        {
            if (curData.AttrIdList[i] < 0)
            {
                m_baseAttrNames[i].transform.parent.gameObject.SetActive(false);
            }
            else
            {
                m_baseAttrNames[i].transform.parent.gameObject.SetActive(true);
                m_baseAttrNames[i].text = StrDictionary.GetClientDictionaryString(curData.AttrIdList[i]);
                UITool.AdjustLabelXSpace(m_baseAttrNames[i], "：");
            }
        }

        // An unopened realm shows level 1 and that row's values, as a preview of what opening
        // gives.
        if (curLevel == 0)
        {
            m_levelValue.text = "1";
            var data = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + 1);
            if(data != null)
            {
                for (int i = 0; i < data.AttrValueList.Count; i++)
                {
                    m_baseValues[i].text = UIManager.GetAttrValueTxt(data.AttrValueList[i], (EPropertyType)data.AttrIdList[i], 0);
                }
            }
        }
        else
        {
            m_levelValue.text = curLevel.ToString();
            for (int i = 0; i < curData.AttrValueList.Count; i++)
            {
                m_baseValues[i].text = UIManager.GetAttrValueTxt(curData.AttrValueList[i], (EPropertyType)curData.AttrIdList[i], 0);
            }
        }

        // At the final level, the next-level column and cost panel give way to the max-level
        // marker.
        if (isFinalLevel)
        {
            m_nextLevelValue.gameObject.SetActive(false);
            for (int i = 0; i < m_nextValues.Length; i++)
            {
                m_nextValues[i].gameObject.SetActive(false);
            }
            m_consumPanel.SetActive(false);
            m_maxLevelGo.SetActive(true);
        }
        else
        {
            m_consumPanel.SetActive(true);
            m_maxLevelGo.SetActive(false);
            // An unopened realm has no next-level column to show.
            if (curLevel == 0)
            {
                m_nextLevelValue.gameObject.SetActive(false);
                for (int i = 0; i < m_nextValues.Length; i++)
                {
                    m_nextValues[i].gameObject.SetActive(false);
                }
            }
            else
            {
                m_nextLevelValue.gameObject.SetActive(true);
                m_nextLevelValue.text = (curLevel + 1).ToString();
                TweenPosition tweenPosition = m_nextLevelValue.transform.GetChild(0).GetComponent<TweenPosition>();
                // Turning the tween off, rewinding it to factor 0 and turning it on again restarts
                // its animation on every redraw.
                tweenPosition.enabled = false;
                tweenPosition.tweenFactor = 0.0f;
                tweenPosition.enabled = true;
                var data = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + curLevel + 1);
                if(data != null)
                {
                    for (int i = 0; i < data.AttrValueList.Count; i++)
                    {
                        int tmpValue = data.AttrValueList[i];
                        // Shows how much each stat grows on the next level. For example, current
                        // 120 and next 150 shows "+30". Stats that do not grow are hidden.
                        int curShowValue = tmpValue - curData.AttrValueList[i];
                        m_nextValues[i].gameObject.SetActive(curShowValue > 0);
                        if (curShowValue > 0)
                        {
                            string showText = UIManager.GetAttrValueTxt(curShowValue, (EPropertyType)data.AttrIdList[i], 0);
                            UIManager.SetLabel(m_nextValues[i], "+" + showText);
                            TweenPosition curShowTP = m_nextValues[i].transform.GetChild(0).GetComponent<TweenPosition>();
                            curShowTP.enabled = false;
                            curShowTP.tweenFactor = 0.0f;
                            curShowTP.enabled = true;
                        }
                    }
                }
            }
            // A temporary CItem holds the owned count, and SetNeedCount sets the required amount
            // on the same widget.
            int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curData.CostItemId);
            CItem tempItem = new CItem();
            tempItem.ItemId = curData.CostItemId;
            tempItem.ItemCount = itemCount;
            m_costItem.ChangeItem(tempItem, bitNum);
            m_costItem.SetNeedCount(curData.CostItemCount, true, true);
            m_costItem.SetBtnOnClickNoneBtn();
            // During the breakthrough animation, the breakthrough button stays visible but
            // disabled so a new request cannot be sent until the tween ends.
            if (m_isTuPoing)
            {

                m_tuPoBtn.isEnabled = false;
                m_levelUpBtn.gameObject.SetActive(false);
                m_tuPoBtn.gameObject.SetActive(true);
            }
            else
            {
                if (curData.BreakThrough == 0)
                {
                    m_levelUpBtn.gameObject.SetActive(true);
                    m_tuPoBtn.gameObject.SetActive(false);
                }
                else if (curData.BreakThrough == 1)
                {
                    m_levelUpBtn.gameObject.SetActive(false);
                    m_tuPoBtn.gameObject.SetActive(true);
                }
                m_tuPoBtn.isEnabled = true;
            }
            // Both red points light only when the backpack holds at least the current row's cost
            // count.
            if (itemCount < curData.CostItemCount)
            {
                m_levelUpRedPoint.SetActive(false);
                m_setUpRedPoint.SetActive(false);
            }
            else
            {
                m_levelUpRedPoint.SetActive(true);
                m_setUpRedPoint.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Accepts only breakthrough rows (BreakThrough 1). It checks that a next level exists and that
    /// enough items are held, showing tip 11735 when short. It then sends a CG_RealmPractice
    /// request for the selected realm, and the panel redraws when the update event arrives.
    /// </summary>
    private void OnTuPoBtnClick()
    {
        var curData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + curLevel);
        if(curData == null)
        {
            return;
        }
        if(curData.BreakThrough == 0)
        {
            return;
        }
        else if(curData.BreakThrough == 1)
        {
            // The sound plays as soon as the button is pressed on a breakthrough row, before the
            // next-level and cost checks.
            GameManager.gameManager.SoundManager.PlaySoundEffect(21045);
        }
        var nextData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + curLevel + 1);
        if(nextData == null)
        {
            return;
        }
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curData.CostItemId);
        if (itemCount < curData.CostItemCount)
        {
            if(curData.BreakThrough == 0)
            {
                MessageTipManager.ShowTips(11734);
            }
            else if(curData.BreakThrough == 1)
            {
                MessageTipManager.ShowTips(11735);
            }

            return;
        }
        CG_RealmPractice msg = new CG_RealmPractice();
        msg.RealmPracticeId = m_curSelectId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// The normal level-up counterpart of OnTuPoBtnClick. It accepts only BreakThrough 0 rows,
    /// plays sound 21044 before checking, shows tip 11734 when items are short, and sends the same
    /// CG_RealmPractice request. A final-level row has no next row, so it is turned away by the
    /// next-level check.
    /// </summary>
    private void OnLevelUpBtnClick()
    {
        var curData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + curLevel);
        if (curData == null)
        {
            return;
        }
        if (curData.BreakThrough == 0)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(21044);
        }
        else if (curData.BreakThrough == 1)
        {
            return;
        }
        // The request is only sent when a row for curLevel + 1 exists, so a realm at max level
        // cannot send a request.
        var nextData = DataInstance<Tab_RealmPracticeLevelUp>.Instance.GetDataById(m_curSelectId * 10000 + m_menPai * 100 + curLevel + 1);
        if (nextData == null)
        {
            return;
        }
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curData.CostItemId);
        if (itemCount < curData.CostItemCount)
        {
            if (curData.BreakThrough == 0)
            {
                MessageTipManager.ShowTips(11734);
            }
            else if (curData.BreakThrough == 1)
            {
                MessageTipManager.ShowTips(11735);
            }

            return;
        }
        CG_RealmPractice msg = new CG_RealmPractice();
        msg.RealmPracticeId = m_curSelectId;

        NetworkSystem.Instance.SendMessage(msg);
    }
    #endregion
}
