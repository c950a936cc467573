/*
 * Drives a ranking panel built from the shared ZhongShenDianData pool. When the panel is enabled
 * it either sends a rank-data request or, if CanRequestData says no, builds straight from cached
 * data. The panel is rebuilt through InitPanel whenever Event_UpdateZhongShenDianPanel fires. The
 * left list has one reusable row per player; clicking a row stores that player in CurPlayerData,
 * then fills the centre (rendered model, title, VIP) and the right side (tier icon, season rank,
 * combat power, season history). The bottom strip shows the local player's own standing and the
 * month of the next refresh. InitAttr must run before anything else, because every other method
 * reads the fields it fills.
 */
using System;
using System.Collections.Generic;
using Games.FakeObject;
using UnityEngine;
using Shark;
using Games.GlobeDefine;

public class ZhongShenDianUILogic : ComponentBase
{


    #region 成员变量
    //-----------------------------左边-------------------------
	private GameObject UnitPrefab;					//中神殿的玩家单元
	private UIGrid ListRoot;						//挑战列表的父节点
	private UIScrollView ScrollView;
	private UICenterOnChild CenterOnChild;

	//-----------------------------中间-------------------------
	private GameObject CombatRoot;                  // 战斗力挂点
	private UILabel CurSeasonRank;					//赛季排名
	private GameObject HistoryRankUnit;				//历届段位单元格
	private UIGrid HistoryListRoot;					//列表父节点
	private UIScrollView HistoryScrollView;
	private UISprite ZhongShenDianIcon;				//中神殿图标
	private Transform VipRoot;						//VIP等级表
	private UILabel PlayerName;						//对手名子
	
	//-----------------------------右下---------------------------
	private UILabel MyRank;							//我的排名
	private UILabel MyPoint;						//我的积分
	private UILabel MyCount;						//进入次数
	private UILabel EnterTips;						//进入条件提醒
	private UILabel NextRefreshTime;				//下次刷新时间
    //
    private GameObject MainPanel;
	private UITexture m_TexFakeObj;


    private UISprite TitleSprite;					//称号图片
	private GameObject TitleEffectRoot;				//称号特效
	private Transform IconEffectRoot;				//段位特效
    private GameObject mCombatPowerPrefab;         // 战斗力预设

    private FakeObject FakeObj;					    //模型
    /// <summary>
    /// The selected player, or null before the first selection. ResetUnit compares each row's data
    /// with it by reference to decide which row is drawn as selected.
    /// </summary>
    private ZhongShenDianPlayerData CurPlayerData;	//当前被选择的玩家数据
	private string EFFECT_NAME_ZhanDouli;  //战斗力预设特效
    private List<UIAtlas> m_atlasArr = null;                // 称号图集
    private CombatShow m_CombatShow;                // 战斗力

    //新称号逻辑
    private UISpriteAnimation m_titleEffectAnimation;
    private UISprite m_titleEffectSprite;
    /// <summary>
    /// The last title-effect prefix applied. The atlas and animation prefix are set again only when
    /// the title effect changes; the empty start value makes the first non-empty effect name always
    /// trigger that setup.
    /// </summary>
    private string m_titleEffectName = "";

