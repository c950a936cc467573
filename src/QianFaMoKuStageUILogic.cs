/*
 * Drives the stage panel for a boss activity, filling its labels, HP bar, player rank and
 * remaining-attempt counters from the shared QianFaMoKuData in the player data pool. Awake binds
 * widgets once and then calls OnEnable, which subscribes to the update, clean and open events and
 * fires Event_ShowQianFaSceneUI. Each update event re-reads the pool and redraws. The clean event
 * zeroes the pool first and then redraws. A non-zero boss HP or the open event sets
 * isActivityOpen, which TickBossPL reads to choose between real counts and zeros. The goto button
 * requests the world boss and attaches the highlight effect to itself.
 */
using Shark;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 现斩西方魔块界面
/// </summary>
public class QianFaMoKuStageUILogic : ComponentBase
{
    private GameObject m_BossValue;
    private UILabel m_Desc;
    private UILabel m_NormalBossNum;
    private UILabel m_SmallBossNum;
    private UILabel m_Damage;
    private UILabel m_Rank;
    private UILabel m_BossHp;
    private UIButton m_BossPos;
    private UITexture m_BossIcon;
    private List<SMDRankUnit> m_list;
    private AttributeList m_attrlist;

    //特效
    private Transform EffectRoot;
    private GameObject EffectPrefab;

    /// <summary>
    /// Local scale applied to EffectRoot by SetEffect after it is reparented under the button.
    /// </summary>
    private Vector3 Scale = new Vector3(0.92F, 1.2F, 1);
    private Vector3 Position = new Vector3(1, 34, 0);


