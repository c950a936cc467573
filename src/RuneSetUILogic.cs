/*
 * Runs the rune equipment screen. It binds its widgets from the attribute list and draws eight
 * ordinary rune slots plus two special slots from the player's RuneData. A right-hand panel shows
 * level and Jie details for whichever rune is selected. Slot clicks pass through a 0.24 second
 * coroutine that counts them and then acts as a single click (select and show a tip) or a double
 * click (demount). Equip, demount, level-up and Jie-up requests are sent to the server, and the
 * screen only redraws when the matching CEventManager events come back. Indices 0–7 are ordinary
 * slots; 8 and 9 are the special runes, chosen by m_SpecialType 1 and 2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Games.Item;
using Shark;
using UnityEngine;

internal class RuneSetUILogic : ComponentBase
{
	/// <summary>
	/// Looked up on every access instead of being cached, so each redraw reads the player's current
	/// rune data.
	/// </summary>
	private RuneData RuneData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.RuneData;
		}
	}

	/// <summary>
	/// InitBind must run first because every later step reads the fields it fills. CurSelectIndex
	/// is reset to -1 before any slot is drawn, so no slot starts highlighted. OnEnable and Start
	/// are called directly at the end. That way the right panel, red points, event handlers and
	/// delayed effect display are all set up within this call.
	/// </summary>
	public override void Awake()
	{
		// These bit numbers are later passed to UIItemCtrl.ChangeItem. m_RuneJieUpBitNum is used
		// for the Jie-up material icon, m_AllPanelBitNum for entries in the all-runes list, and
		// m_JieUpOrLevelBitNum for the two detail-panel icons.
		this.m_RuneJieUpBitNum = Utils.GetBitNumOfItemShowTypeList(4001);
		this.m_AllPanelBitNum = Utils.GetBitNumOfItemShowTypeList(4006);
		this.m_JieUpOrLevelBitNum = Utils.GetBitNumOfItemShowTypeList(4005);
		this.InitBind();
		this.InitClick();
		this.CurSelectIndex = -1;
		this.InitRuneEquipList();
		this.InitSpecialRune();
		this.UpdateUnLockDesc();
		// Created once here and afterwards only toggled. OnLevelUp turns it off and on to replay
		// it; ShowLevelUpPanel hides it.
		this.LevelUpEffect = UnityEngine.Object.Instantiate<GameObject>(this.LevelUpEffectPrefab, this.LevelUpEffectRoot);
		this.LevelUpEffect.SetActive(false);
		// While true, RuneUnitClickFunc treats every click on an ordinary slot as a single click,
		// so a double click cannot demount during a guide. The first single-click selection clears
		// it.
		this.bGuideing = (GameManager.gameManager.GuideManager.ActiveGuide != null);
		this.OnEnable();
		this.Start();
	}

	private void Start()
	{
		// The coroutine waits until the end of the current frame before switching on the
		// RuneEffect objects.
		base.AddAndProcessCoroutine(this.ShowEffect());
		// The all-runes panel starts hidden. Only OnShowRuneAllPanelBtnClick opens it.
		this.RuneAllPanel.SetActive(false);
	}

	/// <summary>
	/// Yields once to the end of the frame, then activates each entry of RuneEffect in order.
	/// </summary>
	private IEnumerator ShowEffect()
	{
		yield return new WaitForEndOfFrame();
		int num;
		for (int i = 0; i < this.RuneEffect.Length; i = num)
		{
			this.RuneEffect[i].SetActive(true);
			num = i + 1;
		}
		yield break;
	}

	/// <summary>
	/// Rebuilds the right panel for the current selection before registering the nine handlers.
	/// Each RegisterEvent here is paired with an UnRegisterEvent in OnDisable for the same event
	/// and the same method on this instance, so adding a handler means adding both calls.
	/// </summary>
	public override void OnEnable()
	{
		this.InitRightPanel();
		this.UpdateRedPoint();
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_RuneLevelUp, new Action<int>(this.OnLevelUp));
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_RuneEquip, new Action<int>(this.OnEquip));
		CEventManager.Instance.RegisterEvent(EEventType.Event_RuneUpdateRedPoint, new Action(this.UpdateRedPoint));
		CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeShader, new Action(this.ChangeShader));
		CEventManager.Instance.RegisterEvent(EEventType.Event_RuneShowLevelUpPanenl, new Action(this.ShowLevelUpPanel));
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_RuneDemountRet, new Action<int>(this.OnDemount));
		CEventManager.Instance.RegisterEvent(EEventType.Event_RuneDemount, new Action(this.OnRuneDemount));
		CEventManager.Instance.RegisterEvent(EEventType.Event_RuneShowJieUpPanel, new Action(this.ShowJieUpPanel));
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SpecialRuneChange, new Action<int>(this.OnSpecialRuneEquip));
		UIManager.AddCacheUIInfo(0);
	}

	public override void OnDisable()
	{
		// Removes any equip effect that OnEquip created under the "RuneEquipEffect" group, so it
		// does not outlive the screen.
		EffectManager.Instance.RemoveByGroupName("RuneEquipEffect");
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_RuneLevelUp, new Action<int>(this.OnLevelUp));
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_RuneEquip, new Action<int>(this.OnEquip));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_RuneUpdateRedPoint, new Action(this.UpdateRedPoint));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeShader, new Action(this.ChangeShader));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_RuneShowLevelUpPanenl, new Action(this.ShowLevelUpPanel));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_RuneDemount, new Action(this.OnRuneDemount));
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_RuneDemountRet, new Action<int>(this.OnDemount));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_RuneShowJieUpPanel, new Action(this.ShowJieUpPanel));
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SpecialRuneChange, new Action<int>(this.OnSpecialRuneEquip));
	}

	/// <summary>
	/// Runs the OnDisable cleanup so the event handlers and equip effects are released when the
	/// object is destroyed.
	/// </summary>
	public override void OnDestroy()
	{
		this.OnDisable();
	}

	/// <summary>
	/// Buttons 0–7 are the ordinary slots and all share OnRuneUnitBtnClick; buttons 21 and 22 share
	/// the special handler. Buttons 18 and 20 are wired through the UIButton onClick delegate list
	/// instead of UIEventListener, so their callbacks take no GameObject.
	/// </summary>
	private void InitClick()
	{
		for (int i = 0; i < 8; i++)
		{
			UIEventListener.Get(this.m_attrlist.m_lstUIButton[i].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnRuneUnitBtnClick);
		}
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[10].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnLevelUpBtnCLick);
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[13].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnShowRuneAllPanelBtnClick);
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[14].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseRuneAllPanelBtnClick);
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[15].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnGetPathBtnClick);
		this.m_attrlist.m_lstUIButton[18].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.HideLevelUpPanel)));
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[19].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnJieUpBtnClick);
		this.m_attrlist.m_lstUIButton[20].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.HideJieUpPanel)));
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[21].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnSpecialRuneUnitBtnClick);
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[22].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnSpecialRuneUnitBtnClick);
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[23].gameObject).onClick = new UIEventListener.VoidDelegate(this.MaskOnClick);
		UIEventListener.Get(this.m_attrlist.m_lstUIButton[24].gameObject).onClick = new UIEventListener.VoidDelegate(this.AttrPanelBtnOnClick);
	}

	/// <summary>
	/// Every index into m_lstGameObj must match the order of the attribute list on the prefab; a
	/// wrong or missing entry fails here or when the field is first used. Several effects are
	/// instantiated while binding. m_JieUpEffect starts hidden until a level-up event replays it.
	/// </summary>
	private void InitBind()
	{
		this.m_attrlist = base.GetAttrList();
		this.UnLockDesc = this.m_attrlist.m_lstGameObj[0].GetComponent<UILabel>();
		this.RuneLevelUpPanel = this.m_attrlist.m_lstGameObj[5];
		this.RuneItemCtrl = base.CheckAndAddComp<UIItemCtrl>(this.m_attrlist.m_lstGameObj[6], true, null);
		this.RuneName = this.m_attrlist.m_lstGameObj[7].GetComponent<UILabel>();
		this.RuneLevelUp[0] = this.m_attrlist.m_lstGameObj[10].transform;
		this.RuneLevelUp[1] = this.m_attrlist.m_lstGameObj[11].transform;
		this.LevelUpBtn = this.m_attrlist.m_lstGameObj[12].GetComponent<UIButton>();
		this.NeedExp = this.m_attrlist.m_lstGameObj[13].GetComponent<UILabel>();
		this.LevelUpPanel = this.m_attrlist.m_lstGameObj[14];
		this.MaxLevelPanel = this.m_attrlist.m_lstGameObj[15];
		this.RuneAllPanel = this.m_attrlist.m_lstGameObj[21];
		this.RuneAllList = this.m_attrlist.m_lstGameObj[22].GetComponent<UITable>();
		this.RuneAllItemPrefab = this.m_attrlist.m_lstGameObj[23];
		this.RuneAllScrollView = this.m_attrlist.m_lstGameObj[24].GetComponent<UIScrollView>();
		this.LevelUpRedPoint = this.m_attrlist.m_lstGameObj[25];
		this.LevelUpEffectPrefab = this.m_attrlist.m_lstGameObj[26];
		this.LevelUpEffectRoot = this.m_attrlist.m_lstGameObj[27].transform;
		this.AllUnlockEffectRoot = this.m_attrlist.m_lstGameObj[29].transform;
		this.RuneEquipList[0] = this.m_attrlist.m_lstGameObj[30].transform;
		this.RuneEquipList[1] = this.m_attrlist.m_lstGameObj[31].transform;
		this.RuneEquipList[2] = this.m_attrlist.m_lstGameObj[32].transform;
		this.RuneEquipList[3] = this.m_attrlist.m_lstGameObj[33].transform;
		this.RuneEquipList[4] = this.m_attrlist.m_lstGameObj[34].transform;
		this.RuneEquipList[5] = this.m_attrlist.m_lstGameObj[35].transform;
		this.RuneEquipList[6] = this.m_attrlist.m_lstGameObj[36].transform;
		this.RuneEquipList[7] = this.m_attrlist.m_lstGameObj[37].transform;
		this.m_LevelUpPanel = this.m_attrlist.m_lstGameObj[38];
		this.m_SpecialRune1 = this.m_attrlist.m_lstGameObj[39].transform;
		this.m_SpecialRune2 = this.m_attrlist.m_lstGameObj[40].transform;
		this.m_JieUpPanel = this.m_attrlist.m_lstGameObj[41];
		this.RuneItemCtrl2 = base.CheckAndAddComp<UIItemCtrl>(this.m_attrlist.m_lstGameObj[42], true, null);
		this.RuneName2 = this.m_attrlist.m_lstGameObj[43].GetComponent<UILabel>();
		this.RuneJieUp[0] = this.m_attrlist.m_lstGameObj[44].transform;
		this.RuneJieUp[1] = this.m_attrlist.m_lstGameObj[45].transform;
		this.JieUpBtn = this.m_attrlist.m_lstGameObj[46].GetComponent<UIButton>();
		this.m_JieUpItemCtrl = base.CheckAndAddComp<UIItemCtrl>(this.m_attrlist.m_lstGameObj[47], true, null);
		this.JieUpPanel = this.m_attrlist.m_lstGameObj[48];
		this.MaxJiePanel = this.m_attrlist.m_lstGameObj[49];
		this.m_JieUpRedPoint = this.m_attrlist.m_lstGameObj[50];
		this.m_EffectPoint1 = this.m_attrlist.m_lstGameObj[51];
		this.m_EffectObj1 = this.m_attrlist.m_lstGameObj[52];
		// The clone of m_EffectObj1 is kept in m_EffectPre1 and left active under m_EffectPoint1.
		this.m_EffectPre1 = UnityEngine.Object.Instantiate<GameObject>(this.m_EffectObj1, this.m_EffectPoint1.transform);
		this.m_JieUpEffectPoint = this.m_attrlist.m_lstGameObj[53];
		this.m_JieUpEffectPrefab = this.m_attrlist.m_lstGameObj[54];
		this.m_JieUpEffect = UnityEngine.Object.Instantiate<GameObject>(this.m_JieUpEffectPrefab, this.m_JieUpEffectPoint.transform);
		this.m_JieUpEffect.SetActive(false);
		this.m_SpecialEffectPoint1 = this.m_attrlist.m_lstGameObj[55];
		this.m_SpecialEffectPoint2 = this.m_attrlist.m_lstGameObj[56];
		this.m_SpecialEffectPrefab = this.m_attrlist.m_lstGameObj[57];
		this.RuneMaxJie[0] = this.m_attrlist.m_lstGameObj[58].transform;
		this.RuneMaxJie[1] = this.m_attrlist.m_lstGameObj[59].transform;
		this.RuneMaxLevel[0] = this.m_attrlist.m_lstGameObj[60].transform;
		this.RuneMaxLevel[1] = this.m_attrlist.m_lstGameObj[61].transform;
		this.m_Special1 = this.m_attrlist.m_lstGameObj[64];
		this.m_Special2 = this.m_attrlist.m_lstGameObj[65];
		this.m_SpecialEffect1 = this.m_attrlist.m_lstGameObj[62];
		this.m_SpecialEffect2 = this.m_attrlist.m_lstGameObj[63];
		// These four clones are not stored. They stay parented under the special effect points and
		// the two special roots for as long as that hierarchy exists.
		UnityEngine.Object.Instantiate<GameObject>(this.m_SpecialEffect1, this.m_SpecialEffectPoint1.transform);
		UnityEngine.Object.Instantiate<GameObject>(this.m_SpecialEffect1, this.m_SpecialEffectPoint2.transform);
		UnityEngine.Object.Instantiate<GameObject>(this.m_SpecialEffectPrefab, this.m_Special1.transform);
		UnityEngine.Object.Instantiate<GameObject>(this.m_SpecialEffectPrefab, this.m_Special2.transform);
		this.m_TweenPosLevelUp1 = this.m_attrlist.m_lstGameObj[66].GetComponent<TweenPosition>();
		this.m_TweenPosLevelUp2 = this.m_attrlist.m_lstGameObj[67].GetComponent<TweenPosition>();
		this.m_TweenPosJieUp1 = this.m_attrlist.m_lstGameObj[68].GetComponent<TweenPosition>();
		this.m_TweenPosJieUp2 = this.m_attrlist.m_lstGameObj[69].GetComponent<TweenPosition>();
	}

	/// <summary>
	/// Records the most recently clicked object and bumps the ordinary click counter. Only a click
	/// that arrives while no window is open starts RuneUnitClickFunc; later clicks in the same 0.24
	/// second window just raise the count.
	/// </summary>
	private void OnRuneUnitBtnClick(GameObject go)
	{
		this.m_ClickGameObj = go;
		this.m_ClickCount++;
		this.m_IsSpecialRune = false;
		if (!this.m_bClicking)
		{
			base.AddAndProcessCoroutine(this.RuneUnitClickFunc());
		}
	}

	/// <summary>
	/// Clears both counters, so the next window starts from zero whichever kind of slot was
	/// clicked.
	/// </summary>
	private void ResetRuneUnitBtnClickParam()
	{
		this.m_ClickGameObj = null;
		this.m_ClickCount = 0;
		this.m_SpecialClickCount = 0;
	}

	/// <summary>
	/// InitRuneEquipList names the slot objects "0" to "7", so the name parses back to the slot
	/// index. A non-numeric name or a locked slot leaves the selection unchanged. m_SpecialType is
	/// set to 0 so that the right panel and both upgrade buttons target this ordinary slot.
	/// </summary>
	public void OnRuneUnitBtnOneClick(GameObject go)
	{
		int num = -1;
		if (!int.TryParse(go.name, out num))
		{
			return;
		}
		if (this.RuneData.IsEquipedRuneLock(num))
		{
			return;
		}
		this.CurSelectIndex = num;
		this.m_SpecialType = 0;
		this.ShowTip(go);
		this.InitRightPanel();
		this.bGuideing = false;
	}

	/// <summary>
	/// Selects and highlights the slot, then asks OnRuneDemount to demount it. That request is
	/// refused when the bag already holds 200 or more runes. The slot is redrawn when
	/// Event_RuneDemountRet reaches OnDemount.
	/// </summary>
	private void OnEquipRuneUnitDoubleClick(GameObject go)
	{
		int num = -1;
		if (!int.TryParse(go.name, out num))
		{
			return;
		}
		if (this.RuneData.IsEquipedRuneLock(num))
		{
			return;
		}
		this.SetAllRuneSelectFalse();
		this.SetRuneSelect(go.transform, true, false);
		this.CurSelectIndex = num;
		this.OnRuneDemount();
	}

	/// <summary>
	/// Special-slot version of OnRuneUnitBtnClick. It counts into m_SpecialClickCount and marks the
	/// window as special, so RuneUnitClickFunc resolves it with the special handlers.
	/// </summary>
	public void OnSpecialRuneUnitBtnClick(GameObject go)
	{
		this.m_ClickGameObj = go;
		this.m_SpecialClickCount++;
		this.m_IsSpecialRune = true;
		if (!this.m_bClicking)
		{
			base.AddAndProcessCoroutine(this.RuneUnitClickFunc());
		}
	}

	/// <summary>
	/// Identifies the slot by comparing names with the two special roots: a match on the first sets
	/// m_SpecialType to 1, a match on the second sets it to 2, and any other name is ignored. The
	/// detail panel is filled before the tip is shown.
	/// </summary>
	public void OnSpecialRuneUnitBtnOneClick(GameObject go)
	{
		if (go.name == this.m_SpecialRune1.name || go.name == this.m_SpecialRune2.name)
		{
			if (go.name == this.m_SpecialRune1.name)
			{
				this.m_SpecialType = 1;
			}
			else if (go.name == this.m_SpecialRune2.name)
			{
				this.m_SpecialType = 2;
			}
			this.InitSpecialRuneLevelUpPanel();
			this.ShowTip(go);
		}
	}

	/// <summary>
	/// Reads the rune from the slot's "Active/SquareItemBig" item control and sends a demount
	/// request carrying that rune's RuneType from Tab_RuneAttr. Nothing is sent if the item is
	/// hidden (empty slot), has no item, or has no table row.
	/// </summary>
	public void OnSpecialRuneUnitBtnDoubleClick(GameObject go)
	{
		Transform transform = go.transform.Find("Active");
		// Expects the slot to have an "Active" child; the null check below covers only
		// SquareItemBig.
		transform = transform.Find("SquareItemBig");
		if (transform != null && transform.gameObject.activeSelf)
		{
			UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(transform.gameObject, true, null);
			if (uiitemCtrl != null && uiitemCtrl.Item != null)
			{
				Tab_RuneAttr dataById = DataInstance<Tab_RuneAttr>.Instance.GetDataById(uiitemCtrl.Item.ItemId);
				if (dataById == null)
				{
					return;
				}
				CG_DemountSpecialRune_Ask cg_DemountSpecialRune_Ask = new CG_DemountSpecialRune_Ask();
				cg_DemountSpecialRune_Ask.Type = dataById.RuneType;
				NetworkSystem.Instance.SendMessage(cg_DemountSpecialRune_Ask);
			}
		}
	}

	/// <summary>
	/// m_bClicking is set before the wait so that clicks during the 0.24 seconds only raise the
	/// counters. Example: two quick clicks on slot 3 leave m_ClickCount at 2 and lead to
	/// OnEquipRuneUnitDoubleClick, while one click gives OnRuneUnitBtnOneClick. The object acted on
	/// is the last one clicked in the window, and the latest click decides whether it is handled as
	/// a special or an ordinary slot.
	/// </summary>
	private IEnumerator RuneUnitClickFunc()
	{
		this.m_bClicking = true;
		yield return new WaitForSeconds(0.24f);
		if (this.m_IsSpecialRune)
		{
			if (this.m_SpecialClickCount < 2)
			{
				this.OnSpecialRuneUnitBtnOneClick(this.m_ClickGameObj);
			}
			else
			{
				this.OnSpecialRuneUnitBtnDoubleClick(this.m_ClickGameObj);
			}
		}
		else if (this.m_ClickCount < 2 || this.bGuideing)
		{
			this.OnRuneUnitBtnOneClick(this.m_ClickGameObj);
		}
		else
		{
			this.OnEquipRuneUnitDoubleClick(this.m_ClickGameObj);
		}
		// Counters are reset before the flag is cleared, so the next click opens a fresh window
		// starting from zero.
		this.ResetRuneUnitBtnClickParam();
		this.m_bClicking = false;
		yield break;
	}

	/// <summary>
	/// Clears the highlight on all ten slots and highlights the clicked one. A tip appears only if
	/// the slot shows an item. The item's position is converted into the first UIRoot's local
	/// space, moved 40 units toward the centre and 40 up. Example: x 120 becomes 80 with the tip on
	/// the right (isLeft false); x -50 becomes -10 with isLeft true.
	/// </summary>
	private void ShowTip(GameObject go)
	{
		this.SetAllRuneSelectFalse();
		this.SetRuneSelect(go.transform, true, false);
		Transform transform = go.transform.Find("Active");
		transform = transform.Find("SquareItemBig");
		if (transform != null && transform.gameObject.activeSelf)
		{
			UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(transform.gameObject, true, null);
			if (uiitemCtrl != null && uiitemCtrl.Item != null)
			{
				bool isLeft = true;
				Vector3 vector = UIRoot.list[0].transform.InverseTransformPoint(uiitemCtrl.transform.position);
				if (vector.x > 0f)
				{
					vector.x -= 40f;
					isLeft = false;
				}
				else
				{
					vector.x += 40f;
				}
				vector.y += 40f;
				Singleton<TipsManager>.Instance.ShowCommonItemTips(uiitemCtrl.Item, isLeft, vector, true, null);
			}
		}
	}

	/// <summary>
	/// Only plays sound effect 22003 at volume 1.
	/// </summary>
	public void OnCloseRuneBagBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
	}

	/// <summary>
	/// Bag entries are named by rune Guid, parsed as a long; unparsable or negative names are
	/// ignored. The equip is checked against the currently selected slot, and refusal shows tip
	/// 4903 without sending anything. On success the Guid and CurSelectIndex go to the server. The
	/// slot redraws when Event_RuneEquip reaches OnEquip.
	/// </summary>
	public void OnBagRuneUnitBtnClick(GameObject go)
	{
		long num = -1L;
		if (!long.TryParse(go.name, out num))
		{
			return;
		}
		if (num < 0L)
		{
			return;
		}
		if (!this.RuneData.CanEquip(num, this.CurSelectIndex))
		{
			MessageTipManager.ShowTips(4903, new object[0]);
			return;
		}
		CG_EquipRune_Ask cg_EquipRune_Ask = new CG_EquipRune_Ask();
		cg_EquipRune_Ask.Guid = num;
		cg_EquipRune_Ask.Pos = this.CurSelectIndex;
		NetworkSystem.Instance.SendMessage(cg_EquipRune_Ask);
		this.OnCloseRuneBagBtnClick(base.gameObject);
	}

	/// <summary>
	/// m_SpecialType selects the rune index: 0 uses CurSelectIndex, 1 uses 8, 2 uses 9, and any
	/// other value sends nothing. CanLevelUp gates the request. The visible change happens later in
	/// OnLevelUp.
	/// </summary>
	public void OnLevelUpBtnCLick(GameObject go)
	{
		int nIndex = -1;
		if (this.m_SpecialType == 0)
		{
			nIndex = this.CurSelectIndex;
		}
		else if (this.m_SpecialType == 1)
		{
			nIndex = 8;
		}
		else
		{
			if (this.m_SpecialType != 2)
			{
				return;
			}
			nIndex = 9;
		}
		if (!this.RuneData.CanLevelUp(nIndex))
		{
			return;
		}
		CG_LevelUpRune_Ask cg_LevelUpRune_Ask = new CG_LevelUpRune_Ask();
		cg_LevelUpRune_Ask.Index = nIndex;
		NetworkSystem.Instance.SendMessage(cg_LevelUpRune_Ask);
	}

	/// <summary>
	/// Uses the same index mapping as OnLevelUpBtnCLick and is gated by CanJieUp before the request
	/// is sent.
	/// </summary>
	public void OnJieUpBtnClick(GameObject go)
	{
		int nIndex = -1;
		if (this.m_SpecialType == 0)
		{
			nIndex = this.CurSelectIndex;
		}
		else if (this.m_SpecialType == 1)
		{
			nIndex = 8;
		}
		else
		{
			if (this.m_SpecialType != 2)
			{
				return;
			}
			nIndex = 9;
		}
		if (!this.RuneData.CanJieUp(nIndex))
		{
			return;
		}
		CG_JieUpRune_Ask cg_JieUpRune_Ask = new CG_JieUpRune_Ask();
		cg_JieUpRune_Ask.Index = nIndex;
		NetworkSystem.Instance.SendMessage(cg_JieUpRune_Ask);
	}

	public void OnGetPathBtnClick(GameObject go)
	{
		UIManager.ShowUI(UIInfo.TowerPanel, null, new object[0]);
	}

	/// <summary>
	/// The list is built only on the first opening, tracked by initRuneAllPanel. Each group's inner
	/// "List" grid is repositioned first, then the outer table, then the scroll view. Each outer
	/// step therefore works from the inner layout just computed, and the view returns to its start.
	/// </summary>
	public void OnShowRuneAllPanelBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		UIAnimationUtil.AddPopUIAnimation(2, this.RuneAllPanel, false, null, null);
		if (!this.initRuneAllPanel)
		{
			this.InitRuneAllPanel();
			this.initRuneAllPanel = true;
		}
		for (int i = 0; i < this.RuneAllList.transform.childCount; i++)
		{
			Transform transform = this.RuneAllList.transform.GetChild(i).Find("List");
			if (transform != null)
			{
				UIGrid component = transform.GetComponent<UIGrid>();
				if (component != null)
				{
					component.Reposition();
				}
			}
		}
		this.RuneAllList.Reposition();
		this.RuneAllScrollView.ResetPosition();
	}

	public void OnCloseRuneAllPanelBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		this.CloseRuneAllPanel();
	}

	private void CloseRuneAllPanel()
	{
		this.RuneAllPanel.SetActive(false);
	}

	/// <summary>
	/// Opens a help box that shows dictionary strings 4909 and 4910, left-aligned.
	/// </summary>
	public void OnHelpBtnClick(GameObject go)
	{
		string clientDictionaryString = StrDictionary.GetClientDictionaryString(4909, new object[0]);
		string clientDictionaryString2 = StrDictionary.GetClientDictionaryString(4910, new object[0]);
		HelpTipsUI.OpenWaitBox(clientDictionaryString, clientDictionaryString2, NGUIText.Alignment.Left, 0);
	}

	/// <summary>
	/// Handles Event_RuneLevelUp. Index 8 or 9 redraws the matching special slot, 0–7 redraws that
	/// ordinary slot, and any other value returns before anything else happens. The same handler
	/// replays both the level-up and the Jie-up effect.
	/// </summary>
	private void OnLevelUp(int nIndex)
	{
		if (nIndex > 7)
		{
			if (nIndex == 8)
			{
				this.SetSpecialRune(this.m_SpecialRune1, this.RuneData.SpecialRune1, 1);
			}
			else
			{
				if (nIndex != 9)
				{
					return;
				}
				this.SetSpecialRune(this.m_SpecialRune2, this.RuneData.SpecialRune2, 2);
			}
		}
		else
		{
			if (nIndex < 0 || nIndex >= this.RuneEquipList.Length)
			{
				return;
			}
			this.SetRuneEquip(this.RuneEquipList[nIndex], nIndex);
		}
		this.InitRightPanel();
		// Switching each effect off and then on restarts it, even if it was still active from an
		// earlier event.
		this.LevelUpEffect.gameObject.SetActive(false);
		this.LevelUpEffect.gameObject.SetActive(true);
		this.m_JieUpEffect.SetActive(false);
		this.m_JieUpEffect.SetActive(true);
		this.UpdateRedPoint();
	}

	/// <summary>
	/// The previous equip effect is removed before the range check, so at most one exists even for
	/// an ignored index.
	/// </summary>
	private void OnEquip(int nIndex)
	{
		EffectManager.Instance.RemoveByGroupName("RuneEquipEffect");
		if (nIndex < 0 || nIndex >= this.RuneEquipList.Length)
		{
			return;
		}
		this.SetRuneEquip(this.RuneEquipList[nIndex], nIndex);
		// Placed in the "RuneEquipEffect" group so that the next equip or OnDisable can remove it
		// by group name.
		EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shenwenXQ_01", this.RuneEquipList[nIndex].gameObject, 0, "RuneEquipEffect", 1000, null, false);
		this.InitRightPanel();
		this.UpdateRedPoint();
	}

	/// <summary>
	/// Handles Event_SpecialRuneChange. Only 1 and 2 are acted on; any other value triggers no
	/// redraw at all.
	/// </summary>
	private void OnSpecialRuneEquip(int nIndex)
	{
		if (nIndex == 1 || nIndex == 2)
		{
			if (nIndex == 1)
			{
				this.SetSpecialRune(this.m_SpecialRune1, this.RuneData.SpecialRune1, 1);
			}
			else if (nIndex == 2)
			{
				this.SetSpecialRune(this.m_SpecialRune2, this.RuneData.SpecialRune2, 2);
			}
			this.InitRightPanel();
			this.UpdateRedPoint();
		}
	}

	/// <summary>
	/// Handles Event_RuneDemountRet. It redraws the emptied slot and clears every highlight;
	/// out-of-range indices are ignored.
	/// </summary>
	private void OnDemount(int nIndex)
	{
		if (nIndex < 0 || nIndex >= this.RuneEquipList.Length)
		{
			return;
		}
		this.SetRuneEquip(this.RuneEquipList[nIndex], nIndex);
		this.SetAllRuneSelectFalse();
		this.UpdateRedPoint();
	}

	/// <summary>
	/// Each slot object is renamed to its index. OnRuneUnitBtnOneClick and
	/// OnEquipRuneUnitDoubleClick parse that name back into the slot number.
	/// </summary>
	private void InitRuneEquipList()
	{
		for (int i = 0; i < this.RuneEquipList.Length; i++)
		{
			this.SetRuneEquip(this.RuneEquipList[i], i);
			this.RuneEquipList[i].name = i.ToString();
		}
	}

	private void InitSpecialRune()
	{
		this.SetSpecialRune(this.m_SpecialRune1, this.RuneData.SpecialRune1, 1);
		this.SetSpecialRune(this.m_SpecialRune2, this.RuneData.SpecialRune2, 2);
	}

	/// <summary>
	/// flag means the slot is unlocked and flag2 means it holds no rune. The "Lock" child shows
	/// only when locked, and "Active" only when unlocked. Inside Active, "SquareItemBig" shows the
	/// rune and "Empty" shows when there is none. The item control reuses its existing CItem after
	/// CleanUp and only creates one when none is set.
	/// </summary>
	private void SetRuneEquip(Transform trans, int nIndex)
	{
		bool flag = !this.RuneData.IsEquipedRuneLock(nIndex);
		SMDRuneDataUnit equipedRuneUnitByIndex = this.RuneData.GetEquipedRuneUnitByIndex(nIndex);
		bool flag2 = equipedRuneUnitByIndex == null;
		Transform transform = trans.Find("Lock");
		if (transform != null)
		{
			transform.gameObject.SetActive(!flag);
		}
		transform = trans.Find("Active");
		if (transform != null)
		{
			transform.gameObject.SetActive(flag);
			if (flag)
			{
				Transform transform2 = transform.Find("SquareItemBig");
				if (transform2 != null)
				{
					transform2.gameObject.SetActive(!flag2);
					if (!flag2)
					{
						UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(transform2.gameObject, true, null);
						if (uiitemCtrl != null)
						{
							CItem citem = uiitemCtrl.Item;
							if (citem == null)
							{
								citem = new CItem();
							}
							citem.CleanUp();
							citem.ItemId = equipedRuneUnitByIndex.Id;
							citem.ItemGuid = equipedRuneUnitByIndex.Guid;
							uiitemCtrl.ChangeItem(citem, 0);
						}
						transform = transform2.Find("Level");
						if (transform != null)
						{
							UILabel component = transform.GetComponent<UILabel>();
							// Example: a rune at level 5 shows "Lv.5".
							UIManager.SetLabel(component, "Lv." + equipedRuneUnitByIndex.Level);
							Transform transform3 = transform.Find("Name");
							if (transform3 != null)
							{
								component = transform3.GetComponent<UILabel>();
								// The name comes from Tab_CommonItem and is coloured by quality.
								// With no row the label is cleared.
								Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(equipedRuneUnitByIndex.Id);
								if (dataById != null)
								{
									UIManager.SetLabel(component, dataById.Name);
									UIManager.SetLabelColorByQuality(component, dataById.Quality);
								}
								else
								{
									UIManager.SetLabel(component, "");
								}
							}
						}
						transform = transform2.Find("Jie");
						if (transform != null)
						{
							UILabel component2 = transform.GetComponent<UILabel>();
							// Jie 0 hides the label. Jie 3 shows dictionary string 2003046
							// formatted with 3.
							if (equipedRuneUnitByIndex.Jie > 0)
							{
								component2.gameObject.SetActive(true);
								UIManager.SetLabel(component2, StrDictionary.GetClientDictionaryString(2003046, new object[]
								{
									equipedRuneUnitByIndex.Jie
								}));
							}
							else
							{
								component2.gameObject.SetActive(false);
							}
						}
					}
				}
				transform2 = transform.Find("Empty");
				if (transform2 != null)
				{
					transform2.gameObject.SetActive(flag2);
					UIButton component3 = transform2.GetComponent<UIButton>();
					if (component3 != null)
					{
						EventDelegate.Add(component3.onClick, new EventDelegate.Callback(this.RuneEmputyOnClick));
					}
				}
			}
		}
		// The slot is highlighted only when it is the current selection. SetRuneSelect still turns
		// the highlight off while the Empty child is showing.
		this.SetRuneSelect(trans, nIndex == this.CurSelectIndex, !flag);
		// A filled slot's red point follows CanLevelUp and an empty slot's follows CanEquip.
		// UpdateRedPoint later recomputes it with CheckRedPoint, which also considers Jie-up.
		transform = trans.Find("RedPoint");
		if (transform != null)
		{
			if (!flag)
			{
				transform.gameObject.SetActive(false);
			}
			if (!flag2)
			{
				transform.gameObject.SetActive(this.RuneData.CanLevelUp(nIndex));
			}
			else
			{
				transform.gameObject.SetActive(this.RuneData.CanEquip(nIndex));
			}
		}
	}

	/// <summary>
	/// Special-slot version of SetRuneEquip. There is no lock state, the empty marker is found at
	/// "Active/panel/Empty", and the red point is set by CheckSpecialRune. If the slot has no
	/// "Active" child, nothing is drawn and the red point is left as it was.
	/// </summary>
	private void SetSpecialRune(Transform trans, SMDRuneDataUnit vUnit, int nRuneType)
	{
		bool flag = vUnit == null;
		Transform transform = trans.Find("Lock");
		transform = trans.Find("Active");
		if (transform != null)
		{
			Transform transform2 = transform.Find("SquareItemBig");
			if (transform2 != null)
			{
				transform2.gameObject.SetActive(!flag);
				if (!flag)
				{
					UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(transform2.gameObject, true, null);
					if (uiitemCtrl != null)
					{
						CItem citem = uiitemCtrl.Item;
						if (citem == null)
						{
							citem = new CItem();
						}
						citem.CleanUp();
						citem.ItemId = vUnit.Id;
						citem.ItemGuid = vUnit.Guid;
						uiitemCtrl.ChangeItem(citem, 0);
					}
					transform = transform2.Find("Level");
					if (transform != null)
					{
						UILabel component = transform.GetComponent<UILabel>();
						UIManager.SetLabel(component, "Lv." + vUnit.Level);
						Transform transform3 = transform.Find("Name");
						if (transform3 != null)
						{
							component = transform3.GetComponent<UILabel>();
							Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(vUnit.Id);
							if (dataById != null)
							{
								UIManager.SetLabel(component, dataById.Name);
								UIManager.SetLabelColorByQuality(component, dataById.Quality);
							}
							else
							{
								UIManager.SetLabel(component, "");
							}
						}
					}
					transform = transform2.Find("Jie");
					if (transform != null)
					{
						UILabel component2 = transform.GetComponent<UILabel>();
						if (vUnit.Jie > 0)
						{
							component2.gameObject.SetActive(true);
							UIManager.SetLabel(component2, StrDictionary.GetClientDictionaryString(2003046, new object[]
							{
								vUnit.Jie
							}));
						}
						else
						{
							component2.gameObject.SetActive(false);
						}
					}
				}
			}
			transform2 = transform.Find("panel/Empty");
			if (transform2 != null)
			{
				transform2.gameObject.SetActive(flag);
				UIButton component3 = transform2.GetComponent<UIButton>();
				if (component3 != null)
				{
					EventDelegate.Add(component3.onClick, new EventDelegate.Callback(this.SpecialRuneEmputyOnClick));
				}
			}
			this.CheckSpecialRune(nRuneType, trans);
		}
	}

	/// <summary>
	/// The value of the CopySceneTower mission is compared with 101; below it, tip 1662125 is shown
	/// and nothing opens. Otherwise TreasureUI is shown, and its callback caches UI info 1 and
	/// fires Event_SwitchPanel.
	/// </summary>
	private void SpecialRuneEmputyOnClick()
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.CopySceneTower);
		if (missionDataById < 101)
		{
			MessageTipManager.ShowTips(1662125, new object[0]);
			return;
		}
		UIManager.ShowUI(UIInfo.TreasureUI, delegate(bool bSync, object[] vParam)
		{
			UIManager.AddCacheUIInfo(1);
			CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel, null);
		}, new object[0]);
	}

	/// <summary>
	/// Clicking an empty ordinary slot clears all highlights and shows tip 2030117.
	/// </summary>
	private void RuneEmputyOnClick()
	{
		this.SetAllRuneSelectFalse();
		MessageTipManager.ShowTips(2030117, new object[0]);
	}

	/// <summary>
	/// Clears the highlight on all eight ordinary and both special slots. CurSelectIndex,
	/// m_SpecialType and the right panel are left as they are.
	/// </summary>
	private void MaskOnClick(GameObject go)
	{
		for (int i = 0; i < this.RuneEquipList.Length; i++)
		{
			this.SetRuneSelect(this.RuneEquipList[i], false, false);
		}
		this.SetRuneSelect(this.m_SpecialRune1, false, false);
		this.SetRuneSelect(this.m_SpecialRune2, false, false);
	}

	/// <summary>
	/// Same clearing as MaskOnClick, used before a new highlight is applied so that only one slot
	/// is highlighted.
	/// </summary>
	private void SetAllRuneSelectFalse()
	{
		for (int i = 0; i < this.RuneEquipList.Length; i++)
		{
			this.SetRuneSelect(this.RuneEquipList[i], false, false);
		}
		this.SetRuneSelect(this.m_SpecialRune1, false, false);
		this.SetRuneSelect(this.m_SpecialRune2, false, false);
	}

	/// <summary>
	/// The requested state is forced to false while the slot's "Active/Empty" child is visible, so
	/// an empty slot never shows as selected. A slot without a "Select" child is left untouched.
	/// </summary>
	private void SetRuneSelect(Transform t, bool bSelect, bool bLock = false)
	{
		Transform transform = t.Find("Active");
		if (transform != null)
		{
			Transform transform2 = transform.Find("Empty");
			if (transform2 != null && transform2.gameObject.activeSelf)
			{
				bSelect = false;
			}
		}
		transform = t.Find("Select");
		if (transform != null)
		{
			transform.gameObject.SetActive(bSelect);
		}
	}

	/// <summary>
	/// Chooses the rune from m_SpecialType: 0 is the ordinary slot at CurSelectIndex, 1 and 2 are
	/// the special runes. The panel is hidden first and shown again only if a rune was found.
	/// m_CurRuneUnit is updated only for a non-null rune, so ShowLevelUpPanel and ShowJieUpPanel
	/// use the last rune that was displayed.
	/// </summary>
	private void InitRightPanel()
	{
		this.RuneLevelUpPanel.SetActive(false);
		SMDRuneDataUnit smdruneDataUnit = null;
		if (this.m_SpecialType == 0)
		{
			smdruneDataUnit = this.RuneData.GetEquipedRuneUnitByIndex(this.CurSelectIndex);
		}
		else if (this.m_SpecialType == 1)
		{
			smdruneDataUnit = this.RuneData.SpecialRune1;
		}
		else if (this.m_SpecialType == 2)
		{
			smdruneDataUnit = this.RuneData.SpecialRune2;
		}
		this.RuneLevelUpPanel.SetActive(smdruneDataUnit != null);
		if (smdruneDataUnit != null)
		{
			this.m_CurRuneUnit = smdruneDataUnit;
			this.InitLevelUpPanel(smdruneDataUnit);
			this.InitJieUpPanel(smdruneDataUnit);
		}
		this.UpdateRedPoint();
	}

	/// <summary>
	/// Fills one rune row and needs rows in both Tab_RuneAttr and Tab_CommonItem; otherwise it
	/// returns untouched. RuneType 3 hides the level. The "Contain" marker follows
	/// EquipedRuneContainAttr for the selected slot.
	/// </summary>
	private void ResetRuneItem(Transform trans, SMDRuneDataUnit vUnit)
	{
		Tab_RuneAttr dataById = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit._Id);
		if (dataById == null)
		{
			return;
		}
		Tab_CommonItem dataById2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(vUnit._Id);
		if (dataById2 == null)
		{
			return;
		}
		Transform transform = trans.Find("SquareItemBig");
		if (transform != null)
		{
			UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(transform.gameObject, true, null);
			if (uiitemCtrl != null)
			{
				CItem citem = uiitemCtrl.Item;
				if (citem == null)
				{
					citem = new CItem();
				}
				citem.CleanUp();
				citem.ItemId = vUnit._Id;
				uiitemCtrl.ChangeItem(citem, this.m_AllPanelBitNum);
				uiitemCtrl.SetBtnOnClickNoneBtn();
			}
		}
		transform = trans.Find("Name");
		if (transform != null)
		{
			UILabel component = transform.GetComponent<UILabel>();
			UIManager.SetLabel(component, dataById2.Name);
			UIManager.SetLabelColorByQuality(component, dataById2.Quality);
		}
		transform = trans.Find("Level");
		if (transform != null)
		{
			if (dataById.RuneType == 3)
			{
				transform.gameObject.SetActive(false);
			}
			else
			{
				transform.gameObject.SetActive(true);
				UILabel component2 = transform.GetComponent<UILabel>();
				UIManager.SetLabel(component2, " LV." + vUnit._Level);
			}
		}
		for (int i = 0; i < dataById.AttrIDList.Count; i++)
		{
			// Attribute labels are children named "Attr0", "Attr1" and so on. A negative attribute
			// id hides the label, and a missing child is skipped.
			transform = trans.Find("Attr" + i);
			if (transform != null)
			{
				bool flag = dataById.AttrIDList[i] >= 0;
				transform.gameObject.SetActive(flag);
				if (flag)
				{
					string text = StrDictionary.GetClientDictionaryString(dataById.AttrIDList[i], new object[0]);
					// Value is base plus per-level increment times (level - 1). Example: base 100,
					// increment 20, level 3 gives 140.
					text += UIManager.GetAttrValueStringIncOrDel(dataById.AttrValueList[i] + dataById.AttrValueIncList[i] * (vUnit.Level - 1), (EPropertyType)dataById.AttrIDList[i]);
					UIManager.SetLabel(transform.GetComponent<UILabel>(), text);
				}
			}
		}
		transform = trans.Find("Contain");
		if (transform != null)
		{
			transform.gameObject.SetActive(this.RuneData.EquipedRuneContainAttr(vUnit.Id, this.CurSelectIndex));
		}
	}

	/// <summary>
	/// Groups runes under children of the table named by their UnlockTowID. A rune is kept only if
	/// it has a Tab_CommonItem row and LevelupType &gt;= 0, and it also needs quality 2–5 with
	/// UnlockTowID &gt;= 0. The two fixed item ids bypass those last checks and go into group "0".
	/// </summary>
	private void InitRuneAllPanel()
	{
		int num = -1;
		Transform transform = null;
		bool flag = true;
		List<Tab_RuneAttr> listData = DataInstance<Tab_RuneAttr>.Instance.ListData;
		int i = 0;
		while (i < listData.Count)
		{
			Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(listData[i].ID);
			if (dataById != null && listData[i].LevelupType >= 0)
			{
				if ((dataById.Quality >= 2u && dataById.Quality <= 5u) || dataById.Id == 161000505 || dataById.Id == 161000515)
				{
					if (listData[i].UnlockTowID >= 0 || dataById.Id == 161000505 || dataById.Id == 161000515)
					{
						if (dataById.Id != 161000505 && dataById.Id != 161000515)
						{
							num = listData[i].UnlockTowID;
						}
						else
						{
							num = 0;
						}
						// flag false means the rune joins an existing group; it becomes true only
						// when the group is created below. AddRuneAllItem uses it to decide
						// whether to fill the template child or clone it.
						flag = false;
						transform = this.RuneAllList.transform.Find(num.ToString());
						if (transform == null)
						{
							transform = UnityEngine.Object.Instantiate<GameObject>(this.RuneAllItemPrefab, this.RuneAllList.transform).transform;
							transform.name = num.ToString();
							Tab_CopySceneTower dataById2 = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(num);
							// A title is shown only if the group id has a tower row and is not the
							// first tower row's id. Otherwise, for the two fixed item ids,
							// dictionary string 2030151 is used.
							if (dataById2 != null && num != DataInstance<Tab_CopySceneTower>.Instance.ListData.First<Tab_CopySceneTower>().Id)
							{
								Transform transform2 = transform.Find("Title");
								if (transform2 != null)
								{
									transform2.gameObject.SetActive(true);
									UIManager.SetLabel(transform2.GetComponent<UILabel>(), dataById2.TowerName);
								}
							}
							else if (dataById.Id == 161000505 || dataById.Id == 161000515)
							{
								Transform transform3 = transform.Find("Title");
								if (transform3 != null)
								{
									transform3.gameObject.SetActive(true);
									UIManager.SetLabel(transform3.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2030151, new object[0]));
								}
							}
							flag = true;
						}
						Transform transform4 = transform.Find("List");
						if (transform4 != null)
						{
							this.AddRuneAllItem(transform4, listData[i].ID, flag);
						}
					}
				}
			}
			i++;
		}
		this.RuneAllList.Reposition();
		this.RuneAllScrollView.ResetPosition();
	}

	/// <summary>
	/// For a new group (bIsNew) the template first child is filled in place; otherwise that first
	/// child is cloned. The entry is named by the item id. The icon comes from
	/// Tab_CommonItemDataAboutSex when it has a row: MenIcon when Sex is 1, WomenIcon otherwise.
	/// Without a row it falls back to the common item icon.
	/// </summary>
	private void AddRuneAllItem(Transform trans, int nId, bool bIsNew)
	{
		Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(nId);
		if (dataById == null)
		{
			return;
		}
		Transform transform = null;
		if (bIsNew)
		{
			transform = trans.GetChild(0);
		}
		else
		{
			transform = UnityEngine.Object.Instantiate<GameObject>(trans.GetChild(0).gameObject, trans).transform;
		}
		transform.name = nId.ToString();
		Transform transform2 = transform.Find("SquareItemBig");
		if (transform2 != null)
		{
			UIItemCtrl uiitemCtrl = base.CheckAndAddComp<UIItemCtrl>(transform2.gameObject, true, null);
			if (uiitemCtrl != null)
			{
				CItem citem = uiitemCtrl.Item;
				if (citem == null)
				{
					citem = new CItem();
				}
				citem.CleanUp();
				citem.ItemId = nId;
				uiitemCtrl.ChangeItem(citem, this.m_AllPanelBitNum);
				uiitemCtrl.SetBtnOnClickNoneBtn();
			}
			Tab_CommonItemDataAboutSex dataById2 = DataInstance<Tab_CommonItemDataAboutSex>.Instance.GetDataById(nId);
			if (dataById2 != null)
			{
				if (GameManager.Instance.PlayerDataPool.AttrData.Sex == 1)
				{
					UIManager.SetSprite(transform2.GetComponent<UISprite>(), dataById2.MenIcon);
				}
				else
				{
					UIManager.SetSprite(transform2.GetComponent<UISprite>(), dataById2.WomenIcon);
				}
			}
			else
			{
				UIManager.SetSprite(transform2.GetComponent<UISprite>(), dataById.Icon);
			}
		}
		transform2 = transform.Find("Name");
		if (transform2 != null)
		{
			UILabel component = transform2.GetComponent<UILabel>();
			UIManager.SetLabel(component, dataById.Name);
			UIManager.SetLabelColorByQuality(component, dataById.Quality);
		}
		transform2 = transform.Find("Label");
		if (transform2 != null)
		{
			UILabel component2 = transform2.GetComponent<UILabel>();
			// Every entry in this list is labelled level 1, whatever the player owns.
			UIManager.SetLabel(component2, " LV.1");
		}
	}

	/// <summary>
	/// Shown only while slot 7 is locked. A progress value of zero or less is replaced by the first
	/// tower's id. The text uses the first tower in list order whose Id exceeds that progress and
	/// has IsUnlockRune set. Example: progress 30 with rows 10, 40 (not unlocking) and 50
	/// (unlocking) picks 50. With no such row the label is hidden.
	/// </summary>
	private void UpdateUnLockDesc()
	{
		if (!this.RuneData.IsEquipedRuneLock(7))
		{
			this.UnLockDesc.gameObject.SetActive(false);
			return;
		}
		this.UnLockDesc.gameObject.SetActive(true);
		int num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.CopySceneTower);
		if (num <= 0)
		{
			num = DataInstance<Tab_CopySceneTower>.Instance.ListData.First<Tab_CopySceneTower>().Id;
		}
		Tab_CopySceneTower tab_CopySceneTower = null;
		List<Tab_CopySceneTower> listData = DataInstance<Tab_CopySceneTower>.Instance.ListData;
		int i = 0;
		while (i < listData.Count)
		{
			if (listData[i].Id > num)
			{
				if (listData[i].IsUnlockRune)
				{
					tab_CopySceneTower = listData[i];
					break;
				}
			}
			i++;
		}
		if (tab_CopySceneTower == null)
		{
			this.UnLockDesc.gameObject.SetActive(false);
			return;
		}
		UIManager.SetLabel(this.UnLockDesc, StrDictionary.GetClientDictionaryString(4901, new object[]
		{
			tab_CopySceneTower.TowerName + tab_CopySceneTower.Name
		}));
	}

	/// <summary>
	/// Recomputes the red point for every ordinary slot and both special slots. It runs after
	/// equips, demounts, level-ups and panel rebuilds.
	/// </summary>
	private void UpdateRedPoint()
	{
		for (int i = 0; i < this.RuneEquipList.Length; i++)
		{
			bool active = !this.RuneData.IsEquipedRuneLock(i);
			SMDRuneDataUnit equipedRuneUnitByIndex = this.RuneData.GetEquipedRuneUnitByIndex(i);
			this.CheckRedPoint(equipedRuneUnitByIndex, this.RuneEquipList[i], i, active);
		}
		this.CheckSpecialRune(1, this.m_SpecialRune1);
		this.CheckSpecialRune(2, this.m_SpecialRune2);
	}

	/// <summary>
	/// A locked slot's point is first turned off. A filled slot shows it when Jie-up is possible,
	/// otherwise when level-up is possible; an empty slot shows it when CanEquip is true for that
	/// index.
	/// </summary>
	private void CheckRedPoint(SMDRuneDataUnit vUnit, Transform nRoot, int nIndex, bool active)
	{
		bool flag = vUnit == null;
		Transform transform = nRoot.Find("RedPoint");
		if (transform != null)
		{
			if (!active)
			{
				transform.gameObject.SetActive(false);
			}
			if (!flag)
			{
				if (this.RuneData.CanJieUp(nIndex))
				{
					transform.gameObject.SetActive(true);
					return;
				}
				transform.gameObject.SetActive(this.RuneData.CanLevelUp(nIndex));
				return;
			}
			else
			{
				transform.gameObject.SetActive(this.RuneData.CanEquip(nIndex));
			}
		}
	}

	/// <summary>
	/// Type 1 maps to index 8 and type 2 to index 9; any other type changes nothing. A filled
	/// special slot follows CanJieUp, then CanLevelUp. An empty one is marked when any bag rune has
	/// the matching RuneType. Example: special slot 2 is empty and the bag holds a RuneType 2 rune,
	/// so the point shows.
	/// </summary>
	private void CheckSpecialRune(int nRuneType, Transform nRoot)
	{
		Transform transform = nRoot.Find("RedPoint");
		if (transform == null)
		{
			return;
		}
		if (nRuneType == 1)
		{
			if (this.RuneData.SpecialRune1 != null)
			{
				if (this.RuneData.CanJieUp(8))
				{
					transform.gameObject.SetActive(true);
					return;
				}
				transform.gameObject.SetActive(this.RuneData.CanLevelUp(8));
				return;
			}
			else
			{
				Tab_RuneAttr tab_RuneAttr = null;
				for (int i = 0; i < this.RuneData.RuneDataBag.Count; i++)
				{
					tab_RuneAttr = DataInstance<Tab_RuneAttr>.Instance.GetDataById(this.RuneData.RuneDataBag[i].Id);
					if (tab_RuneAttr != null && tab_RuneAttr.RuneType == 1)
					{
						transform.gameObject.SetActive(true);
						return;
					}
				}
				transform.gameObject.SetActive(false);
				return;
			}
		}
		if (nRuneType == 2)
		{
			if (this.RuneData.SpecialRune2 != null)
			{
				if (this.RuneData.CanJieUp(9))
				{
					transform.gameObject.SetActive(true);
					return;
				}
				transform.gameObject.SetActive(this.RuneData.CanLevelUp(9));
				return;
			}
			else
			{
				Tab_RuneAttr tab_RuneAttr2 = null;
				for (int j = 0; j < this.RuneData.RuneDataBag.Count; j++)
				{
					tab_RuneAttr2 = DataInstance<Tab_RuneAttr>.Instance.GetDataById(this.RuneData.RuneDataBag[j].Id);
					if (tab_RuneAttr2 != null && tab_RuneAttr2.RuneType == 2)
					{
						transform.gameObject.SetActive(true);
						return;
					}
				}
				transform.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// On Event_ChangeShader the whole screen object is deactivated, which triggers its OnDisable
	/// cleanup.
	/// </summary>
	private void ChangeShader()
	{
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// Refuses with tip 2030150 when the bag already holds 200 or more runes. Otherwise it asks to
	/// demount the rune at CurSelectIndex. It is also the handler for Event_RuneDemount.
	/// </summary>
	private void OnRuneDemount()
	{
		if (this.RuneData.RuneDataBag.Count >= 200)
		{
			MessageTipManager.ShowTips(2030150, new object[0]);
			return;
		}
		CG_DemountRune_Ask cg_DemountRune_Ask = new CG_DemountRune_Ask();
		cg_DemountRune_Ask.Pos = this.CurSelectIndex;
		NetworkSystem.Instance.SendMessage(cg_DemountRune_Ask);
	}

	/// <summary>
	/// Does nothing until a rune has been shown in the right panel. The level-up effect is hidden
	/// so that it appears only when OnLevelUp replays it.
	/// </summary>
	private void ShowLevelUpPanel()
	{
		if (this.m_CurRuneUnit != null)
		{
			UIAnimationUtil.AddPopUIAnimation(2, this.m_LevelUpPanel, false, null, null);
			this.LevelUpEffect.gameObject.SetActive(false);
			this.InitLevelUpPanel(this.m_CurRuneUnit);
		}
	}

	private void HideLevelUpPanel()
	{
		this.m_LevelUpPanel.SetActive(false);
	}

	/// <summary>
	/// Special-slot version of InitRightPanel. If the chosen special slot is empty, it returns with
	/// the panel hidden, without touching m_CurRuneUnit or the red points.
	/// </summary>
	private void InitSpecialRuneLevelUpPanel()
	{
		if (this.m_SpecialType == 1 || this.m_SpecialType == 2)
		{
			this.RuneLevelUpPanel.SetActive(false);
			SMDRuneDataUnit smdruneDataUnit = null;
			if (this.m_SpecialType == 1)
			{
				smdruneDataUnit = this.RuneData.SpecialRune1;
			}
			else if (this.m_SpecialType == 2)
			{
				smdruneDataUnit = this.RuneData.SpecialRune2;
			}
			if (smdruneDataUnit == null)
			{
				return;
			}
			this.RuneLevelUpPanel.SetActive(smdruneDataUnit != null);
			if (smdruneDataUnit != null)
			{
				this.m_CurRuneUnit = smdruneDataUnit;
				this.InitLevelUpPanel(smdruneDataUnit);
				this.InitJieUpPanel(smdruneDataUnit);
			}
			this.UpdateRedPoint();
		}
	}

	/// <summary>
	/// The panel starts in "can level" mode with MaxLevelPanel hidden. It returns early if either
	/// table row is missing. The title is the passive skill name when the rune has one, otherwise
	/// the item name, followed by " LV." and the level. A missing Tab_RuneLevelExp row for the
	/// current level means max level and shows current values only.
	/// </summary>
	private void InitLevelUpPanel(SMDRuneDataUnit vUnit)
	{
		if (vUnit == null)
		{
			return;
		}
		this.LevelUpPanel.SetActive(true);
		this.MaxLevelPanel.SetActive(false);
		Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(vUnit.Id);
		if (dataById == null)
		{
			return;
		}
		Tab_RuneAttr dataById2 = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit.Id);
		if (dataById2 == null)
		{
			return;
		}
		CItem citem = this.RuneItemCtrl.Item;
		if (citem == null)
		{
			citem = new CItem();
		}
		citem.CleanUp();
		citem.ItemId = vUnit.Id;
		this.RuneItemCtrl.ChangeItem(citem, this.m_JieUpOrLevelBitNum);
		Tab_PassiveSkillBase dataById3 = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(dataById2.PassiveSkillID);
		string text = null;
		if (dataById3 == null)
		{
			StringBuilder myStrBuilder = MyStrBuilder.Get();
			myStrBuilder.Append(dataById.Name);
			myStrBuilder.Append(" LV.");
			myStrBuilder.Append(vUnit.Level);
			text = myStrBuilder.ToString();
			MyStrBuilder.Recycle(myStrBuilder);
		}
		else
		{
			StringBuilder myStrBuilder = MyStrBuilder.Get();
			myStrBuilder.Append(dataById3.Name);
			myStrBuilder.Append(" LV.");
			myStrBuilder.Append(vUnit.Level);
			text = myStrBuilder.ToString();
			MyStrBuilder.Recycle(myStrBuilder);
		}
		UIManager.SetLabel(this.RuneName, text);
		UIManager.SetLabelColorByQuality(this.RuneName, dataById.Quality);
		Tab_RuneLevelExp dataById4 = DataInstance<Tab_RuneLevelExp>.Instance.GetDataById(vUnit.Level);
		if (dataById4 == null)
		{
			this.LevelUpPanel.SetActive(false);
			this.MaxLevelPanel.SetActive(true);
			for (int i = 0; i < this.RuneMaxLevel.Length; i++)
			{
				if (dataById3 == null)
				{
					// For runes without a passive skill, each of the two rows shows one attribute
					// and is hidden when the list is too short or the id is negative.
					bool flag = i < dataById2.AttrIDList.Count && dataById2.AttrIDList[i] >= 0;
					this.RuneMaxLevel[i].gameObject.SetActive(flag);
					if (flag)
					{
						string text2 = StrDictionary.GetClientDictionaryString(dataById2.AttrIDList[i], new object[0]);
						// Current value is base + increment × (level - 1) + Jie increment × Jie.
						// Example: base 50, increment 10, level 4, Jie increment 5, Jie 2 gives 50
						// + 30 + 10 = 90.
						string text3 = UIManager.GetAttrValueStringIncOrDel(dataById2.AttrValueList[i] + dataById2.AttrValueIncList[i] * (vUnit.Level - 1) + dataById2.AttrValueJieIncList[i] * vUnit.Jie, (EPropertyType)dataById2.AttrIDList[i]);
						Transform transform = this.RuneMaxLevel[i].Find("Attr");
						if (transform != null)
						{
							UIManager.SetLabel(transform.GetComponent<UILabel>(), text2);
						}
						transform = this.RuneMaxLevel[i].Find("Value");
						if (transform != null)
						{
							UIManager.SetLabel(transform.GetComponent<UILabel>(), text3);
						}
					}
				}
				else if (i == 1)
				{
					// A rune with a passive skill uses only the first row for its skill
					// percentage.
					this.RuneMaxLevel[i].gameObject.SetActive(false);
				}
				else
				{
					string text4 = dataById3.Name;
					// Skill value is (base + level value × (level - 1) + Jie value × Jie) / 10000,
					// shown with "%". Example: 500 + 100 × 2 + 200 × 1 = 900, shown as "0.09%".
					float num = (dataById2.RuneSkillBaseValue + dataById2.RuneSkillLevelValue * (float)(vUnit.Level - 1) + dataById2.RuneSkillJieValue * (float)vUnit.Jie) / 10000f;
					Transform transform = this.RuneMaxLevel[i].Find("Attr");
					if (transform != null)
					{
						UIManager.SetLabel(transform.GetComponent<UILabel>(), text4);
					}
					transform = this.RuneMaxLevel[i].Find("Value");
					if (transform != null)
					{
						UIManager.SetLabel(transform.GetComponent<UILabel>(), num + "%");
					}
				}
			}
			return;
		}
		for (int j = 0; j < this.RuneLevelUp.Length; j++)
		{
			if (dataById3 == null)
			{
				bool flag2 = j < dataById2.AttrIDList.Count && dataById2.AttrIDList[j] >= 0;
				this.RuneLevelUp[j].gameObject.SetActive(flag2);
				if (flag2)
				{
					string text5 = StrDictionary.GetClientDictionaryString(dataById2.AttrIDList[j], new object[0]);
					string text6 = UIManager.GetAttrValueStringIncOrDel(dataById2.AttrValueList[j] + dataById2.AttrValueIncList[j] * (vUnit.Level - 1) + dataById2.AttrValueJieIncList[j] * vUnit.Jie, (EPropertyType)dataById2.AttrIDList[j]);
					Transform transform2 = this.RuneLevelUp[j].Find("Attr");
					if (transform2 != null)
					{
						UIManager.SetLabel(transform2.GetComponent<UILabel>(), text5);
					}
					transform2 = this.RuneLevelUp[j].Find("Value");
					if (transform2 != null)
					{
						UIManager.SetLabel(transform2.GetComponent<UILabel>(), text6);
					}
					transform2 = this.RuneLevelUp[j].Find("Next");
					if (transform2 != null)
					{
						// The next-level value multiplies the increment by the level instead of
						// level - 1. With the earlier example it gives 50 + 40 + 10 = 100.
						text5 = UIManager.GetAttrValueStringIncOrDel(dataById2.AttrValueList[j] + dataById2.AttrValueIncList[j] * vUnit.Level + dataById2.AttrValueJieIncList[j] * vUnit.Jie, (EPropertyType)dataById2.AttrIDList[j]);
						UIManager.SetLabel(transform2.GetComponent<UILabel>(), text5);
					}
				}
			}
			else if (j == 1)
			{
				this.RuneLevelUp[j].gameObject.SetActive(false);
			}
			else
			{
				string text7 = dataById3.Name;
				float num2 = (dataById2.RuneSkillBaseValue + dataById2.RuneSkillLevelValue * (float)(vUnit.Level - 1) + dataById2.RuneSkillJieValue * (float)vUnit.Jie) / 10000f;
				Transform transform3 = this.RuneLevelUp[j].Find("Attr");
				if (transform3 != null)
				{
					UIManager.SetLabel(transform3.GetComponent<UILabel>(), text7);
				}
				StringBuilder myStrBuilder = MyStrBuilder.Get();
				myStrBuilder.Append(num2);
				myStrBuilder.Append("%");
				text = myStrBuilder.ToString();
				MyStrBuilder.Recycle(myStrBuilder);
				transform3 = this.RuneLevelUp[j].Find("Value");
				if (transform3 != null)
				{
					UIManager.SetLabel(transform3.GetComponent<UILabel>(), text);
				}
				transform3 = this.RuneLevelUp[j].Find("Next");
				if (transform3 != null)
				{
					// Next-level skill value likewise uses the current level in place of level -
					// 1.
					num2 = (dataById2.RuneSkillBaseValue + dataById2.RuneSkillLevelValue * (float)vUnit.Level + dataById2.RuneSkillJieValue * (float)vUnit.Jie) / 10000f;
					UIManager.SetLabel(transform3.GetComponent<UILabel>(), num2 + "%");
				}
			}
		}
		// Cost is taken from QualityList at position LevelupType - 1, so LevelupType 1 reads the
		// first entry; LevelupType must be at least 1. Example: owning 80 against a cost of 120
		// shows "80/120", with 80 in ItemQualityColor[5] and the whole text wrapped in
		// ItemQualityColor[2].
		int num3 = dataById4.QualityList[dataById2.LevelupType - 1];
		int money_RuneExp = GameManager.gameManager.PlayerDataPool.Money.GetMoney_RuneExp();
		string text8 = null;
		if (money_RuneExp < num3)
		{
			text8 = ChatTool.SetTextColor(ColorManager.ItemQualityColor[5], money_RuneExp.ToString());
		}
		else
		{
			text8 = money_RuneExp.ToString();
		}
		StringBuilder myStrBuilder2 = MyStrBuilder.Get();
		myStrBuilder2.Append(text8);
		myStrBuilder2.Append("/");
		myStrBuilder2.Append(num3);
		text = myStrBuilder2.ToString();
		MyStrBuilder.Recycle(myStrBuilder2);
		UIManager.SetLabel(this.NeedExp, ChatTool.SetTextColor(ColorManager.ItemQualityColor[2], text));
		// The button uses the same index mapping as OnLevelUpBtnCLick, and the panel's red point
		// mirrors whether it is enabled.
		if (this.m_SpecialType == 0)
		{
			this.LevelUpBtn.isEnabled = this.RuneData.CanLevelUp(this.CurSelectIndex);
		}
		else if (this.m_SpecialType == 1)
		{
			this.LevelUpBtn.isEnabled = this.RuneData.CanLevelUp(8);
		}
		else if (this.m_SpecialType == 2)
		{
			this.LevelUpBtn.isEnabled = this.RuneData.CanLevelUp(9);
		}
		this.LevelUpRedPoint.SetActive(this.LevelUpBtn.isEnabled);
		// Disabling, zeroing tweenFactor and re-enabling makes both tweens replay from their start
		// on every redraw.
		this.m_TweenPosLevelUp1.enabled = false;
		this.m_TweenPosLevelUp2.enabled = false;
		this.m_TweenPosLevelUp1.tweenFactor = 0f;
		this.m_TweenPosLevelUp2.tweenFactor = 0f;
		this.m_TweenPosLevelUp1.enabled = true;
		this.m_TweenPosLevelUp2.enabled = true;
	}

	/// <summary>
	/// Jie-up version of InitLevelUpPanel. A missing Tab_RuneJieExp row for the current Jie means
	/// max Jie and shows MaxJiePanel. The title is dictionary string 2003046 formatted with the
	/// name joined directly to the Jie number, for example "Name3".
	/// </summary>
	private void InitJieUpPanel(SMDRuneDataUnit vUnit)
	{
		if (vUnit == null)
		{
			return;
		}
		this.JieUpPanel.SetActive(true);
		this.MaxJiePanel.SetActive(false);
		Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(vUnit.Id);
		if (dataById == null)
		{
			return;
		}
		Tab_RuneAttr dataById2 = DataInstance<Tab_RuneAttr>.Instance.GetDataById(vUnit.Id);
		if (dataById2 == null)
		{
			return;
		}
		Tab_RuneJieExp dataById3 = DataInstance<Tab_RuneJieExp>.Instance.GetDataById(vUnit.Jie);
		CItem citem = this.RuneItemCtrl2.Item;
		if (citem == null)
		{
			citem = new CItem();
		}
		citem.CleanUp();
		citem.ItemId = vUnit.Id;
		this.RuneItemCtrl2.ChangeItem(citem, this.m_JieUpOrLevelBitNum);
		Tab_PassiveSkillBase dataById4 = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(dataById2.PassiveSkillID);
		if (dataById4 == null)
		{
			UIManager.SetLabel(this.RuneName2, StrDictionary.GetClientDictionaryString(2003046, new object[]
			{
				dataById.Name + vUnit.Jie
			}));
		}
		else
		{
			UIManager.SetLabel(this.RuneName2, StrDictionary.GetClientDictionaryString(2003046, new object[]
			{
				dataById4.Name + vUnit.Jie
			}));
		}
		UIManager.SetLabelColorByQuality(this.RuneName2, dataById.Quality);
		if (dataById3 == null)
		{
			this.JieUpPanel.SetActive(false);
			this.MaxJiePanel.SetActive(true);
			for (int i = 0; i < this.RuneMaxJie.Length; i++)
			{
				if (dataById4 == null)
				{
					bool flag = i < dataById2.AttrIDList.Count && dataById2.AttrIDList[i] >= 0;
					this.RuneMaxJie[i].gameObject.SetActive(flag);
					if (flag)
					{
						string text = ChatTool.SetTextColor(ColorManager.UITextColor[3], StrDictionary.GetClientDictionaryString(dataById2.AttrIDList[i], new object[0]));
						string text2 = ChatTool.SetTextColor(ColorManager.ItemQualityColor[2], UIManager.GetAttrValueStringIncOrDel(dataById2.AttrValueList[i] + dataById2.AttrValueIncList[i] * (vUnit.Level - 1) + dataById2.AttrValueJieIncList[i] * vUnit.Jie, (EPropertyType)dataById2.AttrIDList[i]));
						Transform transform = this.RuneMaxJie[i].Find("Attr");
						if (transform != null)
						{
							UIManager.SetLabel(transform.GetComponent<UILabel>(), text);
						}
						transform = this.RuneMaxJie[i].Find("Value");
						if (transform != null)
						{
							UIManager.SetLabel(transform.GetComponent<UILabel>(), text2);
						}
					}
				}
				else if (i == 1)
				{
					this.RuneMaxJie[i].gameObject.SetActive(false);
				}
				else
				{
					string text3 = ChatTool.SetTextColor(ColorManager.UITextColor[3], dataById4.Name);
					float num = (dataById2.RuneSkillBaseValue + dataById2.RuneSkillLevelValue * (float)(vUnit.Level - 1) + dataById2.RuneSkillJieValue * (float)vUnit.Jie) / 10000f;
					Transform transform = this.RuneMaxJie[i].Find("Attr");
					if (transform != null)
					{
						UIManager.SetLabel(transform.GetComponent<UILabel>(), text3);
					}
					transform = this.RuneMaxJie[i].Find("Value");
					if (transform != null)
					{
						UIManager.SetLabel(transform.GetComponent<UILabel>(), num + "%");
					}
				}
			}
			return;
		}
		for (int j = 0; j < this.RuneJieUp.Length; j++)
		{
			if (dataById4 == null)
			{
				bool flag2 = j < dataById2.AttrIDList.Count && dataById2.AttrIDList[j] >= 0;
				this.RuneJieUp[j].gameObject.SetActive(flag2);
				if (flag2)
				{
					string text4 = ChatTool.SetTextColor(ColorManager.UITextColor[3], StrDictionary.GetClientDictionaryString(dataById2.AttrIDList[j], new object[0]));
					string text5 = ChatTool.SetTextColor(ColorManager.ItemQualityColor[2], UIManager.GetAttrValueStringIncOrDel(dataById2.AttrValueList[j] + dataById2.AttrValueIncList[j] * (vUnit.Level - 1) + dataById2.AttrValueJieIncList[j] * vUnit.Jie, (EPropertyType)dataById2.AttrIDList[j]));
					Transform transform2 = this.RuneJieUp[j].Find("Attr");
					if (transform2 != null)
					{
						UIManager.SetLabel(transform2.GetComponent<UILabel>(), text4);
					}
					transform2 = this.RuneJieUp[j].Find("Value");
					if (transform2 != null)
					{
						UIManager.SetLabel(transform2.GetComponent<UILabel>(), text5);
					}
					transform2 = this.RuneJieUp[j].Find("Next");
					if (transform2 != null)
					{
						// The next value uses Jie + 1. Example: base 50, increment 10, level 4,
						// Jie increment 5, Jie 2 gives 50 + 30 + 15 = 95.
						text4 = UIManager.GetAttrValueStringIncOrDel(dataById2.AttrValueList[j] + dataById2.AttrValueIncList[j] * (vUnit.Level - 1) + dataById2.AttrValueJieIncList[j] * (vUnit.Jie + 1), (EPropertyType)dataById2.AttrIDList[j]);
						UIManager.SetLabel(transform2.GetComponent<UILabel>(), text4);
					}
				}
			}
			else if (j == 1)
			{
				this.RuneJieUp[j].gameObject.SetActive(false);
			}
			else
			{
				string text6 = ChatTool.SetTextColor(ColorManager.UITextColor[3], dataById4.Name);
				float num2 = (dataById2.RuneSkillBaseValue + dataById2.RuneSkillLevelValue * (float)(vUnit.Level - 1) + dataById2.RuneSkillJieValue * (float)vUnit.Jie) / 10000f;
				Transform transform3 = this.RuneJieUp[j].Find("Attr");
				if (transform3 != null)
				{
					UIManager.SetLabel(transform3.GetComponent<UILabel>(), text6);
				}
				transform3 = this.RuneJieUp[j].Find("Value");
				if (transform3 != null)
				{
					UIManager.SetLabel(transform3.GetComponent<UILabel>(), num2 + "%");
				}
				transform3 = this.RuneJieUp[j].Find("Next");
				if (transform3 != null)
				{
					// The next skill value likewise uses Jie + 1 while keeping the level term
					// unchanged.
					num2 = (dataById2.RuneSkillBaseValue + dataById2.RuneSkillLevelValue * (float)(vUnit.Level - 1) + dataById2.RuneSkillJieValue * (float)(vUnit.Jie + 1)) / 10000f;
					UIManager.SetLabel(transform3.GetComponent<UILabel>(), num2 + "%");
				}
			}
		}
		// The CItem filled for RuneItemCtrl2 above is given the number of matching runes in the
		// bag, from GetJieUpRuneListByBag. It is then shown in the material control against the
		// ItemNum required by the current Jie row.
		int num3 = this.RuneData.GetJieUpRuneListByBag(vUnit.Id);
		citem.ItemCount = num3;
		this.m_JieUpItemCtrl.SetNeedCount(dataById3.ItemNum, true, false);
		this.m_JieUpItemCtrl.ChangeItem(citem, this.m_RuneJieUpBitNum);
		this.m_JieUpItemCtrl.SetBtnOnClickNoneBtn();
		// Same index mapping as OnJieUpBtnClick; the Jie-up red point mirrors whether the button
		// is enabled.
		if (this.m_SpecialType == 0)
		{
			this.JieUpBtn.isEnabled = this.RuneData.CanJieUp(this.CurSelectIndex);
		}
		else if (this.m_SpecialType == 1)
		{
			this.JieUpBtn.isEnabled = this.RuneData.CanJieUp(8);
		}
		else if (this.m_SpecialType == 2)
		{
			this.JieUpBtn.isEnabled = this.RuneData.CanJieUp(9);
		}
		this.m_JieUpRedPoint.SetActive(this.JieUpBtn.isEnabled);
		this.m_TweenPosJieUp1.enabled = false;
		this.m_TweenPosJieUp2.enabled = false;
		this.m_TweenPosJieUp1.tweenFactor = 0f;
		this.m_TweenPosJieUp2.tweenFactor = 0f;
		this.m_TweenPosJieUp1.enabled = true;
		this.m_TweenPosJieUp2.enabled = true;
	}

	/// <summary>
	/// Does nothing until a rune has been shown. The Jie-up effect is hidden so that it appears
	/// only when OnLevelUp replays it.
	/// </summary>
	private void ShowJieUpPanel()
	{
		if (this.m_CurRuneUnit != null)
		{
			UIAnimationUtil.AddPopUIAnimation(2, this.m_JieUpPanel, false, null, null);
			this.m_JieUpEffect.SetActive(false);
			this.InitJieUpPanel(this.m_CurRuneUnit);
		}
	}

	private void HideJieUpPanel()
	{
		this.m_JieUpPanel.SetActive(false);
	}

	/// <summary>
	/// Builds two parallel lists, one of names and one of values, over all equipped runes and skips
	/// null entries. Plain runes contribute their first two attribute slots, so AttrIDList needs at
	/// least two entries. Attribute id 55 is prefixed "-" and all others "+". Skill runes add their
	/// skill name and percentage. An empty result shows tip 2030155 instead of the panel.
	/// </summary>
	private void AttrPanelBtnOnClick(GameObject go)
	{
		List<SMDRuneDataUnit> list = new List<SMDRuneDataUnit>();
		list.AddRange(this.RuneData.GetAllEquipRune());
		List<string> list2 = new List<string>();
		List<string> list3 = new List<string>();
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i] != null)
			{
				Tab_RuneAttr dataById = DataInstance<Tab_RuneAttr>.Instance.GetDataById(list[i].Id);
				Tab_RuneLevelExp dataById2 = DataInstance<Tab_RuneLevelExp>.Instance.GetDataById(list[i].Level);
				if (dataById != null)
				{
					Tab_PassiveSkillBase dataById3 = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(dataById.PassiveSkillID);
					if (dataById3 == null)
					{
						for (int j = 0; j < 2; j++)
						{
							if (dataById.AttrIDList[j] >= 0)
							{
								list2.Add(DataInstance<Tab_StrDictionary>.Instance.GetDataById(dataById.AttrIDList[j]).StrDictionary);
								if (dataById.AttrIDList[j] == 55)
								{
									// Values use the same formula as the detail panel: base +
									// increment × (level - 1) + Jie increment × Jie.
									list3.Add("-" + UIManager.GetAttrValueTxt(dataById.AttrValueList[j] + dataById.AttrValueIncList[j] * (list[i].Level - 1) + dataById.AttrValueJieIncList[j] * list[i].Jie, (EPropertyType)dataById.AttrIDList[j], 0));
								}
								else
								{
									list3.Add("+" + UIManager.GetAttrValueTxt(dataById.AttrValueList[j] + dataById.AttrValueIncList[j] * (list[i].Level - 1) + dataById.AttrValueJieIncList[j] * list[i].Jie, (EPropertyType)dataById.AttrIDList[j], 0));
								}
							}
						}
					}
					else
					{
						list2.Add(dataById3.Name);
						list3.Add((dataById.RuneSkillBaseValue + dataById.RuneSkillLevelValue * (float)(list[i].Level - 1) + dataById.RuneSkillJieValue * (float)list[i].Jie) / 10000f + "%");
					}
				}
			}
		}
		if (list2.Count > 0)
		{
			// The attribute tip is always placed at the fixed local position (-345, -130) and
			// titled with dictionary string 2030154.
			Singleton<TipsManager>.Instance.ShowAttrTips(new Vector3(-345f, -130f, 0f), list2, list3, StrDictionary.GetClientDictionaryString(2030154, new object[0]));
		}
		else
		{
			MessageTipManager.ShowTips(2030155, new object[0]);
		}
	}

	/// <summary>
	/// The eight ordinary slot roots. Array positions match the slot numbers and the names given by
	/// InitRuneEquipList.
	/// </summary>
	private Transform[] RuneEquipList = new Transform[8];

	private GameObject[] RuneEffect = new GameObject[0];

	private UILabel UnLockDesc = null;

	private GameObject RuneLevelUpPanel = null;

	private UIItemCtrl RuneItemCtrl = null;

	private UILabel RuneName = null;

	/// <summary>
	/// Two rows in the level-up body. Plain runes fill both; skill runes use only the first.
	/// </summary>
	private Transform[] RuneLevelUp = new Transform[2];

	private Transform[] RuneMaxLevel = new Transform[2];

	private UIButton LevelUpBtn = null;

	private UILabel NeedExp = null;

	private UIItemCtrl RuneItemCtrl2 = null;

	private UILabel RuneName2 = null;

	private Transform[] RuneJieUp = new Transform[2];

	private Transform[] RuneMaxJie = new Transform[2];

	private UIButton JieUpBtn = null;

	private GameObject m_JieUpRedPoint = null;

	private GameObject RuneAllPanel = null;

	private UITable RuneAllList = null;

	private GameObject RuneAllItemPrefab = null;

	private UIScrollView RuneAllScrollView = null;

	private GameObject LevelUpPanel = null;

	private GameObject MaxLevelPanel = null;

	private GameObject JieUpPanel = null;

	private GameObject MaxJiePanel = null;

	private GameObject LevelUpRedPoint = null;

	private GameObject LevelUpEffectPrefab = null;

	private Transform LevelUpEffectRoot = null;

	private GameObject AllUnlockEffectPrefab = null;

	private Transform AllUnlockEffectRoot = null;

	/// <summary>
	/// Filled by InitBind and read by InitClick. Every widget lookup depends on its order.
	/// </summary>
	private AttributeList m_attrlist;

	/// <summary>
	/// -1 means no ordinary slot is selected. Equip, demount and type-0 upgrades all send this
	/// value.
	/// </summary>
	private int CurSelectIndex = -1;

	private GameObject LevelUpEffect = null;

	private GameObject AllUnlockEffect = null;

	private GameObject m_LevelUpPanel = null;

	private Transform m_SpecialRune1 = null;

	private Transform m_SpecialRune2 = null;

	private GameObject m_JieUpPanel = null;

	private UIItemCtrl m_JieUpItemCtrl = null;

	/// <summary>
	/// The rune last shown in the right panel. ShowLevelUpPanel and ShowJieUpPanel redraw from it.
	/// </summary>
	private SMDRuneDataUnit m_CurRuneUnit;

	/// <summary>
	/// 0 targets the ordinary slot at CurSelectIndex; 1 and 2 target the special runes at indices 8
	/// and 9.
	/// </summary>
	private int m_SpecialType = 0;

	private GameObject m_EffectPoint1 = null;

	private GameObject m_EffectObj1 = null;

	private GameObject m_EffectPre1 = null;

	private GameObject m_JieUpEffectPoint = null;

	private GameObject m_JieUpEffectPrefab = null;

	private GameObject m_JieUpEffect = null;

	private GameObject m_SpecialEffectPoint1 = null;

	private GameObject m_SpecialEffectPoint2 = null;

	private GameObject m_SpecialEffectPrefab = null;

	private int m_RuneJieUpBitNum = 0;

	private GameObject m_Special1 = null;

	private GameObject m_Special2 = null;

	private GameObject m_SpecialEffect1 = null;

	private GameObject m_SpecialEffect2 = null;

	/// <summary>
	/// Click-window state shared by the click handlers and RuneUnitClickFunc. It is reset after
	/// each window resolves.
	/// </summary>
	private GameObject m_ClickGameObj = null;

	private int m_ClickCount = 0;

	private int m_SpecialClickCount = 0;

	private bool m_IsSpecialRune = false;

	/// <summary>
	/// True while a 0.24 second click window is open, which stops a second coroutine from starting.
	/// </summary>
	private bool m_bClicking = false;

	private TweenPosition m_TweenPosLevelUp1;

	private TweenPosition m_TweenPosLevelUp2;

	private TweenPosition m_TweenPosJieUp1;

	private TweenPosition m_TweenPosJieUp2;

	private int m_AllPanelBitNum = 0;

	private int m_JieUpOrLevelBitNum = 0;

	/// <summary>
	/// Equal to the bag limit that OnRuneDemount checks.
	/// </summary>
	private const int MaxCount = 200;

	private bool bGuideing = false;

	/// <summary>
	/// Set after the all-runes list is first built, so reopening the panel does not create entries
	/// again.
	/// </summary>
	private bool initRuneAllPanel = false;
}
