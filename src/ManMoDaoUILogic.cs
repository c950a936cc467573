/*
 * Runs a world-boss selection window. Awake finds its widgets and builds a left-hand list of boss
 * units from the Tab_WorldBoss rows whose class group matches CurClassId and whose level limit the
 * player meets. Each unit object is named with its boss id as a string, and the click handler,
 * event handlers, sort comparer and ClearAllButton all read the id back from that name. Selecting
 * a unit sets CurSelectId and rebuilds the right side: the model, either the monster panel or the
 * boss panel with its drops, and the challenge count. m_DicCountDown maps boss ids to countdown
 * labels that Update refreshes every frame, and OnEnable/OnDisable register and remove the boss
 * state and follow event handlers as a pair.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.Animation_Modle;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Shark;
using UnityEngine;

public class ManMoDaoUILogic : ComponentBase
{
	public override void Awake()
	{

        // Five string ids that InitBossInfoPanel pairs by position with the five values it puts in
        // m_AttrNum, so both lists must stay in the same order and length.
        m_StrId.Add(0);
        m_StrId.Add(30);
        m_StrId.Add(31);
        m_StrId.Add(5);
        m_StrId.Add(6);
        UnitPrefab = transform.Find("LeftRoot/LeftList/ScrollView/List/UnitPrefab").gameObject;
		MonsterPanel = transform.Find("MonsterPanel").gameObject;
		BossPanel = transform.Find("LeftRoot/BossPanel").gameObject;
		DropPanel = transform.Find("RightBottomRoot/DropPanel").gameObject;
		AttentionSprite = transform.Find("RightBottomRoot/DropPanel/Attention/AttentionSprite").gameObject;
        KillInfoPanel = transform.Find("KillInfoPanel").gameObject;
        // The widgets are read by fixed index from the attribute list, so moving an entry in that
        // list rewires the wrong object; indices 11 to 15 are not read here.
        AttributeList a = GetAttrList();
		UnitList = a.m_lstGameObj[0].GetComponent<UIGrid>();
		ScrollView = a.m_lstGameObj[1].GetComponent<UIScrollView>();
		CenterOnChild = a.m_lstGameObj[2].GetComponent<UICenterOnChild>();
        CountDesc = a.m_lstGameObj[3].GetComponent<UILabel>();
        CountLabel = a.m_lstGameObj[4].GetComponent<UILabel>();
        Notice = a.m_lstGameObj[5].GetComponent<UILabel>();
        MonsterName = a.m_lstGameObj[6].GetComponent<UILabel>();
		MonsterDesc = a.m_lstGameObj[7].GetComponent<UILabel>();
		MonsterCount = a.m_lstGameObj[8].GetComponent<UILabel>();
		ItemList = a.m_lstGameObj[9].transform;
		FakeObjTexture = a.m_lstGameObj[10].GetComponent<UITexture>();
		// The kill panel has five slots, so InitKillInfoPanel shows at most the five newest kills.
		KillList = new UILabel[5];



		KillList[0] = a.m_lstGameObj[16].GetComponent<UILabel>();
		KillList[1] = a.m_lstGameObj[17].GetComponent<UILabel>();
		KillList[2] = a.m_lstGameObj[18].GetComponent<UILabel>();
		KillList[3] = a.m_lstGameObj[19].GetComponent<UILabel>();
		KillList[4] = a.m_lstGameObj[20].GetComponent<UILabel>();

		FakeObj = new Games.FakeObject.FakeObject();
		// The model is rendered by the fake-object camera into its target texture, and that
		// texture is shown through this UITexture.
		FakeObjTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

		// Only rows with Class / 100 equal to this value are listed; for example, Class 850 gives
		// 850 / 100 = 8 by integer division and is kept.
		CurClassId = 8;
		CurSelectId = 1;

		// The custom sort is set before InitUnitList so that the grid's Reposition call there
		// already orders units with OnCustomCompare.
		UnitList.sorting = UIGrid.Sorting.Custom;
		UnitList.onCustomSort = OnCustomCompare;

		InitUnitList();

		CenterOnChild.Recenter();

		a.m_lstGameObj[21].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnGotoBtnClick));
		a.m_lstGameObj[22].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnKillInfoPanelBtnClick));
		a.m_lstGameObj[23].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnBossInfoBtnClick));
        a.m_lstGameObj[24].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnCloseKillInfoBtnClick));
        m_shenShouItemPrab = a.m_lstGameObj[25];
        m_uiItemPrab = a.m_lstGameObj[26];


        // OnEnable and Start are called here directly, after the unit list exists, because Start's
        // default selection looks up the built unit objects.
        OnEnable();
		Start();
		CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

	private void Start()
	{
		SelectMonster();
	}

	public override void OnEnable()
	{
		// The null check covers calls made while FakeObj is unset, for example after OnDestroy has
		// cleared it.
		if(FakeObj != null)
			FakeObj.ShowFakeObj();

		InitRightPanel();

		// Each registration here has a matching UnRegisterEvent in OnDisable, which OnDestroy also
		// calls, so the handlers are not left pointing at a destroyed window.
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
		CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
	}

	public override void OnDisable()
	{
		if(FakeObj != null)
			FakeObj.HideFakeObj(false);

		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateBossState, UpdateWorldBossState);
		CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateBossAttention, UpdateWorldBossAttention);
	}

	public override void OnDestroy()
	{
		OnDisable();
		UnitPrefab = null;
		UnitList = null;
		ScrollView = null;
		CenterOnChild = null;
        CountDesc = null;
        CountLabel = null;
        Notice = null;
		MonsterPanel = null;
		MonsterName = null;
		MonsterDesc = null;
		MonsterCount = null;
		BossPanel = null;
		DropPanel = null;
		ItemList = null;
		AttentionSprite = null;
		FakeObjTexture = null;
		KillInfoPanel = null;
		KillList = null;

		FakeObj = null;
		AnimaLogic = null;
		// Clearing the map stops UpdateCountDownTime from touching labels that belonged to this
		// window.
		m_DicCountDown.Clear();
	}

	public override void Update()
	{
		UpdateCountDownTime();
		UpdateAnima();
	}

	/// <summary>
	/// go.name holds the boss id written by InitUnitList; hidden spare units are named "-1" and are
	/// rejected by the nId &lt; 0 check.
	/// </summary>
	public void OnBossUnitBtnClick(GameObject go)
	{
		int nId = -1;
		if(!int.TryParse(go.name, out nId))
			return;

		if(nId < 0)
			return;

		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nId);
		if(vData == null)
			return;

        // IsFirst starts true, so the default selection made from Start plays no click sound;
        // every later click does.
        if (!IsFirst)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        }
        IsFirst = false;
        // Every unit is reset to unselected first, and only then is the clicked one marked, so
        // just one unit shows as selected.
        ClearAllButton();
		SetButtonSelect(go.transform, true, BossData.IsBossDie(nId));

		CurSelectId = nId;
		InitRightPanel();
		CenterOnChild.CenterOn(go.transform);

		// The boss's show animation is held off for 2 seconds after a selection; UpdateAnima plays
		// it once this time passes.
		AnimaTime = Time.time + 2.0f;
	}

	public void OnBossInfoBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
		InitBossInfoPanel();
	}

	public void OnKillInfoPanelBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
		InitKillInfoPanel();
	}

    public void OnCloseKillInfoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        UIAnimationUtil.CommonCloseUI(KillInfoPanel, CloseKillInfoPanel);
        KillInfoPanel.SetActive(false);
    }

    private void CloseKillInfoPanel()
    {
        KillInfoPanel.SetActive(false);
    }

	/// <summary>
	/// Fires the finish-progress-bar event before any check; players under level 351 only get tip
	/// 11427, and everyone else sends the travel request for CurSelectId and closes the window.
	/// </summary>
	public void OnGotoBtnClick ()
	{ 
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        CEventManager.Instance.FireEvent(EEventType.Event_FinishProgressBar);
		if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 351)
        {
            MessageTipManager.ShowTips(11427);
        }
        else
        {
            BossData.RequestGotoWorldBoss(CurSelectId);
            UIManager.CloseUI(EUIID.UI_ManMoDao);
        }
	}

	/// <summary>
	/// Asks to quit the main player's team, then sends the same travel request as OnGotoBtnClick,
	/// but without the level check.
	/// </summary>
	public void LeaveTeamAndGoCopyScene()
	{
		GameManager.gameManager.TeamManager.RequestQuitTeam(Singleton<ObjManager>.Instance.MainPlayer.GUID);
		BossData.RequestGotoWorldBoss(CurSelectId);
		UIManager.CloseUI(EUIID.UI_ManMoDao);
	}

	public void OnAttentionBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
		// Flips the current follow state: Add is true when the boss is not yet followed. This
		// handler changes no UI; the unit is redrawn when Event_UpdateBossAttention reaches
		// UpdateWorldBossAttention.
		bool bAdd = !BossData.IsAttentioned(CurSelectId);
		CG_AttentionWorldBoss_Ask vData = new CG_AttentionWorldBoss_Ask();
		vData.BossId = CurSelectId;
		vData.Add = bAdd;
		NetworkSystem.Instance.SendMessage(vData);
	}

	public void OnHelpBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
		string title = StrDictionary.GetClientDictionaryString(99102);
		string content = StrDictionary.GetClientDictionaryString(99101);
		HelpTipsUI.OpenWaitBox(title, content);
	}

	/// <summary>
	/// Reuses existing grid children by position and creates new ones only when it runs out. The
	/// countdown map is cleared first because ResetUnit adds the labels again for the units it
	/// draws.
	/// </summary>
	private void InitUnitList()
	{
		m_DicCountDown.Clear();
		int nLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
		int i = 0;
		List<Tab_WorldBoss> vList = DataInstance<Tab_WorldBoss>.Instance.ListData;
		for(int j = 0; j < vList.Count; ++j)
		{
			// 都是同一个 1、2、4、8  200、300、400
			if((vList[j].Class / 100) != CurClassId)
				continue;

			// 等级不足
			if(nLevel < vList[j].LevelLimit)
				continue;

			// 取可用unit
			GameObject goUnit = null;
			if (i < UnitList.transform.childCount)
			{
				goUnit = UnitList.transform.GetChild(i).gameObject;
				goUnit.SetActive(true);
			}
			// 没有则创建
			if (goUnit == null)
			{
				goUnit = GameObject.Instantiate(UnitPrefab) as GameObject;
				// The unit is parented under the grid and its local transform reset, so the copy
				// sits at the grid origin with unit scale before Reposition lays it out.
				goUnit.transform.parent = UnitList.transform;
				goUnit.transform.localPosition = Vector3.zero;
				goUnit.transform.localRotation = Quaternion.identity;
				goUnit.transform.localScale = Vector3.one;
			}

			// onClick is assigned rather than added, so a reused unit never collects more than one
			// handler.
			UIEventListener.Get(goUnit).onClick = OnBossUnitBtnClick;
			goUnit.name = vList[j].Id.ToString();
			ResetUnit(goUnit.transform, vList[j]);
			++i;
		}

		// Children beyond the ones used here are hidden and renamed "-1", so id lookups by name
		// and OnBossUnitBtnClick skip them.
		for (int j = i; j < UnitList.transform.childCount; ++j)
        {
			Transform trans = UnitList.transform.GetChild(j);
			trans.gameObject.SetActive(false);
			trans.name = "-1";
        }
		UnitList.Reposition();
	}

	/// <summary>
	/// Draws one unit in one of two layouts: "Special" for RefreshAlways bosses, which reads Param
	/// as a Tab_GroupPoint id, and "Normal" for the rest, which reads Param as a Tab_RoleBaseAttr
	/// id.
	/// </summary>
	private void ResetUnit(Transform trans, Tab_WorldBoss vData)
	{
		if(vData == null)
			return;

		// 常用变量
		UILabel label = null;
		// 获取下一次刷新时间
		long next = BossData.GetBossRespawnTime(vData.Id);
		// A boss counts as alive once its respawn time has passed; for example, next 1000 with
		// server time 1200 means alive. Only non-RefreshAlways bosses that are not alive get the
		// dead button look.
		bool bAlive = next < ServerTimeHelper.CurServerTime;
		bool bRefreshInTime = vData.Type == (int)Tab_WorldBoss.EBossType.RefreshAlways;
		SetButtonSelect(trans, CurSelectId == vData.Id, !bRefreshInTime && !bAlive);

		// 特殊刷新
		Transform subTrans = trans.Find("Special");
		if(subTrans != null)
		{
			subTrans.gameObject.SetActive(bRefreshInTime);
			if(bRefreshInTime)
			{
				// 设置刷新点名称
				Transform nameTrans = subTrans.Find("Name");
				if(nameTrans != null)
				{
					Tab_GroupPoint vSimpleData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vData.Param);
					if(vSimpleData != null)
						UIManager.SetLabel(nameTrans.GetComponent<UILabel>(), vSimpleData.Name);
				}

				// 倒计时
				nameTrans = subTrans.Find("CountDown");
				if(nameTrans != null)
				{
					label = nameTrans.GetComponent<UILabel>();
					if(label != null)
					{
						UIManager.SetLabel(label, UITool.GetLeftTimeString(next));
						// ResetUnit runs again for the same boss, so only the first label
						// registered for an id is kept.
						if(!m_DicCountDown.ContainsKey(vData.Id))
						{
							m_DicCountDown.Add(vData.Id, label);
						}
					}
				}
			}
		}

		// 即时刷新
		subTrans = trans.Find("Normal");
		if(subTrans != null)
		{
			subTrans.gameObject.SetActive(!bRefreshInTime);
			if(!bRefreshInTime)
			{
				Tab_RoleBaseAttr roleAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
				// Returning here also skips the icon and the award-type markers further down.
				if(roleAttr == null)
					return;

				// Boss存活时
				Transform nameTrans = subTrans.Find("Alive");
				if(nameTrans != null)
				{
					nameTrans.gameObject.SetActive(bAlive);
					if(bAlive)
					{
						Transform childTrans = nameTrans.Find("Name");
						if(childTrans != null)
						{
							label = childTrans.GetComponent<UILabel>();
							// The name is the role name followed by "Lv." and the level; for
							// example, level 60 ends in "Lv.60".
							StringBuilder sb = MyStrBuilder.Get();
							sb.Append(roleAttr.Name);
							sb.Append("Lv.");
							sb.Append(roleAttr.Level);
							string strName = sb.ToString();
							MyStrBuilder.Recycle(sb);
							UIManager.SetLabel(label, strName);
						}
					}
				}

				// Boss死亡时
				nameTrans = subTrans.Find("Die");
				if(nameTrans != null)
				{
					nameTrans.gameObject.SetActive(!bAlive);
					if(!bAlive)
					{
						Transform childTrans = nameTrans.Find("Name");
						if(childTrans != null)
						{
							label = childTrans.GetComponent<UILabel>();
							StringBuilder sb = MyStrBuilder.Get();
							sb.Append(roleAttr.Name);
							sb.Append("Lv.");
							sb.Append(roleAttr.Level);
							string strName = sb.ToString();
							MyStrBuilder.Recycle(sb);
							UIManager.SetLabel(label, strName);
						}
					}
				}

				// 是否已收藏Boss
				nameTrans = subTrans.Find("Attention");
				if(nameTrans != null)
				{
					nameTrans.gameObject.SetActive(BossData.IsAttentioned(vData.Id));
				}

				// 倒计时(和存活搭配）
				nameTrans = subTrans.Find("CountDown");
				if(nameTrans != null)
				{
					// The countdown appears only while the boss is dead; UpdateCountDownTime
					// redraws the unit when the time runs out.
					nameTrans.gameObject.SetActive(!bAlive);
					if(!bAlive)
					{
						label = nameTrans.GetComponent<UILabel>();
						if(label != null)
						{
							UIManager.SetLabel(label, UITool.GetLeftTimeString(next));
							if(!m_DicCountDown.ContainsKey(vData.Id))
							{
								m_DicCountDown.Add(vData.Id, label);
							}
						}
					}
				}
			}
		}

		// 设置Boss Icon
		subTrans = trans.Find("Icon");
		if(subTrans != null)
		{
			GrayUISprite uiImage = subTrans.GetComponent<GrayUISprite>();
			UIManager.SetSprite(uiImage, vData.Icon);
			// The icon is grayed only for a dead boss that is not RefreshAlways.
			if(bRefreshInTime || bAlive)
			{
				uiImage.ClearGray();
			}
			else
			{
				uiImage.SetGray();
			}
		}

		// Type and Type2 mark the Tick and Directly award types; any other award type shows
		// neither.
		subTrans = trans.Find("Type");
		if(subTrans != null)
			subTrans.gameObject.SetActive(vData.AwardType == (int)Tab_WorldBoss.EAwardGenerateType.Tick);

		subTrans = trans.Find("Type2");
		if(subTrans != null)
			subTrans.gameObject.SetActive(vData.AwardType == (int)Tab_WorldBoss.EAwardGenerateType.Directly);
	}

	// trans 为 button 所在对应的 transform
	private void SetButtonSelect(Transform trans, bool bSelect, bool bDie)
	{
		UIButton buttonCtrl = trans.GetComponent<UIButton>();
		if(buttonCtrl != null)
			buttonCtrl.isEnabled = !bSelect;

		// 设置按钮底纹 选中状态不能按按钮；未选中有可选；选中和未选中时有不能选；按钮存在状态：选中，未选择，死亡（选择或未选中），  ButtonSelect是遮蔽外面的
		Transform subTrans = trans.Find("Button"); 
        if(subTrans != null)
		{
			Transform buttonSelectTrans = subTrans.Find("Select");
			if(buttonSelectTrans != null)
				buttonSelectTrans.gameObject.SetActive(bSelect);
			
			buttonSelectTrans = subTrans.Find("UnSelect");
			if(buttonSelectTrans != null)
				buttonSelectTrans.gameObject.SetActive(!bSelect && !bDie);
			
			buttonSelectTrans = subTrans.Find("DieButton");
			if(buttonSelectTrans != null)
				buttonSelectTrans.gameObject.SetActive(!bSelect && bDie);
		}

		// 选中状态
		subTrans = trans.Find("ButtonSelect");
		if(subTrans != null)
			subTrans.gameObject.SetActive(bSelect);

		// 头像透明度， 1不透明，0.7半透
		subTrans = trans.Find("Icon");
		if(subTrans != null)
		{
			UISprite uiImage = subTrans.GetComponent<UISprite>();
			if(uiImage != null)
			{
				Color clrColor = uiImage.color;
				// Selected icons are fully opaque and all others are 0.7 alpha.
				clrColor.a = bSelect ? 1.0f : 0.7f;
				uiImage.color = clrColor;
			}
		}
	}

	/// <summary>
	/// Redraws only the unit whose name matches the boss id, and rebuilds the kill list if that
	/// panel is open.
	/// </summary>
	private void UpdateWorldBossState(int nBossId)
	{
		for (int j = 0; j < UnitList.transform.childCount; ++j)
		{
			Transform trans = UnitList.transform.GetChild(j);
			int nIndex = -1;
			if(!int.TryParse(trans.name, out nIndex))
				continue;

			if(nIndex != nBossId)
				continue;

			Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nIndex);
			if(vData == null)
				continue;
			ResetUnit(trans, vData);
		}

		if(KillInfoPanel.activeSelf)
			InitKillInfoPanel();
    }

	private void UpdateWorldBossAttention(int nBossId, bool bAdd)
	{
		for(int j = 0; j < UnitList.transform.childCount; ++j)
		{
			Transform trans = UnitList.transform.GetChild(j);
			int nIndex = -1;
			if(!int.TryParse(trans.name, out nIndex))
				continue;

			if(nIndex != nBossId)
				continue;

			Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nIndex);
			if(vData == null)
				continue;
			ResetUnit(trans, vData);
		}
		// The right panel is rebuilt only when the changed boss is the one being viewed. A follow
		// opens an OK box, and an unfollow shows a short tip.
		if(nBossId == CurSelectId)
			InitRightPanel();

		if(bAdd)
		{
			string strTips = StrDictionary.GetClientDictionaryString(11158);
			MessageBoxLogic.OpenOKBox(strTips);
		}
		else
		{
			MessageTipManager.ShowTips(11169);
		}
	}

	/// <summary>
	/// The model is loaded first. RefreshAlways bosses get the monster panel; every other case,
	/// including a missing row, gets the boss and drop panels. The challenge count is set in both
	/// cases.
	/// </summary>
	private void InitRightPanel()
	{
		InitModel();
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if(vData != null && vData.Type == (int)Tab_WorldBoss.EBossType.RefreshAlways)
			InitMonsterPanel();
		else
			InitWorldBossPanel();

		InitCountlabel();
	}

	private void InitMonsterPanel()
	{
		MonsterCount.gameObject.SetActive(true);
		MonsterPanel.SetActive(true);
		BossPanel.SetActive(false);
		DropPanel.SetActive(false);

		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if(vData == null)
			return;
		Tab_GroupPoint vSimpleData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vData.Param);
		if(vSimpleData == null)
			return;

		UIManager.SetLabel(MonsterName, vSimpleData.Name);
		UIManager.SetLabel(MonsterDesc, StrDictionary.GetClientDictionaryString(99103));	// "地图上已出现了世界Boss 挑战之。"
		int number = BossData.GetWorldBossData(CurSelectId);
		UIManager.SetLabel(MonsterCount, number.ToString());
		// The count uses quality color 1 when above zero and quality color 5 at zero.
		UIManager.SetLabelColor(MonsterCount, number > 0 ? ColorManager.ItemQualityColor[1] : ColorManager.ItemQualityColor[5]);
	}

	private void InitWorldBossPanel()
	{
		MonsterPanel.SetActive(false);
		MonsterCount.gameObject.SetActive(false);
		BossPanel.SetActive(true);
		DropPanel.SetActive(true);

		InitDropPanel();
	}

	private void InitModel()
	{
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if(vData == null)
			return;

		if(FakeObj == null)
			FakeObj = new Games.FakeObject.FakeObject();

        // The model is reloaded only when the fake object id changes. AnimaLogic is cleared so
        // that UpdateAnima picks up the new model's animation logic.
        if (FakeObj.FakeObjectById == null || FakeObj.FakeObjectById.Id != vData.FakeObjID)
        {
            AnimaLogic = null;
            FakeObj.initFakeObject(vData.FakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1,
                EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
        }
	}

	private void InitCountlabel()
	{
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if(vData == null)
			return;

		int maxTired = -1;
		int tired = BossData.GetWorldBossTireCount(vData.Tired, out maxTired);
		// For example, maxTired 5 and tired 5 give remain 0, which is colored with F93F4C, and the
		// label reads "0/5".
		int remain = maxTired - tired;

		string number = null;
		if (remain <= 0)
			number = ChatTool.SetTextColor("[F93F4C]", remain.ToString());
		else
			number = remain.ToString();
		
		StringBuilder sb = MyStrBuilder.Get();
		sb.Append(number);
		sb.Append("/");
		sb.Append(maxTired);
		string data = sb.ToString();
		MyStrBuilder.Recycle(sb);
		// 还可挑战 N/N （对N进行变色，还可挑战）
		UIManager.SetLabel(CountLabel, ChatTool.SetTextColor(ColorManager.UITextColor[1], data));
		if (vData.Type == (int)Tab_WorldBoss.EBossType.RefreshAlways)
		{
			UIManager.SetLabel(CountDesc, StrDictionary.GetClientDictionaryString(99104));
		}
		else
		{
			UIManager.SetLabel(CountDesc, StrDictionary.GetClientDictionaryString(99105));
		}
	}

	/// <summary>
	/// Returns before clearing ItemList when either table row is missing; otherwise it rebuilds all
	/// drop icons from ShowItemIDList.
	/// </summary>
	private void InitDropPanel()
	{
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if(vData == null)
			return;
		Tab_RoleBaseAttr vRoleAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vData.Param);
		if(vRoleAttr == null)
			return;

		NGUITools.DestroyChildren(ItemList);
		for (int i = 0; i < vData.ShowItemIDList.Count; i++)
        {
			Transform tempGo;
			int nItemId = vData.ShowItemIDList[i];
			EItemClass vItemClass = ItemTool.GetItemClass(nItemId);
			//instance ui
			if (vItemClass == EItemClass.EIC_Score)
			{
				tempGo = GameObject.Instantiate(m_shenShouItemPrab, ItemList.transform).transform;
				tempGo.gameObject.SetActive(true);
				UIButton vButton = tempGo.GetComponent<UIButton>();

				ShenShouItemCtrl vCtrl = CheckAndAddComp<ShenShouItemCtrl>(tempGo.gameObject);
				vCtrl.SetItem(nItemId);
				vCtrl.SetBtnOnCkickNone();
				vCtrl.IsEquiped(false);
				vCtrl.IsShowBtn(false);
				// Existing click handlers are cleared so that the preview is the only action on
				// this button.
				vButton.onClick.Clear();
				vButton.onClick.Add(new EventDelegate(vCtrl.PreviewBtnOnClick));
			}
            else
            {
				tempGo = GameObject.Instantiate(m_uiItemPrab, ItemList.transform).transform;
				tempGo.gameObject.SetActive(true);
				UIButton vButton = tempGo.GetComponent<UIButton>();

				UIItemCtrl vCtrl = CheckAndAddComp<UIItemCtrl>(tempGo.gameObject);
				CItem vItem = vCtrl.Item;
				// Reuses the control's existing CItem when it has one and resets it with CleanUp
				// before setting the id.
				if(vItem == null)
					vItem = new CItem();
				vItem.CleanUp();
				vItem.ItemId = vData.ShowItemIDList[i];
				vCtrl.ChangeItem(vItem, Utils.GetBitNumOfItemShowTypeList(3401));
				vCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			}
		}
        ItemList.GetComponent<UIGrid>().Reposition();
    }

	private void InitBossInfoPanel()
	{
		Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
		if(vData == null)
			return;

		// Five values in the same order as the string ids in m_StrId.
		m_AttrNum.Clear();
		m_AttrNum.Add(vData.MaxHP);
		m_AttrNum.Add(vData.PAttack);
		m_AttrNum.Add(vData.PMDefense);
		m_AttrNum.Add(vData.Hit);
		m_AttrNum.Add(vData.Dodge);
		// Boss属性
		// 活力  N   体力
		// 物攻  N   魔攻 
		// 物防  N   魔防
		// 命中  N   闪避
		Singleton<TipsManager>.Instance.ShowBossAttrTips(m_AttrTipPos, m_StrId, m_AttrNum, StrDictionary.GetClientDictionaryString(2050000));
	}

	/// <summary>
	/// The panel is activated before the null check, so it stays open even when there is no kill
	/// data.
	/// </summary>
	private void InitKillInfoPanel()
	{
		KillInfoPanel.gameObject.SetActive(true);
		List<SMDBossKillInfo> vKillInfoList = BossData.GetBossKillInfo(CurSelectId);
		if(vKillInfoList == null)
			return;

		if (vKillInfoList.Count <= 0)
		{
			Notice.gameObject.SetActive(true);
			// 从你开始挑战此Boss起尚未有玩家击败该Boss。\n\n 下次的挑战也需要加油哦。
			UIManager.SetLabel(Notice, StrDictionary.GetClientDictionaryString(11172));
		}
		else
		{
			Notice.gameObject.SetActive(false);
		}

		// Walks the list from its last entry backward into slots 0 to 4. For example, with 3
		// kills, slots 0 to 2 show entries 2, 1 and 0, and slots 3 and 4 are hidden.
		int nIndex = vKillInfoList.Count - 1;
		for (int j = 0; j < KillList.Length; ++j)
        {
			if(nIndex < 0)
			{
				KillList[j].gameObject.SetActive(false);
				continue;
			}

			KillList[j].gameObject.SetActive(true);
			UIManager.SetLabel(KillList[j], ChatTool.SetTextColor("[EADC96FF]", StrDictionary.GetClientDictionaryString(11157, vKillInfoList[nIndex].KillerName)));	// "恭喜玩家：[{0}]   率领队伍击败了该Boss。"
			Transform trans = KillList[j].transform.Find("Time");
			if(trans != null)
			{
				UILabel label = trans.GetComponent<UILabel>();
				UIManager.SetLabel(label, UITool.GetWorldBossKillTime(vKillInfoList[nIndex].KillTime));
			}
			--nIndex;
		}
    }

    private void ClearAllButton()
    {
        for (int j = 0; j < UnitList.transform.childCount; ++j)
        {
            Transform trans = UnitList.transform.GetChild(j);
            // Hidden spare units are named "-1", which int.Parse accepts.
            SetButtonSelect(trans, false, BossData.IsBossDie(int.Parse(trans.name)));
        }
    }

	/// <summary>
	/// Runs every frame. Labels that are not active are skipped. ResetUnit never adds a new key
	/// here because the id is already in the map, so the foreach over Keys is not changed while it
	/// runs.
	/// </summary>
	private void UpdateCountDownTime()
    {
		foreach(int nBossId in m_DicCountDown.Keys)
		{
			UILabel label = m_DicCountDown[nBossId];
			if(!label.gameObject.activeSelf)
				continue;
			/// 获取时间
			long next = BossData.GetBossRespawnTime(nBossId);
			bool bChangeStatus = next < ServerTimeHelper.CurServerTime;
			if(bChangeStatus)
			{
				Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nBossId);
				if(vData == null)
					continue;
				// The label sits under CountDown, which sits under Special or Normal, so
				// parent.parent is the unit root that ResetUnit expects.
				ResetUnit(label.transform.parent.parent, vData);
			}
			else
				UIManager.SetLabel(label, UITool.GetLeftTimeString(next));
		}
    }

	private void SelectMonster()
	{
		// 默认选中第一个幼年
		GameObject goTail = null;
		if (goTail == null)
		{
			// For class 8 the unit named "899" is selected by default; for any other class, the
			// first grid child is selected.
			if (CurClassId == 8)
				goTail = UnitList.transform.Find("899").gameObject;
			else
				goTail = UnitList.transform.GetChild(0).gameObject;
		}
		OnBossUnitBtnClick(goTail);
	}

	/// <summary>
	/// RefreshAlways bosses come before all others, and the rest are sorted by role level from low
	/// to high. Names that don't parse and missing rows return -1.
	/// </summary>
	private int OnCustomCompare(Transform a, Transform b)
	{
		int nIdA = -1;
		if(!int.TryParse(a.name, out nIdA))
			return -1;

		int nIdB = -1;
		if(!int.TryParse(b.name, out nIdB))
			return -1;

		Tab_WorldBoss vDataA = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nIdA);
		if(vDataA == null)
			return -1;
		// 刷新模式不排序
		if(vDataA.Type == (int)Tab_WorldBoss.EBossType.RefreshAlways)
			return -1;

		Tab_WorldBoss vDataB = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nIdB);
		if(vDataB == null)
			return -1;
		// 刷新模式不排序
		if(vDataB.Type == (int)Tab_WorldBoss.EBossType.RefreshAlways)
			return 1;

		Tab_RoleBaseAttr vRoleAttrA = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vDataA.Param);
		if(vRoleAttrA == null)
			return -1;
		Tab_RoleBaseAttr vRoleAttrB = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vDataB.Param);
		if(vRoleAttrB == null)
			return -1;

		// 等级由低到高排序
		if(vRoleAttrA.Level < vRoleAttrB.Level)
			return -1;
		else if(vRoleAttrA.Level == vRoleAttrB.Level)
			return 0;
		else
			return 1;
	}

	private void UpdateAnima()
	{
		// While AnimaTime is still ahead, nothing happens. If no animation logic is found yet,
		// AnimaTime is not advanced, so the lookup is tried again next frame.
		if(AnimaTime >= Time.time)
			return;

		if(AnimaLogic == null)
		{
			if(FakeObj != null
			&& FakeObj.ObjAnim != null
			&& FakeObj.ObjAnim.AnimLogic != null)
				AnimaLogic = FakeObj.ObjAnim.AnimLogic;
		}

		if(AnimaLogic != null)
		{
			Tab_WorldBoss vData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(CurSelectId);
			if(vData != null)
			{
				Tab_SkillEx vSkillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(vData.ShowSkill);
				if(vSkillData != null)
					AnimaLogic.Play(vSkillData.SatrtMotionId);
			}
			// After a play, the next one is scheduled 8 seconds later.
			AnimaTime = Time.time + 8.0f;
		}
	}

	public GameObject UnitPrefab = null;
	public UIGrid UnitList = null;
	public UIScrollView ScrollView = null;
	public UICenterOnChild CenterOnChild = null;
    public UILabel CountDesc = null;
    public UILabel CountLabel = null;
    public UILabel Notice = null;
	public GameObject MonsterPanel = null;
	public UILabel MonsterName = null;
	public UILabel MonsterDesc = null;
	public UILabel MonsterCount = null;
	public GameObject BossPanel = null;
	public GameObject DropPanel = null;
	public Transform ItemList = null;
	public GameObject AttentionSprite = null;
	public UITexture FakeObjTexture = null;
	public GameObject KillInfoPanel = null;
	public UILabel[] KillList = null;

	private int CurClassId = -1;
	/// <summary>
	/// Starts at -1 but is set to 1 in Awake, and then set by every unit click.
	/// </summary>
	private int CurSelectId = -1;
	private Games.FakeObject.FakeObject FakeObj = null; //假人
	private float AnimaTime = 0.0f;
	private AnimationLogic AnimaLogic = null;
    private bool IsFirst = true;
	/// <summary>
	/// Maps boss id to the countdown label on its unit; it is filled by ResetUnit and read by
	/// UpdateCountDownTime.
	/// </summary>
	private Dictionary<int, UILabel> m_DicCountDown = new Dictionary<int, UILabel>();
	private List<long> m_AttrNum = new List<long>();
	/// <summary>
	/// Screen position passed to ShowBossAttrTips for the boss attribute tip.
	/// </summary>
	private Vector3 m_AttrTipPos = new Vector3(-58.0f, 16.0f, 0.0f);
	private List<int> m_StrId = new List<int>();

	private GameObject m_shenShouItemPrab;
	private GameObject m_uiItemPrab;
    /// <summary>
    /// Read fresh from the player data pool on every access; no copy is kept here.
    /// </summary>
    private WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }
}
