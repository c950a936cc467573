/*
 * Runs a panel with two pages, attack and defence, each showing a daily entry count, a scrolling
 * row of nine floor items and a ranking button. OnEnable reads the page chosen elsewhere from
 * CSJuLingEnterData, sets the toggles and calls OnTogPage. OnTogPage stores the page as toggle
 * index + 1 and calls RefreshInfo. RefreshInfo refreshes the count label, rebuilds the floor row
 * from mission progress and client config, and switches backgrounds, effects, jewels and label
 * colours. A buy-count update event re-runs only the count label. The shader keyword ClipSelf is
 * enabled globally while the panel is enabled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Shark;
using UnityEngine;

/// <summary>
/// 巨灵秘境
/// </summary>
public class JuLingCopySceneEnterPanel : ComponentBase
{
    private GameObject itemRoot;

    private GameObject m_JuLingItem;
	private GameObject m_EffectRootAtt;
	private GameObject m_EffectRootDef;
	private GameObject m_TexBgAtt;
	private GameObject m_TexBgDef;

	private UIToggle[] m_TogPages;
	private UIScrollView m_ScrollView;
	private UIGrid m_Grid;
	private UISprite m_SprTitle;
	private UILabel m_LabTitle;
	private UILabel m_LabNumDes;
	private UILabel m_LabAtt;
	private UILabel m_LabDef;
	private UICommonTitle m_CommonTitle;

    private int m_curSelectTypeId;

    private string EFFECT_UP_WS;
    private string AttBgEffect;
    private string DefBgEffect;

	private GameObject m_attJewel;
	private GameObject m_defJewel;

    /// <summary>
    /// InitInspector must run before OnEnable, because SetToggle and OnTogPage use the toggles it
    /// fills.
    /// </summary>
    public override void Awake()
    {
        InitVar();
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        UnityEngine.Shader.EnableKeyword("ClipSelf");
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, InitTowerInfo);
        SetToggle();
    }

    /// <summary>
    /// Undoes OnEnable: the global shader keyword is turned off and the buy-count handler is
    /// removed.
    /// </summary>
    public override void OnDisable()
    {
        UnityEngine.Shader.DisableKeyword("ClipSelf");
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, InitTowerInfo);
    }

    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }

    /// <summary>
    /// Maps the current page to its ranking type and stores it on the rank manager before opening
    /// the rank UI. With no matching page, for example the initial -1, nothing opens.
    /// </summary>
    private void OnBtnRank()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        int pageInt = -1;
        if (m_curSelectTypeId == (int)EJuLingCsType.Attack) pageInt = (int)ERankType.ERT_JuLingAtk;
        else if (m_curSelectTypeId == (int)EJuLingCsType.Def) pageInt = (int)ERankType.ERT_JuLingDef;
        if (pageInt == -1) return;
        GameManager.gameManager.RankManager.CacheRankeBaseId = pageInt;
        UIManager.ShowUI(UIInfo.RankUI);
    }

    private void OnTogPage(GameObject go)
    {
        // Clicking the active page again returns early: with selection 2, an object named "1"
        // matches. A null object skips this check, which is how SetToggle forces a refresh.
        if(m_TogPages == null || null != go && go.transform.name == (m_curSelectTypeId - 1).ToString()) return;
        // Each toggle whose value is on sets the selection to its index + 1 and refreshes, so with
        // both on the last one wins.
        for (int i = 0; i < m_TogPages.Length; i++)
        {
            if (m_TogPages[i] != null && m_TogPages[i].value)
            {
                m_curSelectTypeId = i + 1;
                RefreshInfo(m_curSelectTypeId);
            }
        }
    }

    private void OnTogPageSound(GameObject go)
    {
        OnTogPage(go);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
    }

    private void CloseBtnOnClick()
	{
        UIManager.CloseUI(UIInfo.JuLingEnter, true);
    }

    /// <summary>
    /// Binds widgets by fixed positions in the attribute lists. Objects: 0 item template, 1-2
    /// toggles, 3 scroll view, 4 grid, 5 and 7 effect roots, 6 title, 8-9 backgrounds, 10-11
    /// jewels. Labels 0-3, sprite 0, and button 0 opens the ranking. Reordering those lists changes
    /// what each field points to.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
		
        List<GameObject> lstObj = attrList.m_lstGameObj;
        m_JuLingItem = lstObj[0];

        m_ScrollView = lstObj[3].GetComponent<UIScrollView>();
        m_Grid = lstObj[4].GetComponent<UIGrid>();
        m_EffectRootAtt = lstObj[5];
        m_EffectRootDef = lstObj[7];

        m_TogPages = new UIToggle[2];

        for (int i = 0; i < 2; i++)
        {
			m_TogPages[i] = lstObj[1 + i].GetComponent<UIToggle>();
			UIEventListener.Get(m_TogPages[i].gameObject).onClick = OnTogPageSound;
        }

        m_CommonTitle = this.CheckAndAddComp<UICommonTitle>(lstObj[6]);

        m_LabTitle = attrList.m_lstLabel[0];
        m_LabNumDes = attrList.m_lstLabel[1];
        m_LabAtt = attrList.m_lstLabel[2];
        m_LabDef = attrList.m_lstLabel[3];

        m_SprTitle = attrList.m_lstSprite[0];

        m_TexBgAtt = lstObj[8];
		m_TexBgDef = lstObj[9];

		m_attJewel = lstObj[10];
		m_defJewel = lstObj[11];

        //排行榜
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnRank));

        // The empty node is created only once and is passed to HideChildren and GetChild whenever
        // the floor row is rebuilt.
        if (itemRoot == null)
            itemRoot = UIManager.CreateEmptyNode(gameObject);

        m_CommonTitle.Init(
            367,
            true,
            false,
            MONEYTYPE.MT_Gold, MONEYTYPE.MT_GiftTiZi, MONEYTYPE.MT_TiZi);

        m_CommonTitle.closeCallBack = CloseBtnOnClick;
    }

    private void InitVar()
    {
        // -1 means no page is selected; SetToggle overwrites it on every enable.
        m_curSelectTypeId = -1;

        EFFECT_UP_WS = "EFFECT_UP_WS";
        AttBgEffect = "WS_UI_JuLingFuBen_01_fenwei_hong";
        DefBgEffect = "WS_UI_JuLingFuBen_01_fenwei_lan";
    }

    private void ResetInspector()
    {
        itemRoot = null;

        m_JuLingItem = null;
        m_ScrollView = null;
        m_Grid = null;
        m_EffectRootAtt = null;
        m_EffectRootDef = null;

        m_TogPages = null;
        m_CommonTitle = null;

        m_LabTitle = null;
        m_LabNumDes = null;
        m_LabAtt = null;
        m_LabDef = null;
        m_SprTitle = null;

        m_TexBgAtt = null;
        m_TexBgDef = null;
    }

    private void ResetVar()
    {

        // Effects are removed by their group name before that name is cleared, so these two steps
        // must keep this order.
        EffectManager.Instance.RemoveByGroupName(EFFECT_UP_WS);

        EFFECT_UP_WS = null;
        AttBgEffect = string.Empty;
        DefBgEffect = string.Empty;
    }

    /// <summary>
    /// 刷新显示内容
    /// </summary>
    /// <param name="tpId">页签Id</param>
    private void RefreshInfo(int tpId)
    {
        // Attack uses copy scene limit 1101 and defence uses 1131; any other id leaves the panel
        // unchanged.
        switch (tpId)
        {
            case (int)EJuLingCsType.Attack:
                RefreshJulingEnter(tpId, 1101);
                m_CommonTitle.SetTitle(StrDictionary.GetClientDictionaryString(185003));
                m_SprTitle.spriteName = "att_title";
				RefreshBGAndEffect(true);
				RefreshPageColor(true);

				m_attJewel.SetActive(true);
				m_defJewel.SetActive(false);
                break;
            case (int)EJuLingCsType.Def:
                RefreshJulingEnter(tpId, 1131);
                m_CommonTitle.SetTitle(StrDictionary.GetClientDictionaryString(185004));
                m_SprTitle.spriteName = "def_title";
				RefreshBGAndEffect(false);
				RefreshPageColor(false);

				m_attJewel.SetActive(false);
				m_defJewel.SetActive(true);
                break;
            default:
                break;
        }
    }

    private void RefreshBGAndEffect(bool isAtt)
    {
        // Shows only the background that matches the page, calling SetActive only when the state
        // would change.
        if (null != m_TexBgAtt && m_TexBgAtt.activeSelf != isAtt)
            m_TexBgAtt.SetActive(isAtt);
        if (null != m_TexBgDef && m_TexBgDef.activeSelf == isAtt)
            m_TexBgDef.SetActive(!isAtt);

        if (isAtt)
        {
            // An effect is created only when the root has no child with that name. It gets time -1
            // instead of the default 2000 and joins the EFFECT_UP_WS group that ResetVar removes.
            if (null != m_EffectRootAtt && m_EffectRootAtt.transform.Find(AttBgEffect) == null)
                DoUpEffect(m_EffectRootAtt, AttBgEffect, EFFECT_UP_WS, -1);
        }
        else
        {
            if (null != m_EffectRootDef && m_EffectRootDef.transform.Find(DefBgEffect) == null)
                DoUpEffect(m_EffectRootDef, DefBgEffect, EFFECT_UP_WS, -1);
        }
    }

	private void DoUpEffect(GameObject go, string name, string strGroupName, int time = 2000)
	{
		StringBuilder builder = new StringBuilder();
		builder.Remove(0, builder.Length);
		// The resource path is "WSUIeffect/" followed by the effect name.
		builder.Append("WSUIeffect/").Append(name);

        EffectManager.Instance.CreateEffect(builder.ToString(), go, gameplay_state.GS_RUNNING, strGroupName, time);
	}

	private void RefreshPageColor(bool isAtt)
	{
		// Both tab labels are recoloured each time, with one pair of hex colours per page.
		if (isAtt)
		{
			m_LabAtt.color = Utils.GetColorByString("FFEEE3", false);
			m_LabDef.color = Utils.GetColorByString("829bc4", false);
		}
		else
		{
			m_LabAtt.color = Utils.GetColorByString("AE8888", false);
			m_LabDef.color = Utils.GetColorByString("C0D6F4", false);
		}
	}

	/// <summary>
	/// 刷新巨灵秘境进出口
	/// </summary>
	/// <param name="tpId"></param>
	/// <param name="MDId"></param>
	private void RefreshJulingEnter(int tpId, int MDId)
    {
        RefreshLabNumDes(MDId);
        RefreshScrollViewAndTitle(tpId);
    }

    /// <summary>
    /// 进入次数
    /// </summary>
    /// <param name="MDId"></param>
    private void RefreshLabNumDes(int MDId)
    {
        // Mission data holds stamp * 100 + count, and the count only applies when the stamp is the
        // current daily one. Example: AttendTimes 3 and value 45602 with current stamp 456 give
        // pcount 2 and lcount 1; a stale stamp gives pcount 0 and lcount 3. lcount is clamped at 0
        // and selects one colour tag when none remain and another otherwise.
        Tab_CopySceneLimit csLimit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(MDId);
        if (csLimit == null) return;
        int lastAttendCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)csLimit.MDId);
        int refreshTime = TimeCheckHelp.CheckRefreshTime(lastAttendCount / 100, ERefreshType.ERT_Daily);
        int pcount = (lastAttendCount / 100 == refreshTime) ? (lastAttendCount % 100) : 0;
        int lcount = csLimit.AttendTimes - pcount;
        if(lcount < 0) lcount = 0;
        string colorStr = (lcount <= 0)? "[F93F4C]" : "[34BA45]";
        m_LabNumDes.text = StrDictionary.GetClientDictionaryString(185005, (colorStr + pcount), csLimit.AttendTimes);
    }

    /// <summary>
    /// 初始化类型的关卡进入列表
    /// </summary>
    /// <param name="tpId"></param>
    private void RefreshScrollViewAndTitle(int tpId)
    {
        // Hidden items go back under itemRoot before the row is refilled. If the next floor has no
        // table row, the grid stays empty and the title is not updated.
        NGUITools.HideChildren(m_Grid, itemRoot);

        int nextId = GetNextJuLingCSbaseId((EJuLingCsType)tpId);
        Tab_JuLingCSbase nextBase = DataInstance<Tab_JuLingCSbase>.Instance.GetDataById(nextId);
        if (nextBase == null) return;

        // The row covers floors 1 to 9 of the chapter holding the next floor. For example, next id
        // 101004 rounds down to 101000, and items 101001 to 101009 are built, each also given the
        // next floor's id.
        nextId = nextId - nextId % 1000;
        int csModuleId = -1;
        for (int i = 1; i <= 9; i++)
        {
            csModuleId = nextId + i;
            GameObject item = NGUITools.GetChild(m_Grid.gameObject, itemRoot, m_JuLingItem);
            JuLingCSitem itemLogic = this.CheckAndAddComp<JuLingCSitem>(item);
            itemLogic.InitItem(csModuleId, nextBase.ID);
        }
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();

        // Scrolls so the next floor has up to two items before it. Floor 4 gives offset 2, floors
        // 1 and 2 give 0, and offsets above 5.5 are capped, so floor 9 gives 5.5 instead of 7. The
        // view moves by -offset * cellWidth.
        int curTowerId = GetCurTowerId(nextBase.ID);
        float posOffset = 0;
        if (curTowerId != -1)
        {
            //将下一层放置在3个之后
            curTowerId = (curTowerId <= 1) ? 0 : (curTowerId - 2);

            posOffset = (curTowerId > 5.5f) ? 5.5f : curTowerId;

            UIManager.SetScrollViewOffset(m_ScrollView, 0, false, -posOffset * m_Grid.cellWidth);
        }
        m_LabTitle.text = nextBase.TowerName;
    }

    //刷新次数
    private void InitTowerInfo()
    {
        // Called on the buy-count update event; only the count label is refreshed, not the floor
        // row.
        switch (m_curSelectTypeId)
        {
            case (int)EJuLingCsType.Attack:
                RefreshLabNumDes(1101);
                break;
            case (int)EJuLingCsType.Def:
                RefreshLabNumDes(1131);
                break;
            default:
                break;
        }
    }

    private void SetToggle()
    {
        // A stored id of 1101 or 1131 selects the matching toggle, and OnTogPage then replaces it
        // with the page index + 1. Any other value leaves the toggles as they were.
        m_curSelectTypeId = CSJuLingEnterData.CurSelJuLingEnterId;

        if (m_curSelectTypeId == 1101)
        {
            m_TogPages[0].value = true;
            m_TogPages[1].value = false;
        }
        else if (m_curSelectTypeId == 1131)
        {
            m_TogPages[1].value = true;
            m_TogPages[0].value = false;
        }

        OnTogPage(null);
    }

    /// <summary>
    /// 当前层
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    private int GetCurTowerId(int id)
    {
        // Returns the floor within its chapter, for example 101004 gives 4; ids of 0 or below give
        // -1.
        if (id > 0)
        {
            int towerId = id % 1000;
            return towerId;
        }

        return -1;
    }

    /// <summary>
    /// 获取下一层Id
    /// </summary>
    /// <param name="vType"></param>
    /// <returns></returns>
    private int GetNextJuLingCSbaseId(EJuLingCsType vType)
    {
        // Attack and defence read different progress values and start floors; any other type gives
        // -1.
        int nextId = -1;
        if (vType == EJuLingCsType.Attack)
        {
            nextId = GetNextCSId(vType, EMissionDataId.EMID_JuLingAtkNCount, 101001);
        }
        else if (vType == EJuLingCsType.Def)
        {
            nextId = GetNextCSId(vType, EMissionDataId.EMID_JuLingDefNCount, 201001);
        }
        return nextId;
    }

    private int GetNextCSId(EJuLingCsType vType, EMissionDataId vId, int vMinFloor)
    {
        int nextId = -1;
        // The stored progress value plus one is the next id. A stored 0 gives 1, which is replaced
        // by the start floor.
        nextId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(vId) + 1;
        if (nextId == 1)
            nextId = vMinFloor;
        Tab_ClientConfig configBase = GetTab_ClientConfigByType((int)vType);
        if (configBase == null) return -1;
        // The id is first clamped to the configured Param as an upper bound. A floor index above 9
        // then rolls over to the first floor of the next chapter, so 101010 becomes 102001. A
        // missing config returns -1.
        if (nextId >= configBase.Param)
            nextId = configBase.Param;

        if ((nextId % 1000) > 9)
        {
            nextId = (nextId / 1000 + 1) * 1000 + 1;
        }
        return nextId;
    }

    /// <summary>
    /// 获取当前可挑战的关卡
    /// </summary>
    /// <param name="jType"></param>
    /// <returns></returns>
    private Tab_ClientConfig GetTab_ClientConfigByType(int jType)
    {
        // Attack reads client config 2400 and defence reads 2401; -1 or any other type gives null.
        if (jType == -1)
            return null;

        Tab_ClientConfig clientConfigBase = null;
        if (jType == (int)EJuLingCsType.Attack)
        {
            clientConfigBase = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2400);
        }
        else if (jType == (int)EJuLingCsType.Def)
        {
            clientConfigBase = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2401);
        }

        if (clientConfigBase != null)
        {
            return clientConfigBase;
        }
        return null;
    }

}
