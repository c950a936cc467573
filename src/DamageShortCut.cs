/*
 * Shows the world boss damage panel for one boss id. It covers the main player's name, rank and
 * damage, a top-five rank list with award markers, and panels for a dead, vanished or undamaged
 * boss. UpdatePanel rebuilds everything from WorldBossData. Event handlers and OnEnable re-run it
 * through Init or ResetPanle, and Update keeps the respawn countdown current while the die panel
 * is shown. Clicking a rank row selects that player as the main player's target when they are in
 * the scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.LogicObj;

public class DamageShortCut : ComponentBase
{
    /// <summary>
    /// The five rank row transforms, taken from attribute objects 0 to 4. The same objects are the
    /// click sources for OnRankUnitBtnClick.
    /// </summary>
    private List<Transform> RankeList = new List<Transform>();

    private bool isDie = false;

    /// <summary>
    /// The award sprite under each rank row "0" to "4", indexed like RankeList.
    /// </summary>
    private List<GameObject> AwardSp = new List<GameObject>();

    /// <summary>
    /// Stays -1 until Init or the first UpdatePanel call supplies an id. After that, UpdatePanel
    /// ignores any other boss id.
    /// </summary>
    private int WorldBossId = -1;

    private UILabel UserName;
    private UILabel UserDamage;
    private UILabel UserIndex;
    private UISprite UserIndexSp;
    private GameObject MyAwardSp;

    /// <summary>
    /// Refers to the same object as AwardSp[0], so CloseRewardIcon toggles the first row's award
    /// marker.
    /// </summary>
    private GameObject RewardIcon;

    private GameObject DiePanel;

    private UILabel RefreshTime;

    private GameObject DamageRankPanel;
    private GameObject NoDamagePanel;
    private GameObject DisappearPanel;

    private const string FirstSp = "MS_Dm_05";
    private const string SecondSp = "MS_Dm_06";
    private const string ThirdSp = "MS_Dm_07";

    private string m_WeiShangBang;

    private WorldBossData BossData
    {
        get { return GameManager.gameManager.PlayerDataPool.WorldBossData; }
    }

    private Obj_MainPlayer vMainPlayer
    {
        get { return Singleton<ObjManager>.Instance.MainPlayer; }
    }

    /// <summary>
    /// Caches rows, labels and panels by fixed paths and attribute indices, and hides all five
    /// rows. Buttons 0 to 4 pass their own row object to the click handler.
    /// </summary>
    public override void Awake()
    {
        m_WeiShangBang = StrDictionary.GetClientDictionaryString(1669185);
        DiePanel = transform.Find("Bg/BossDie").gameObject;
        NoDamagePanel = transform.Find("Bg/NoDamage").gameObject;
        isDie = false;
        DisappearPanel = transform.Find("Bg/BossDisappear").gameObject;
        AttributeList alist = GetAttrList();
        List<GameObject> objList = alist.m_lstGameObj;
        List<UILabel> labelList = alist.m_lstLabel;

        for (int i = 0; i < 5; i++)
        {
            RankeList.Add(objList[i].transform);
            objList[i].SetActive(false);
        }
        MyAwardSp = objList[5];
        DamageRankPanel = objList[6];
        AwardSp.Add(DamageRankPanel.transform.Find("0/Sprite").gameObject);
        AwardSp.Add(DamageRankPanel.transform.Find("1/Sprite").gameObject);
        AwardSp.Add(DamageRankPanel.transform.Find("2/Sprite").gameObject);
        AwardSp.Add(DamageRankPanel.transform.Find("3/Sprite").gameObject);
        AwardSp.Add(DamageRankPanel.transform.Find("4/Sprite").gameObject);
        RewardIcon = DamageRankPanel.transform.Find("0/Sprite").gameObject;

        UserName = labelList[0];
        UserDamage = labelList[1];
        UserIndex = labelList[2];
        UserIndexSp = alist.m_lstSprite[0];

        RefreshTime = labelList[3];
        for (int i = 0; i <= 4; ++i)
        {
            alist.m_lstUIButton[i].onClick.Add(new EventDelegate(OnRankUnitBtnClick, alist.m_lstGameObj[i]));
        }
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Refreshes first, then registers the handlers. Both refresh events re-run Init with the
    /// stored id.
    /// </summary>
    public override void OnEnable()
    {
        ResetPanle();
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_CloseWorldBossRewardIcon, CloseRewardIcon);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_BossInfoChanged, OnRefreshWorldBoss);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_WorldBossRefresh, OnRefreshWorldBoss);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_CloseWorldBossRewardIcon, CloseRewardIcon);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_BossInfoChanged, OnRefreshWorldBoss);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_WorldBossRefresh, OnRefreshWorldBoss);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public override void Update()
    {
        UpdateDieLabel();
    }

    public void Init(int nWorldBossId)
    {
        WorldBossId = nWorldBossId;
        UpdatePanel(WorldBossId);
    }

    /// <summary>
    /// Reads the rank index from the clicked object's name, so each row must be named with its
    /// index digits. For example, a row named "2" looks up the third damage entry. Negative object
    /// ids, the main player and characters not found in the scene are all ignored.
    /// </summary>
    public void OnRankUnitBtnClick(GameObject go)
    {
        int nIndex = -1;
        if (!Int32.TryParse(go.name, out nIndex))
        {
            return;
        }

        int nObjId = BossData.GetDamageIndexObjId(WorldBossId, nIndex);
        if (nObjId < 0)
        {
            return;
        }

        if (nObjId == vMainPlayer.ServerID)
        {
            return;
        }

        Obj_Character pTarget = Singleton<ObjManager>.Instance.FindObjCharacterInScene(nObjId);
        if (pTarget == null)
        {
            return;
        }
        vMainPlayer.OnSelectTarget(pTarget, true);
    }

    /// <summary>
    /// A call for a different boss than the stored one returns without change. A missing main
    /// player also stops the refresh before any label is written.
    /// </summary>
    public void UpdatePanel(int nWorldBossId)
    {
        if (WorldBossId == -1)
        {
            WorldBossId = nWorldBossId;
        }

        if (WorldBossId != nWorldBossId)
        {
            return;
        }

        if (vMainPlayer == null)
        {
            return;
        }

        Tab_WorldBoss pWorldBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nWorldBossId);


        UIManager.SetLabel(UserName, vMainPlayer.BaseAttr.RoleName);

        // Maps the zero-based rank: -1 shows "-", 0 to 2 show medal sprites, 3 and 4 show the
        // one-based number, and anything else shows the dictionary string loaded in Awake. For
        // example, index 3 shows "4".
        int _MainPlayerIndex = BossData.GetMainPlayerIndex(nWorldBossId);
        string strSp = string.Empty;
        switch (_MainPlayerIndex)
        {
            case -1:
                strSp = "-";
                break;
            case 0:
                strSp = FirstSp;
                break;
            case 1:
                strSp = SecondSp;
                break;
            case 2:
                strSp = ThirdSp;
                break;
            case 3:
            case 4:
                strSp = (_MainPlayerIndex + 1).ToString();
                break;
            default:
                strSp = m_WeiShangBang;
                break;
        }

        if (_MainPlayerIndex >= 0 && _MainPlayerIndex <= 2)//当等于0，1，2就转成图片
        {
            UserIndexSp.gameObject.SetActive(true);
            UserIndex.gameObject.SetActive(false);
            UIManager.SetSprite(UserIndexSp, strSp);
        }
        else
        {
            UserIndexSp.gameObject.SetActive(false);
            UserIndex.gameObject.SetActive(true);
            UIManager.SetLabel(UserIndex, strSp);
        }

        MyAwardSp.SetActive(false);

        UIManager.SetLabel(UserDamage, Utils.GetDamageString(BossData.GetMainPlayerDamage(nWorldBossId)));

        // Hides all four state panels, so exactly one of them is re-enabled by the branches below.
        ClearAllPanel();

        isDie = BossData.IsBossDie(nWorldBossId);
        if (isDie)
        {
            // The boss type is Class / 100, and for the crocodile type the last digit Class % 10
            // must also be 3. For example, a Class of 1203 gives type 12 and last digit 3.
            // Matching bosses show the disappear panel with no countdown.
            if (pWorldBoss.Class / 100 == (int)EWorldBOssType.EWBT_MRichMan ||
                pWorldBoss.Class / 100 == (int)EWorldBOssType.EWBT_Orochi ||
                (pWorldBoss.Class / 100 == (int)EWorldBOssType.EBDI_Crocodile && pWorldBoss.Class % 10 == 3))
            {
                DisappearPanel.SetActive(true);
            }
            else
            {
                DiePanel.SetActive(true);
                // Turns on the countdown that UpdateDieLabel keeps refreshing from Update. The
                // rank and damage are then shown as "-" and "0".
                bNeedUpdateTimeLabel = true;

                UpdateDieLabel();

                UserIndexSp.gameObject.SetActive(false);
                UserIndex.gameObject.SetActive(true);
                UIManager.SetLabel(UserIndex, "-");

                UIManager.SetLabel(UserDamage, "0");
            }
        }
        else
        {
            List<WorldBossDamageUnit> DmgList = BossData.GetDamageList(nWorldBossId);

            if (DmgList == null || DmgList.Count <= 0)
            {
                NoDamagePanel.SetActive(true);
            }
            else
            {
                DamageRankPanel.SetActive(true);

                // Fills at most as many rows as RankeList holds, so extra damage entries are not
                // shown.
                for (int i = 0; i < DmgList.Count; ++i)
                {
                    if (i >= RankeList.Count)
                    {
                        break;
                    }

                    RankeList[i].gameObject.SetActive(true);

                    Transform tsf = RankeList[i].Find("Name");
                    if (tsf != null)
                    {
                        UIManager.SetLabel(tsf.GetComponent<UILabel>(), DmgList[i].UserName);
                    }

                    tsf = RankeList[i].Find("Damage");
                    if (tsf != null)
                    {
                        UIManager.SetLabel(tsf.GetComponent<UILabel>(), Utils.GetDamageString(DmgList[i].Damage));
                    }

                    // With AwardType 0 the marker follows each entry's AwardState. Otherwise only
                    // the first place gets it, or every row for the rich-man boss type.
                    bool bIsGetAward = false;
                    if (pWorldBoss.AwardType == 0)
                    {
                        bIsGetAward = DmgList[i].AwardState;
                    }
                    else
                    {
                        bIsGetAward = (i == 0 || (pWorldBoss != null && pWorldBoss.Class / 100 == (int)EWorldBOssType.EWBT_MRichMan)) ? true : false;
                    }
                    
                    if (pWorldBoss.Id == 13000 && pWorldBoss.AwardType == -1)
                    {
                        AwardSp[i].SetActive(false);
                    }
                   else if (pWorldBoss.Class / 100 == (int)(EWorldBOssType.EWBT_WildBoss) || pWorldBoss.Class / 100 == (int)(EWorldBOssType.EWBT_Elvin))
                    {
                        if(i < 3)
                        AwardSp[i].SetActive(true);
                    }
                    else
                    {
                        AwardSp[i].SetActive(bIsGetAward);
                    }
                }

                // Hides rows beyond the damage list together with their award markers.
                for (int i = DmgList.Count; i < RankeList.Count; ++i)
                {
                    RankeList[i].gameObject.SetActive(false);
                    AwardSp[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Refreshes only once a positive boss id is stored, so OnEnable before Init does nothing.
    /// </summary>
    public void ResetPanle()
    {
        if (WorldBossId > 0)
        {
            UpdatePanel(WorldBossId);
        }
    }

    /// <summary>
    /// Set only when the die panel is shown. It is cleared once the respawn time has passed.
    /// </summary>
    bool bNeedUpdateTimeLabel = false;
    /// <summary>
    /// Returns early unless the countdown is on, a boss id is set, the boss is dead and the die
    /// panel is active. Once the respawn time is earlier than the server time, it swaps to the
    /// no-damage panel. The refresh label is still written in that same call.
    /// </summary>
    void UpdateDieLabel()
    {
        if (!bNeedUpdateTimeLabel)
        {
            return;
        }

        if (WorldBossId < 0)
        {
            return;
        }

        if (!isDie)
        {
            return;
        }

        if (!(DiePanel.gameObject.activeSelf))
        {
            return;
        }

        long nLeftTime = BossData.GetBossRespawnTime(WorldBossId);

        if (nLeftTime - ServerTimeHelper.CurServerTime < 0)
        {
            bNeedUpdateTimeLabel = false;
            DiePanel.SetActive(false);
            NoDamagePanel.SetActive(true);
        }

        Tab_WorldBoss _Boss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(WorldBossId);
        if (_Boss != null)
        {
            int _Type = _Boss.Class / 100;
            // Hidden bosses with the immediate respawn type show a fixed dictionary string instead
            // of a countdown.
            if (_Type == (int)EWorldBOssType.EWBT_MHideBoss && _Boss.RefreshType == (int)(EGResponeType.EGResponeType_Immediate))
            {
                UIManager.SetLabel(RefreshTime, StrDictionary.GetClientDictionaryString(11184));
            }
            else
            {
                UIManager.SetLabel(RefreshTime, UITool.GetLeftTimeString(nLeftTime));
            }
        }
        else
        {
            UIManager.SetLabel(RefreshTime, UITool.GetLeftTimeString(nLeftTime));
        }
    }

    void ClearAllPanel()
    {
        DamageRankPanel.SetActive(false);
        DiePanel.SetActive(false);
        NoDamagePanel.SetActive(false);
        DisappearPanel.SetActive(false);
    }

    /// <summary>
    /// The bool comes from the event and sets the first row's award marker visibility directly.
    /// </summary>
    void CloseRewardIcon(bool bShow)
    {
        RewardIcon.SetActive(bShow);
    }

    /// <summary>
    /// The scene id argument is not used. The refresh always targets the stored boss id.
    /// </summary>
    void OnRefreshWorldBoss(int nSceneId)
    {
        Init(WorldBossId);
    }
}