    /// <summary>
    /// Both properties read through GameManager on every access, so they always reflect the current
    /// pool objects rather than a cached reference.
    /// </summary>
    private WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }
    private QianFaMoKuData QianFaMoKuData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.QianFaMoKuData;
        }
    }

    public override void Awake()
    {
        Init();
        // OnEnable is called directly so the event handlers are registered and the show event is
        // fired as soon as the component is created.
        OnEnable();
    }

    /// <summary>
    /// 设置特效
    /// </summary>
    /// <param name="bShow"></param>
    public void ShowEffectRoot(bool bShow)
    {
        if (EffectRoot != null)
            EffectRoot.gameObject.SetActive(bShow);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateQianFaStage, UpdatePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CleanQianFaStage, CleanPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetGongChengOpen, SetActivityOpen);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowQianFaSceneUI);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateQianFaStage, UpdatePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CleanQianFaStage, CleanPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetGongChengOpen, SetActivityOpen);
    }

    public override void OnDestroy()
    {
        // Unregisters the same three handlers that OnEnable added, so no event reaches a destroyed
        // panel.
        OnDisable();
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    public void Init()
    {
        // The attribute list doubles as an "already initialised" flag, so repeated calls do not
        // rebind widgets or spawn a second effect.
        if (m_attrlist != null) { return; }
        m_attrlist = GetAttrList();

        // The widget indices must match the prefab's attribute list order: objects 0 to 2 are the
        // HP bar holder, effect root and effect prefab, and labels 0 to 7 are assigned below.
        m_BossValue = m_attrlist.m_lstGameObj[0];

        // 特效
        EffectRoot = m_attrlist.m_lstGameObj[1].transform;
        EffectPrefab = m_attrlist.m_lstGameObj[2];

        m_BossHp = m_attrlist.m_lstLabel[0];//Boss当前血量标签
        m_Desc = m_attrlist.m_lstLabel[1];//Buff标签
        m_NormalBossNum = m_attrlist.m_lstLabel[2];//击杀BOSS次数
        m_SmallBossNum = m_attrlist.m_lstLabel[3];//击杀小怪次数
        m_Damage = m_attrlist.m_lstLabel[4];//伤害数
        m_Rank = m_attrlist.m_lstLabel[5];//排名

        m_BossPos = m_attrlist.m_lstUIButton[0];
        m_NormalBossPL = m_attrlist.m_lstLabel[6];
        m_SmallBossPL = m_attrlist.m_lstLabel[7];
        UIEventListener.Get(m_BossPos.gameObject).onClick = OnBtnClick;

        // The effect instance lives under EffectRoot with an identity local transform, so moving
        // or scaling EffectRoot in SetEffect carries it along.
        GameObject go = GameObject.Instantiate<GameObject>(EffectPrefab, EffectRoot);
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;

        // The effect stays hidden until the goto button is clicked.
        EffectRoot.gameObject.SetActive(false);
        isActivityOpen = false;

        UpdatePanel();
    }

    /// <summary>
    /// 更新界面
    /// </summary>
    private void UpdatePanel()
    {
        // A non-zero HP marks the activity open. A zero HP does not clear the flag here; only
        // CleanPanel does, so an open state survives HP reaching 0.
        if (GameManager.gameManager.PlayerDataPool.QianFaMoKuData.BossHP != 0)
        {
            isActivityOpen = true;
        }
        m_NormalBossNum.text = GameManager.gameManager.PlayerDataPool.QianFaMoKuData.NormalBossNum.ToString();//击杀个数
        m_SmallBossNum.text = GameManager.gameManager.PlayerDataPool.QianFaMoKuData.SmallBossNum.ToString();//击杀小怪个数
        m_Desc.text = GameManager.gameManager.PlayerDataPool.QianFaMoKuData.Buff + "%";
        m_Damage.text = ShowDamage(GameManager.gameManager.PlayerDataPool.QianFaMoKuData.Damage);//伤害次数

        m_list = GameManager.gameManager.PlayerDataPool.QianFaMoKuData.m_list;
        m_BossHp.text = GameManager.gameManager.PlayerDataPool.QianFaMoKuData.BossHP + "/100";
        // HP is treated as a percentage. For example, BossHP 45 shows "45/100" and sets the bar to
        // 0.45.
        m_BossValue.GetComponent<UIProgressBar>().value = GameManager.gameManager.PlayerDataPool.QianFaMoKuData.BossHP / 100.0f;

        // Must run after the isActivityOpen update above, and CheckMyself must run after m_list is
        // refreshed.
        TickBossPL();

        CheckMyself();
    }

    /// <summary>
    /// 清空原先界面信息
    /// </summary>
    private void CleanPanel()
    {
        // Resets the shared data itself, not just the labels, so the following UpdatePanel redraws
        // zeros and an empty HP bar. With BossHP at 0, isActivityOpen stays false and the attempt
        // counters show 0.
        GameManager.gameManager.PlayerDataPool.QianFaMoKuData.NormalBossNum = 0;
        GameManager.gameManager.PlayerDataPool.QianFaMoKuData.SmallBossNum = 0;
        GameManager.gameManager.PlayerDataPool.QianFaMoKuData.Buff = 0;
        GameManager.gameManager.PlayerDataPool.QianFaMoKuData.Damage = 0;
        m_list = GameManager.gameManager.PlayerDataPool.QianFaMoKuData.m_list;
        GameManager.gameManager.PlayerDataPool.QianFaMoKuData.BossHP = 0;
        m_Rank.text = StrDictionary.GetClientDictionaryString(1669015);
        isActivityOpen = false;
        UpdatePanel();

    }

    /// <summary>
    /// 前往客户端协议
    /// </summary>
    /// <param name="go"></param>
    private void OnBtnClick(GameObject go)
    {
        BossData.RequestGotoWorldBoss(1000);
        SetEffect();
    }

    /// <summary>
    /// Rank is the 1-based position of the main player's GUID in m_list. For example, a match at
    /// index 2 shows "3". With no damage and no HP, the placeholder text is shown instead. An empty
    /// or null list leaves the previous rank text unchanged.
    /// </summary>
    private void CheckMyself()
    {
        if (GameManager.gameManager.PlayerDataPool.QianFaMoKuData.Damage == 0 && GameManager.gameManager.PlayerDataPool.QianFaMoKuData.BossHP == 0)
        {
            m_Rank.text = StrDictionary.GetClientDictionaryString(1669015);
            return;
        }

        long uid = Singleton<ObjManager>.Instance.MainPlayer.GUID;
        int nIndex = -1;
        if (m_list == null || m_list.Count == 0)
        {
            return;
        }
        for (int i = 0; i < m_list.Count; i++)
        {
            if (m_list[i].Guid == uid)
            {
                nIndex = i;
                break;
            }
        }
        if (nIndex != -1)
        {
            m_Rank.text = (nIndex + 1).ToString();
        }
        else
        {
            m_Rank.text = StrDictionary.GetClientDictionaryString(1669015);
        }
    }

    /// <summary>
    /// Shortens damage using three thresholds, 10^4, 10^8 and 10^12, with two truncated decimals
    /// and a dictionary suffix. For example, 123456 gives 123456/10000 = 12 and (3456/100) = 34, so
    /// the result is "12.34" plus suffix 1669005. Negative values show "0".
    /// </summary>
    private string ShowDamage(long Damage)
    {
        int WanWei = 10000;
        int YiWei = 100000000;
        long WanYi = 1000000000000;

        if (Damage < 0)
        {
            return 0.ToString();
        }
        else if (Damage < WanWei)
        {

            return Damage.ToString();
        }
        else if (Damage < YiWei)
        {
            return Damage / WanWei + "." + (Damage % WanWei / (WanWei / 100)).ToString("D2") + StrDictionary.GetClientDictionaryString(1669005);
        }
        else if (Damage < WanYi)
        {
            return Damage / YiWei + "." + (Damage % YiWei / (YiWei / 100)).ToString("D2") + StrDictionary.GetClientDictionaryString(1669006);
        }
        else
        {
            return Damage / WanYi + "." + (Damage % WanYi / (WanYi / 100)).ToString("D2") + StrDictionary.GetClientDictionaryString(1669007);
        }
    }

    /// <summary>
    /// 设置特效
    /// </summary>
    public void SetEffect()
    {
        if (EffectRoot == null) { return; }
        EffectRoot.gameObject.SetActive(true);
        // Reparenting keeps EffectRoot under the button from then on, and Position and Scale are
        // applied in that button's local space.
        EffectRoot.parent = m_BossPos.transform;
        EffectRoot.localPosition = Position;
        EffectRoot.localScale = Scale;
    }

    /// <summary>
    /// Shared out target for both tire-count lookups, so after TickBossPL it holds the maximum
    /// returned for id 6.
    /// </summary>
    private int MaxBossPL;
    private void TickBossPL()
    {
        // When open, each label shows count/max and turns red once the count reaches the max. When
        // closed, both show 0/max in yellow.
        if (isActivityOpen)
        {
            int nNorBossCount = BossData.GetWorldBossTireCount(7, out MaxBossPL);
            m_NormalBossPL.text = StrDictionary.GetClientDictionaryString(1669175, nNorBossCount, MaxBossPL);
            if (nNorBossCount == MaxBossPL)
            {
                m_NormalBossPL.color = Color.red;
            }
            else
            {
                m_NormalBossPL.color = Color.yellow;
            }

            int nSmBossCount = BossData.GetWorldBossTireCount(6, out MaxBossPL);
            m_SmallBossPL.text = StrDictionary.GetClientDictionaryString(1669175, nSmBossCount, MaxBossPL);
            if (nSmBossCount == MaxBossPL)
            {
                m_SmallBossPL.color = Color.red;
            }
            else
            {
                m_SmallBossPL.color = Color.yellow;
            }
        }
        else
        {
            int nNorBossCount = BossData.GetWorldBossTireCount(7, out MaxBossPL);
            m_NormalBossPL.text = StrDictionary.GetClientDictionaryString(1669175, 0, MaxBossPL);
            m_NormalBossPL.color = Color.yellow;

            int nSmBossCount = BossData.GetWorldBossTireCount(6, out MaxBossPL);
            m_SmallBossPL.text = StrDictionary.GetClientDictionaryString(1669175, 0, MaxBossPL);
            m_SmallBossPL.color = Color.yellow;
        }
    }

    private void SetActivityOpen()
    {
        // Only sets the flag. The counters change on the next UpdatePanel.
        isActivityOpen = true;
    }
    UILabel m_NormalBossPL, m_SmallBossPL;
    private bool isActivityOpen;
}