    /// <summary>
    /// Reads through the global pool on every access rather than caching, so each rebuild sees
    /// whatever data the pool holds at that moment.
    /// </summary>
    private ZhongShenDianData ZhongShenDianData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ZhongShenDianData;
        }
    }
    #endregion

    /// <summary>
    /// InitAttr comes first because AddChild needs CombatRoot and mCombatPowerPrefab, which only it
    /// assigns. OnEnable is then called directly so the request-or-build step runs once setup is
    /// complete.
    /// </summary>
    public override void Awake()
    {
        InitAttr();

        GameObject combatNode = NGUITools.AddChild(CombatRoot, mCombatPowerPrefab);
        m_CombatShow = CheckAndAddComp<CombatShow>(combatNode);


        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateZhongShenDianPanel, InitPanel);
        OnEnable();
    }
	
	/// <summary>
	/// 中神殿对象属性的初始化
	/// </summary>
	private void InitAttr()
	{
		// Every index below is a position in the component's attribute lists. Reordering those
		// lists assigns the wrong objects to these fields. Entry 22 supplies both the title sprite
		// and its animation, and the history scroll view is taken from the parent of entry 7.
		AttributeList attList = GetAttrList();
		//------------------------左边-----------------------
		UnitPrefab = attList.m_lstGameObj[0];
		ListRoot = attList.m_lstGameObj[1].GetComponent<UIGrid>();
		ScrollView = attList.m_lstGameObj[2].GetComponent<UIScrollView>();
		CenterOnChild = attList.m_lstGameObj[3].GetComponent<UICenterOnChild>();
		//------------------------中间-----------------------
		CombatRoot = attList.m_lstGameObj[4];
		CurSeasonRank = attList.m_lstGameObj[5].GetComponent<UILabel>();
		HistoryRankUnit = attList.m_lstGameObj[6];
		HistoryListRoot = attList.m_lstGameObj[7].GetComponent<UIGrid>();
		HistoryScrollView = HistoryListRoot.transform.parent.GetComponent<UIScrollView>();
		ZhongShenDianIcon = attList.m_lstGameObj[8].GetComponent<UISprite>();
		VipRoot = attList.m_lstGameObj[9].transform;
		PlayerName = attList.m_lstGameObj[10].GetComponent<UILabel>();
		//------------------------右下-----------------------
		MyRank = attList.m_lstGameObj[11].GetComponent<UILabel>();
		MyPoint = attList.m_lstGameObj[12].GetComponent<UILabel>();
		MyCount = attList.m_lstGameObj[13].GetComponent<UILabel>();
		EnterTips = attList.m_lstGameObj[14].GetComponent<UILabel>();
		NextRefreshTime = attList.m_lstGameObj[15].GetComponent<UILabel>();

		MainPanel = attList.m_lstGameObj[16];
		m_TexFakeObj = attList.m_lstGameObj[17].GetComponent<UITexture>();

        TitleSprite = attList.m_lstGameObj[18].GetComponent<UISprite>();
		TitleEffectRoot = attList.m_lstGameObj[19];
		IconEffectRoot = attList.m_lstGameObj[20].transform;
        mCombatPowerPrefab = attList.m_lstGameObj[21];

        m_titleEffectSprite = attList.m_lstGameObj[22].GetComponent<UISprite>();
        m_titleEffectAnimation = attList.m_lstGameObj[22].GetComponent<UISpriteAnimation>();


        EventDelegate.Add(attList.m_lstUIButton[0].onClick, OnLookOtherBtnClick);
        EventDelegate.Add(attList.m_lstUIButton[1].onClick, OnHelpBtnClick);
		//-------------------------Fake--------------------

		FakeObj = new FakeObject();

        // No player is selected yet, which lets the first InitPanel pick row 0.
        CurPlayerData = null;
		EFFECT_NAME_ZhanDouli = "BG_ui_zhandouli_01_pop";
	}
	
	public override void OnDestroy()
	{
		// Removes the same handler that Awake registered, so the event no longer reaches InitPanel
		// once this object is destroyed.
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateZhongShenDianPanel, InitPanel);
		OnDisable();
		UnitPrefab = null;
		ListRoot = null;
		ScrollView = null;
		CenterOnChild = null;
		CombatRoot = null;
		CurSeasonRank = null;
		HistoryRankUnit = null;
		HistoryListRoot = null;
		HistoryScrollView = null;
		ZhongShenDianIcon = null;
		VipRoot = null;
		PlayerName = null;
		MyRank = null;
		MyPoint = null;
		MyCount = null;
		EnterTips = null;
		NextRefreshTime = null;
		MainPanel = null;
		m_TexFakeObj = null;
		TitleSprite = null;
		TitleEffectRoot = null;
	}
	
	public override void OnEnable()
	{
		if( FakeObj != null )
		{
			FakeObj.ShowFakeObj();
		}

		// Hidden until data is shown; InitLeft makes it visible again only when the list is
		// non-empty.
		MainPanel.SetActive(false);


        // When a request is sent, the panel is built later by InitPanel through the registered
        // event rather than here.
        if (ZhongShenDianData.CanRequestData())  // 判断下是否还在刷新时间内
        {
            Shark.CG_GetZhongShenDianRankData_Ask request = new Shark.CG_GetZhongShenDianRankData_Ask();
            NetworkSystem.Instance.SendMessage(request);
        }
        else
            InitPanel();
    }
	
	/// <summary>
	/// 中神殿玩家信息单元格
	/// </summary>
	/// <param name="go"></param>
	public void OnZhongShenDianUnitBtnClick( GameObject go )
	{
		// InitLeft names each row after its list index, so parsing the name recovers the DataList
		// index. A row whose name is not a number is ignored.
		int nIndex = -1;
		if( !int.TryParse(go.name, out nIndex) )
			return;
		
		CurPlayerData = ZhongShenDianData.GetZhongShenDianDataByIndex(nIndex);
		if( CurPlayerData == null )
			return;
		
		// All rows are cleared before the clicked one is marked. InitRight and InitCenter both
		// read the CurPlayerData just assigned.
		ClearAllBtnSelect();
		SetButtonSelect(go.transform, true);
		InitRight();
		InitCenter();
		CenterOnChild.CenterOn(go.transform);
	}
	
	/// <summary>
	/// 查看TA按钮
	/// </summary>
	public void OnLookOtherBtnClick()
	{
		// With nothing selected, no request is sent. Otherwise the selected player's profile is
		// asked for, with season 0.
		if( CurPlayerData == null )
			return;
		
		CG_LadderData request = new CG_LadderData();
		request.LadderType = (int)LADDER_CLIENT2SERVER.CHECKENEMYOPPONENT;
		request.TargetGuid = CurPlayerData.CharGuid;
		request.SeasonId = 0;
		request.Type = (int)LadderCheckTarget.ProInfo;
		
		NetworkSystem.Instance.SendMessage(request);
	}
	
	/// <summary>
	/// 中神殿的帮助说明
	/// </summary>
	public void OnHelpBtnClick()
	{
		string strTitle = StrDictionary.GetClientDictionaryString(71209);
		string strContent = StrDictionary.GetClientDictionaryString(71208);
		HelpTipsUI.OpenWaitBox(strTitle, strContent, NGUIText.Alignment.Left, 0);
	}
	
	/// <summary>
	/// 初始化所有UI
	/// </summary>
	private void InitPanel()
	{
		// A player is picked automatically only when none is selected. If one already is, only the
		// left list and the bottom strip are rebuilt, and the centre and right keep their earlier
		// content.
		InitLeft();
		InitButtom();
		if( CurPlayerData == null && ListRoot.transform.childCount > 0 )
		{
			OnZhongShenDianUnitBtnClick(ListRoot.transform.GetChild(0).gameObject);
		}
	}
	
	/// <summary>
	/// 设置左侧单元格
	/// </summary>
	private void InitLeft()
	{
		// Existing children are reused by position, new ones are instantiated only when the list
		// outgrows them, and leftovers are hidden. For example, with 5 children and 3 entries,
		// children 0 to 2 are renamed "0" to "2" and refilled, and children 3 and 4 are hidden.
		List<ZhongShenDianPlayerData> ZSDList = ZhongShenDianData.DataList;
		MainPanel.SetActive( ZSDList.Count > 0 );
		for( int i = 0; i < ZSDList.Count; i++ )
		{
			GameObject unit = null;
			if( i < ListRoot.transform.childCount )
				unit = ListRoot.transform.GetChild(i).gameObject;
			
			if( unit == null )
				unit = GameObject.Instantiate(UnitPrefab, ListRoot.transform) as GameObject;
			
			unit.name = i.ToString();
			unit.SetActive(true);
			ResetUnit(unit.transform, ZSDList[i]);
		}
		
		for( int i = ZSDList.Count; i < ListRoot.transform.childCount; i++ )
		{
			Transform child = ListRoot.transform.GetChild(i);
			child.gameObject.SetActive(false);
		}
		// Reposition re-lays out the grid for the new active count, then ResetPosition resets the
		// scroll view's position.
		ListRoot.Reposition();
		ScrollView.ResetPosition();
		
	}

	/// <summary>
	/// 重置左边的玩家单元
	/// </summary>
	/// <param name="root"></param>
	/// <param name="data"></param>
	private void ResetUnit(Transform root, ZhongShenDianPlayerData data)
	{
        int nCategory = data.Rank;
		Tab_ZhongShenDian tab = GetZhongShenDianTab(nCategory);
		
		// Assigning rather than adding replaces any handler left from an earlier fill, so reused
		// rows never call the click handler twice.
		UIEventListener.Get(root.gameObject).onClick = OnZhongShenDianUnitBtnClick;
		SetButtonSelect(root, data == CurPlayerData);
		
		Transform trans = root.Find("Name");
		if( trans != null )
			UIManager.SetLabel(trans.GetComponent<UILabel>(),data.CharName);
		
		trans = root.Find("ServerName");
		if( trans != null )
			UIManager.SetLabel(trans.GetComponent<UILabel>(),data.ServerName);
		
		trans = root.Find("Point");
		if( trans != null )
			UIManager.SetLabel(trans.GetComponent<UILabel>(),data.ShenDianPoint.ToString() );
		
		trans = root.Find("Icon");
		if( trans != null && tab != null )
			UIManager.SetSprite(trans.GetComponent<UISprite>(),tab.Icon);
		
		
		trans = root.Find("Rank");
		if( trans != null )
			UIManager.SetLabel(trans.GetComponent<UILabel>(),data.Rank.ToString() );
		
		trans = root.Find("vip");
		if( trans != null )
			InitVip(trans, data.VipLevel);
	}
	
	/// <summary>
	/// 获取中神殿等级表
	/// </summary>
	/// <param name="nRank"></param>
	/// <returns></returns>
	private Tab_ZhongShenDian GetZhongShenDianTab(int nRank)
	{
		// Returns the last entry in table order whose ID is not above nRank; if none qualifies, it
		// returns the table's last entry, and null only when the table is empty. Example with IDs
		// 1, 10, 50: rank 12 returns 10, and rank 0 matches nothing so it returns 50.
		Tab_ZhongShenDian tab = null;
		Tab_ZhongShenDian lastOne = null;
        List<Tab_ZhongShenDian> tabList = DataInstance<Tab_ZhongShenDian>.Instance.ListData;
		for( int i = 0; i < tabList.Count; i++ )
		{
			lastOne = tabList[i];
			if( tabList[i].ID <= nRank  )
				tab = tabList[i];
		}
		
		if( tab == null )
			tab = lastOne;
		return tab;
	}
	
	/// <summary>
	/// 设置右边信息
	/// </summary>
	private void InitRight()
	{
		if( CurPlayerData == null  )
			return;
		
		Tab_ZhongShenDian tab = GetZhongShenDianTab(CurPlayerData.Rank);
		if( ZhongShenDianData == null )
			return;
		
		// The tier icon and its matching effect both come from the same table row.
		UIManager.SetSprite(ZhongShenDianIcon, tab.Icon);


        ShowIconEffect(tab.EffectName);

		UIManager.SetLabel(CurSeasonRank ,GetLadderRank(CurPlayerData.LadderScore, CurPlayerData.LadderRank));

        m_CombatShow.SetCombat(CurPlayerData.CombatValue);


        // History rows are filled from the end of RankData, so the last entry lands in the top
        // row. With 3 entries, RankData[2] goes to child 0 and RankData[0] to child 2. Each row is
        // named after its season id.
        for ( int i = CurPlayerData.RankData.Count - 1, j = 0; i >= 0; i--,j++)
		{
			SMDShenDianRankData data = CurPlayerData.RankData[i];
			GameObject unit = null;
			if( j < HistoryListRoot.transform.childCount )
				unit = HistoryListRoot.transform.GetChild(j).gameObject;
			
			if( unit == null )
				unit = GameObject.Instantiate(HistoryRankUnit, HistoryListRoot.transform) as GameObject;
			
			unit.name = data.SeasonId.ToString();
			unit.SetActive(true);
			Transform trans = unit.transform.Find("Season");
			if( trans != null )
			{
				string strText = "S" + data.SeasonId + StrDictionary.GetClientDictionaryString(1662290);
				UIManager.SetLabel(trans.GetComponent<UILabel>(), strText);
			}

			trans = unit.transform.Find("Rank");
			if( trans != null )
			{
				UIManager.SetLabel(trans.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(1663046,data.Rank));
			}
		}
		// Rows beyond the current player's history count stay from an earlier fill, so they are
		// hidden here.
		for( int i = CurPlayerData.RankData.Count; i < HistoryListRoot.transform.childCount; i++ )
		{
			Transform child = HistoryListRoot.transform.GetChild(i);
			child.gameObject.SetActive(false);
		}
		HistoryListRoot.Reposition();
		HistoryScrollView.ResetPosition();
	}

	private void ShowIconEffect(string strName)
	{
		// Only the child named exactly strName stays active. If no child has that name, every icon
		// effect is hidden.
		for( int i = 0; i < IconEffectRoot.childCount; i++ )
		{
			Transform trans = IconEffectRoot.GetChild(i);
			trans.gameObject.SetActive(trans.name == strName);
		}
	}
	
	/// <summary>
	/// 设置中间人物模型和称号背景图
	/// </summary>
	private void InitCenter()
	{
		if( CurPlayerData == null )
			return;
		
		Tab_ZhongShenDian tab = GetZhongShenDianTab(CurPlayerData.Rank);
		
		if( tab == null )
			return;
		
		// 设置称号
		if( CurPlayerData.TitleId == 0 ) 
		{
			TitleSprite.enabled = false;
			TitleEffectRoot.SetActive(false);
		} 
		else
		{
			  
			Tab_TitleBase tabTitle = DataInstance<Tab_TitleBase>.Instance.GetDataById (CurPlayerData.TitleId);
			if( tabTitle != null ) {
				if (!string.IsNullOrEmpty (tabTitle.EffectName)) {
					TitleEffectRoot.SetActive (true);
					TitleSprite.enabled = false;
					if (m_titleEffectName != tabTitle.EffectName) 
                    {
                        UIManager.SetTitleAtlas(m_titleEffectSprite, tabTitle.AtlasId);
						m_titleEffectAnimation.namePrefix = tabTitle.EffectName;
						m_titleEffectName = tabTitle.EffectName;
					}
				} else {
					TitleEffectRoot.SetActive (false);
					TitleSprite.enabled = true;
					UIManager.SetSprite(TitleSprite, tabTitle.Icon);
				}
			}
		}





		// Integer division rounds the MenPai value down to a multiple of ten; for example, 23
		// becomes 20.
		int nMenpai = CurPlayerData.MenPai / 10 * 10;
		
		// Outfit, weapon and colours are written into the shared OtherPlayerData before
		// initFakeObject is called. A skin id missing from the table leaves the previous model id
		// in place.
		OtherPlayerData playerData = GameManager.gameManager.OtherPlayerData;
		
		//  设置武器和服饰
		Tab_PlayerSkinBase tabSkin = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(CurPlayerData.AvatarCloth);
		if( tabSkin != null )
			playerData.ClothModelId = tabSkin.ModelID;
		tabSkin = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(CurPlayerData.AvatarWeapon);
		if( tabSkin != null )
			playerData.WeaponModelId = tabSkin.ModelID;
		
		// 染色
		playerData.AvatarColorInfos.Clear();
		playerData.AvatarColorInfos.AddRange(CurPlayerData.AvatarColors);
		
		// This works out to nMenpai * 100 + Sex. For example, with nMenpai 20 the key is 2001 for
		// Sex 1 and 2002 for Sex 2.
		int nFakeKey = nMenpai * 100 + 1 + ( CurPlayerData.Sex - 1 );
		FakeObj.initFakeObject(nFakeKey, GameManager.gameManager.ActiveScene.FakeObjTrans,
		                       GameDefine_Globe.EFakeObjType.OtherPlayer, -1, CurPlayerData.WingId, 
		                       nMenpai,CurPlayerData.StarCount, 0, -1, -1,
		                       EFakeObjActivityAvatarType.Type_UIShow, 
                               null, null,
                               -1,-1,
		                      MODEL_BG_TYPE.NONE,RENDER_MODE.RDTEX,ROTATE_TYPE.NONE
		                      );
		
		// The UITexture displays the fake-object camera's render target, which is how the model
		// appears inside the UI.
		m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
		
		InitVip(VipRoot, CurPlayerData.VipLevel);
		
		UIManager.SetLabel(PlayerName, CurPlayerData.CharName);
	}
	
	/// <summary>
	/// 设置下面的内容
	/// </summary>
	private void InitButtom()
	{
		ZhongShenDianPlayerData myData = ZhongShenDianData.MyData;
		
		// When the local player is not in the data, a fixed placeholder string replaces the rank,
		// and points and entry count show "0". The entry count is shown only when the local
		// player's data exists.
		string strRankTitle = myData != null ? StrDictionary.GetClientDictionaryString(1663046, myData.Rank.ToString()) : StrDictionary.GetClientDictionaryString(1669185);
		UIManager.SetLabel(MyRank, strRankTitle);

		UIManager.SetLabel(MyPoint, myData != null ? myData.ShenDianPoint.ToString() : "0");						//玩家积分
		UIManager.SetLabel(MyCount, myData != null ? ZhongShenDianData.EnterCount.ToString() : "0");				//玩家进入次数
		UIManager.SetLabel(EnterTips, ChatTool.SetTextColor(ColorManager.UITextColor[0], StrDictionary.GetClientDictionaryString(71206)));							//进入提示
		UIManager.SetLabel(NextRefreshTime, GetNextRefreshString());				//下次刷新时间
	}
	
	/// <summary>
	/// 获取下次刷新时间的提示
	/// </summary>
	/// <returns></returns>
	private string GetNextRefreshString()
	{
		int nMonth = 0;
		DateTime date = ServerTimeHelper.GetCurDateTime();
		// Before 05:00 on the 1st, the current month is reported; at any other time it is the next
		// month, wrapping 13 to 1. Example: 15 December gives 1, and 1 March at 03:00 gives 3.
		if( date.Day == 1 && date.Hour < 5 )
		{
			nMonth = date.Month;
		}else{
			nMonth = date.Month + 1;
			if( nMonth > 12 )
				nMonth -= 12;
		}
		string strMonth = nMonth.ToString();
		return StrDictionary.GetClientDictionaryString(71207,strMonth);
	}


	private void SetButtonSelect(Transform trans, bool bSelect)
	{
		// The selected row's button is disabled so it cannot be clicked again. The Select,
		// UnSelect and ButtonSelect children are toggled to match, and any that are missing are
		// skipped.
		UIButton btn = trans.GetComponent<UIButton>();
		if( btn != null )
			btn.isEnabled = !bSelect;
		
		Transform btnTrans = trans.Find("Button");
		if( btnTrans != null )
		{
			Transform child = btnTrans.Find("UnSelect");
			if( child != null )
				child.gameObject.SetActive(!bSelect);
			
			child = btnTrans.Find("Select");
			if( child != null )
				child.gameObject.SetActive(bSelect);
		}
		
		btnTrans = trans.Find("ButtonSelect");
		if( btnTrans != null )
			btnTrans.gameObject.SetActive(bSelect);
	}
	
	/// <summary>
	/// 取消所有按钮的选择
	/// </summary>
	private void ClearAllBtnSelect()
	{
		for( int i = 0; i < ListRoot.transform.childCount; i++ )
		{
			SetButtonSelect(ListRoot.transform.GetChild(i), false);
		}
	}
	
	/// <summary>
	/// 初始化VIP
	/// </summary>
	/// <param name="trans"></param>
	/// <param name="nVipLvl"></param>
	private void InitVip(Transform trans, int nVipLvl)
	{
		// Child "2" shows the ones digit and child "1" the tens digit, with "1" active only for
		// levels of 10 or more. The "v" sprite moves further left to make room for the second
		// digit. Example: 12 gives vip_2 and vip_1 with v at -24, while 7 gives vip_7 with the
		// tens digit hidden and v at -12.
		Transform child = trans.Find("2");
		if( child != null )
			UIManager.SetSprite(child.GetComponent<UISprite>(), string.Format("vip_{0}", nVipLvl % 10));
		child = trans.Find("1");
		if( child != null )
		{
			child.gameObject.SetActive( nVipLvl > 9 );
			if( nVipLvl > 9 )
				UIManager.SetSprite(child.GetComponent<UISprite>(), string.Format("vip_{0}", nVipLvl / 10));
		}
		child = trans.Find("v");
		if( child != null )
		{
			child.localPosition = new Vector3( nVipLvl > 9 ? -24 : -12, 0, 0);
		}
		
	}

	/// <summary>
	/// 获取段位文本
	/// </summary>
	/// <param name="nScore"></param>
	/// <param name="nRank"></param>
	/// <returns></returns>
	private string GetLadderRank(int nScore, int nRank)
	{
		string strRank = null;
		// A positive ladder rank is shown as a numeric rank. Otherwise the tier name is taken from
		// the score lookup, and the result is null when the ladder table is empty.
		if( nRank > 0  )
		{
			strRank = StrDictionary.GetClientDictionaryString(1663046,nRank.ToString());
		}
		else
		{
			Tab_Ladder tab = GetLadderTab(nScore, nRank);
			if( tab != null )
				strRank = tab.Name;
		}
		return strRank;
	}

	/// <summary>
	/// 获取段位表
	/// </summary>
	/// <param name="nScore"></param>
	/// <param name="nRank"></param>
	/// <returns></returns>
	private Tab_Ladder GetLadderTab(int nScore, long nRank)
	{
		Tab_Ladder laddertab = null;
        List<Tab_Ladder> tabList = DataInstance<Tab_Ladder>.Instance.ListData;
		// Walks the table in order and keeps the last entry whose JiFen does not exceed the score.
		// It stops at the first entry above the score, or at the first entry whose ID reaches
		// SysLevel_Max; that entry is never taken unless it is the first. The first entry is the
		// fallback even if its JiFen is above the score. Example with JiFen 0, 100 and 300: a
		// score of 150 returns the 100 entry.
		for( int i = 0; i < tabList.Count; i++ )
		{
			if( laddertab == null )
				laddertab = tabList[i];

			if( tabList[i].JiFen > nScore )
				break;
			if( tabList[i].ID >= (int)SysLevel.SysLevel_Max )
				break;
			laddertab = tabList[i];
		}
		return laddertab;
	}

}
