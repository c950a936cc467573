/*
 * Drives a "JuHun" screen with a core slot and six equip slots on the left, a recycled bag grid, a
 * decompose panel and a level-up panel, all drawn from GameManager's JuHunData. Awake binds
 * widgets from the attribute list by fixed indices, wires the buttons, creates the effect
 * instances and then calls OnEnable to register event handlers. Clicks do not change local data:
 * they send CG_*_Ask messages, and the registered events (equip, unequip, unlock, decompose,
 * level-up) redraw the left slots, the bag or the level-up panel from JuHunData. The decompose
 * selection lives in DecomposeItemList, is filled by InitDecomposePanel, is toggled by cell clicks
 * and is summed for the exp label. Quality glow effects on the left slots come from a pool keyed
 * by the number stored in each effect's name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common;
using Games.Item;
using Shark;
using UnityEngine;

public class JuHunUILogic : ComponentBase
{
	private UIItemCtrl Core = null;

	private GameObject UnitPrefab = null;

	private UIScrollView ScrollView = null;

	private GameObject DecomposePanel = null;

	private UIGrid DecomposeList = null;

	private UIScrollView DecomposeScrollView = null;

	private GameObject DecomposePrefab = null;

	private UILabel DecomposeExp = null;

	private UILabel DecomposeMaskLabel = null;

	private GameObject DecomposeSp = null;

	private GameObject DecomposeMaskPanel = null;

	private UIButton DecomposeBtn = null;

	private GameObject m_Arrow = null;

	private TweenPosition tp1;

	private TweenPosition tp2;

	private TweenPosition tp3;

	private AttributeList m_attrlist;

	/// <summary>
	/// Slot i shows JuHunData.EquipedJuHunList[i]. A slot whose index is at or past that list's
	/// count is drawn as locked.
	/// </summary>
	private UIItemCtrl[] EquipedList = new UIItemCtrl[6];

	private GameObject LevelUpPanel = null;

	private UIItemCtrl LevelUpCore = null;

	private UIItemCtrl LevelUpEquip = null;

	private UILabel[] LevelUpAttr = new UILabel[4];

	private UILabel LevelUpNeed = null;

	private UILabel LevelUpName = null;

	private UILabel LevelUpLevel = null;

	private GameObject LevelUpMaxLevel = null;

	private UIButton LevelUpBtn = null;

	private Transform LevelUpEffectParent = null;

	private GameObject LevelUpEffectPrefab = null;

	private GameObject LevelUpBg1 = null;

	private GameObject LevelUpBg2 = null;

	private Transform EquipEffectParent = null;

	private GameObject EquipEffectPrefab = null;

	private UILabel Desc = null;

	private GameObject LeftEffectPrefab = null;

	private Transform LeftEffectRoot = null;

	private GameObject DecomposeEffectPrefab = null;

	private Transform DecomposeEffectRoot = null;

	private Transform UnuseEffectRoot = null;

	/// <summary>
	/// Indexed directly by a quality key below 10. GetEffect reads it for equip-slot glows.
	/// </summary>
	private GameObject[] QualityEffectPrefab = new GameObject[6];

	/// <summary>
	/// Indexed by key % 10 for keys of 10 and above, which are the core-slot glows. For example,
	/// key 13 uses entry 3.
	/// </summary>
	private GameObject[] CoreQualityEffectPrefab = new GameObject[6];

	private int OldCount = 0;

	/// <summary>
	/// Highest quality that the decompose panel can preselect. Awake raises stored values below 3
	/// to 3, and the mask buttons accept only 3 to 5.
	/// </summary>
	private int MaskQuily = 3;

	private bool IsShowAll = false;

	/// <summary>
	/// Guids currently chosen for decomposition. InitDecomposePanel rebuilds it,
	/// OnDecomposeUnitClick toggles entries, and DecomposeJuHun sends the list and then empties it.
	/// </summary>
	private List<long> DecomposeItemList = new List<long>();

	/// <summary>
	/// Guid shown in the level-up panel, or -1 when the panel is closed. OnLevelUpBtnClick sends
	/// nothing while it is negative.
	/// </summary>
	private long LevelUpGuid = -1L;

	private GameObject LevelUpEffect = null;

	private GameObject EquipEffect = null;

	private float m_LevelUpOffsetX = -66f;

	private GameObject LeftEffect = null;

	private GameObject DecomposeEffect = null;

	/// <summary>
	/// Glow currently attached to each equip slot. Its GameObject name holds its quality key, so
	/// ResetUnit can tell whether it still matches the slot's item.
	/// </summary>
	private GameObject[] EquipedEffect = new GameObject[6];

	/// <summary>
	/// Glow on the core slot. Its name holds 10 plus the quality, which keeps it apart from
	/// equip-slot keys in the pool.
	/// </summary>
	private GameObject CoreEffect = null;

	/// <summary>
	/// Pool of inactive glows parked under UnuseEffectRoot, keyed by quality key: the quality for
	/// equip slots, 10 plus the quality for the core.
	/// </summary>
	private Dictionary<int, List<GameObject>> m_EffectDic = new Dictionary<int, List<GameObject>>();

	/// <summary>
	/// Read from GameManager on each access, so it always reflects the current player data pool.
	/// </summary>
	private JuHunData JuHunData => GameManager.gameManager.PlayerDataPool.JuHunData;

	/// <summary>
	/// The three bit values are passed to ChangeItem. m_bitNum is used for the left slots and bag
	/// cells, m_bitNum2 for the level-up item, and m_bitNum3 for decompose cells.
	/// </summary>
	private int m_bitNum;

	private int m_bitNum2;

	private int m_bitNum3;

	/// <summary>
	/// Renders bag rows through OnRenderWrapContentRank. Each rendered row holds five item cells.
	/// </summary>
	private UIWrapContentHelper m_RankWrapContentHelp;

	private Transform m_AttrBtn;

	public override void Awake()
	{
		// These must be set before Init, because ResetUnit and ResetBagUnit pass them to
		// ChangeItem.
		m_bitNum = Utils.GetBitNumOfItemShowTypeList(7101);
		m_bitNum2 = Utils.GetBitNumOfItemShowTypeList(7102);
		m_bitNum3 = Utils.GetBitNumOfItemShowTypeList(7103);
		// InitBind must run before InitClick and Init. Both read m_attrlist and the controls that
		// InitBind fills in.
		InitBind();
		InitClick();
		OldCount = JuHunData.JuHunBagList.Count;
		Init();
		// Stored masks below 3 are raised to 3 and saved back before being used.
		if (PlayerPreferenceData.JuHunDecomposeMask < 3)
		{
			PlayerPreferenceData.JuHunDecomposeMask = 3;
		}
		MaskQuily = PlayerPreferenceData.JuHunDecomposeMask;
		IsShowAll = PlayerPreferenceData.JuHunDecomposeShowAll;
		DecomposeSp.SetActive(IsShowAll);
		// Each effect is instantiated once here and afterwards only toggled. SetActive false then
		// true is used elsewhere to restart them.
		LevelUpEffect = UnityEngine.Object.Instantiate(LevelUpEffectPrefab, LevelUpEffectParent);
		LevelUpEffect.SetActive(value: false);
		EquipEffect = UnityEngine.Object.Instantiate(EquipEffectPrefab, EquipEffectParent);
		EquipEffect.SetActive(value: false);
		LeftEffect = UnityEngine.Object.Instantiate(LeftEffectPrefab, LeftEffectRoot);
		DecomposeEffect = UnityEngine.Object.Instantiate(DecomposeEffectPrefab, DecomposeEffectRoot);
		DecomposeEffect.SetActive(value: false);
		// The core and equip slots share handlers: a double click unequips and a single click
		// shows a tip.
		Core.SetDoubleClick(OnEquipUnitDoubleClick, OnEquipUnitClick);
		for (int i = 0; i < EquipedList.Length; i++)
		{
			EquipedList[i].SetDoubleClick(OnEquipUnitDoubleClick, OnEquipUnitClick);
		}
		UIManager.SetLabel(Desc, StrDictionary.GetClientDictionaryString(85007));
		// Calling OnEnable here registers the event handlers and refreshes the bag once setup is
		// complete.
		OnEnable();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// Unregisters the same delegates that OnEnable registered, so no handler remains attached
		// after the object is destroyed.
		OnDisable();
	}

	public override void OnEnable()
	{
		// The bag is refreshed before registering, so it is current even if nothing fires.
		ResetBagSize();
		// Each registration here has a matching UnRegisterEvent in OnDisable. Any handler added
		// here must be added there too, with the same method.
		CEventManager.Instance.RegisterEvent(EEventType.Event_AddNewJuHun, ResetBagSize);
		CEventManager.Instance.RegisterEvent<long>(EEventType.Event_EquipJuHun, OnEquipJuHun);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UnLockJuHunHole, OnUnLockJuHun);
		CEventManager.Instance.RegisterEvent<long>(EEventType.Event_ShowJuHunLevelUpPanel, ShowLevelUpPanel);
		CEventManager.Instance.RegisterEvent<long>(EEventType.Event_JuHunLevelUp, OnLevelUp);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UnEquipJuHun, OnUnEquipJuHun);
		CEventManager.Instance.RegisterEvent(EEventType.Event_JuHunDecompose, OnDecomposeJuHun);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeShader, ChangeShader);
		CEventManager.Instance.RegisterEvent(EEventType.Event_ShowJuHunDecomposePanel, ShowJuHunDecomposePanel);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddNewJuHun, ResetBagSize);
		CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_EquipJuHun, OnEquipJuHun);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UnLockJuHunHole, OnUnLockJuHun);
		CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_ShowJuHunLevelUpPanel, ShowLevelUpPanel);
		CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_JuHunLevelUp, OnLevelUp);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UnEquipJuHun, OnUnEquipJuHun);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_JuHunDecompose, OnDecomposeJuHun);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeShader, ChangeShader);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowJuHunDecomposePanel, ShowJuHunDecomposePanel);
		// Hiding these stops a running effect from being visible the next time the screen is
		// shown.
		LevelUpEffect.SetActive(value: false);
		EquipEffect.SetActive(value: false);
		DecomposeEffect.SetActive(value: false);
	}

	private void InitClick()
	{
		// The button indices follow the prefab's attribute list. Buttons 4 to 6 share one handler,
		// which reads the chosen quality from the clicked object's name.
		UIEventListener.Get(m_attrlist.m_lstUIButton[0].gameObject).onClick = OnGotoComposeUIBtnClick;
		UIEventListener.Get(m_attrlist.m_lstUIButton[1].gameObject).onClick = ShowDecomposePanel;
		UIEventListener.Get(m_attrlist.m_lstUIButton[2].gameObject).onClick = OnCloseDecomposeBtnClick;
		UIEventListener.Get(m_attrlist.m_lstUIButton[3].gameObject).onClick = OnShowAllToggleChange;
		UIEventListener.Get(m_attrlist.m_lstUIButton[4].gameObject).onClick = OnDecomposeMaskBtnClick;
		UIEventListener.Get(m_attrlist.m_lstUIButton[5].gameObject).onClick = OnDecomposeMaskBtnClick;
		UIEventListener.Get(m_attrlist.m_lstUIButton[6].gameObject).onClick = OnDecomposeMaskBtnClick;
		UIEventListener.Get(m_attrlist.m_lstUIButton[7].gameObject).onClick = OnCloseDecomposeMaskPanelBtnClick;
		UIEventListener.Get(m_attrlist.m_lstUIButton[8].gameObject).onClick = OnShowDecomposeMaskPanelBtnClick;
		UIEventListener.Get(m_attrlist.m_lstUIButton[9].gameObject).onClick = OnDecomposeHelpBtnClick;
		UIEventListener.Get(m_attrlist.m_lstUIButton[10].gameObject).onClick = OnDecomposeBtnClick;
		UIEventListener.Get(m_attrlist.m_lstUIButton[11].gameObject).onClick = OnAttrBtnClick;
		UIEventListener.Get(m_attrlist.m_lstUIButton[12].gameObject).onClick = OnLevelPanelClose;
		UIEventListener.Get(m_attrlist.m_lstUIButton[13].gameObject).onClick = OnLevelUpBtnClick;
	}

	public void InitBind()
	{
		m_attrlist = GetAttrList();
		// The GameObject indices are fixed positions in the prefab's list. The fourth attribute
		// label comes from index 62, out of sequence with the others.
		EquipedList[0] = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[40]);
		EquipedList[1] = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[41]);
		EquipedList[2] = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[42]);
		EquipedList[3] = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[43]);
		EquipedList[4] = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[44]);
		EquipedList[5] = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[45]);
		Core = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[0]);
		UICustomWrapContent components = m_attrlist.m_lstGameObj[1].GetComponent<UICustomWrapContent>();
		m_RankWrapContentHelp = UIWrapContentHelper.Create(components);
		m_RankWrapContentHelp.OnRenderEvent = OnRenderWrapContentRank;
		// Uses the same fixed argument as ResetBagSize, which repeats this refresh whenever the
		// bag changes.
		m_RankWrapContentHelp.Refresh(88);
		UnitPrefab = m_attrlist.m_lstGameObj[2];
		ScrollView = m_attrlist.m_lstGameObj[3].GetComponent<UIScrollView>();
		DecomposePanel = m_attrlist.m_lstGameObj[6];
		DecomposeList = m_attrlist.m_lstGameObj[7].GetComponent<UIGrid>();
		DecomposeScrollView = m_attrlist.m_lstGameObj[8].GetComponent<UIScrollView>();
		DecomposePrefab = m_attrlist.m_lstGameObj[9];
		DecomposeExp = m_attrlist.m_lstGameObj[10].GetComponent<UILabel>();
		DecomposeMaskLabel = m_attrlist.m_lstGameObj[11].GetComponent<UILabel>();
		DecomposeSp = m_attrlist.m_lstGameObj[12];
		DecomposeMaskPanel = m_attrlist.m_lstGameObj[13];
		DecomposeBtn = m_attrlist.m_lstGameObj[14].GetComponent<UIButton>();
		m_Arrow = m_attrlist.m_lstGameObj[15];
		LevelUpBg1 = m_attrlist.m_lstGameObj[16];
		LevelUpBg2 = m_attrlist.m_lstGameObj[17];
		LevelUpPanel = m_attrlist.m_lstGameObj[19];
		LevelUpCore = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[20]);
		LevelUpEquip = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[21]);
		LevelUpAttr[0] = m_attrlist.m_lstGameObj[22].GetComponent<UILabel>();
		LevelUpAttr[1] = m_attrlist.m_lstGameObj[23].GetComponent<UILabel>();
		LevelUpAttr[2] = m_attrlist.m_lstGameObj[24].GetComponent<UILabel>();
		LevelUpAttr[3] = m_attrlist.m_lstGameObj[62].GetComponent<UILabel>();
		LevelUpNeed = m_attrlist.m_lstGameObj[25].GetComponent<UILabel>();
		LevelUpName = m_attrlist.m_lstGameObj[26].GetComponent<UILabel>();
		LevelUpLevel = m_attrlist.m_lstGameObj[27].GetComponent<UILabel>();
		LevelUpMaxLevel = m_attrlist.m_lstGameObj[28];
		LevelUpBtn = m_attrlist.m_lstGameObj[29].GetComponent<UIButton>();
		LevelUpEffectParent = m_attrlist.m_lstGameObj[30].transform;
		LevelUpEffectPrefab = m_attrlist.m_lstGameObj[31];
		EquipEffectParent = m_attrlist.m_lstGameObj[32].transform;
		EquipEffectPrefab = m_attrlist.m_lstGameObj[33];
		Desc = m_attrlist.m_lstGameObj[34].GetComponent<UILabel>();
		LeftEffectPrefab = m_attrlist.m_lstGameObj[35];
		LeftEffectRoot = m_attrlist.m_lstGameObj[36].transform;
		DecomposeEffectPrefab = m_attrlist.m_lstGameObj[37];
		DecomposeEffectRoot = m_attrlist.m_lstGameObj[38].transform;
		UnuseEffectRoot = m_attrlist.m_lstGameObj[39].transform;
		QualityEffectPrefab[0] = m_attrlist.m_lstGameObj[46];
		QualityEffectPrefab[1] = m_attrlist.m_lstGameObj[47];
		QualityEffectPrefab[2] = m_attrlist.m_lstGameObj[48];
		QualityEffectPrefab[3] = m_attrlist.m_lstGameObj[49];
		QualityEffectPrefab[4] = m_attrlist.m_lstGameObj[50];
		QualityEffectPrefab[5] = m_attrlist.m_lstGameObj[51];
		CoreQualityEffectPrefab[0] = m_attrlist.m_lstGameObj[52];
		CoreQualityEffectPrefab[1] = m_attrlist.m_lstGameObj[53];
		CoreQualityEffectPrefab[2] = m_attrlist.m_lstGameObj[54];
		CoreQualityEffectPrefab[3] = m_attrlist.m_lstGameObj[55];
		CoreQualityEffectPrefab[4] = m_attrlist.m_lstGameObj[56];
		CoreQualityEffectPrefab[5] = m_attrlist.m_lstGameObj[57];
		tp1 = m_attrlist.m_lstGameObj[58].GetComponent<TweenPosition>();
		tp2 = m_attrlist.m_lstGameObj[59].GetComponent<TweenPosition>();
		tp3 = m_attrlist.m_lstGameObj[60].GetComponent<TweenPosition>();
		m_AttrBtn = m_attrlist.m_lstGameObj[61].transform;
	}

	private void OnEquipJuHun(long lGuid)
	{
		// Reassigns the same button handlers before the panels are redrawn.
		InitClick();
		// The left panel must be redrawn first so that the slot controls already hold the newly
		// equipped item when the loop below searches them by guid.
		InitLeftPanel();
		ResetBagSize();
		if (Core.Item != null && Core.Item.ItemGuid == lGuid)
		{
			EquipEffect.transform.position = Core.transform.position;
			// Turning the effect off and on restarts it at the matched slot. If no slot holds the
			// guid, the effect is neither moved nor replayed.
			EquipEffect.SetActive(value: false);
			EquipEffect.SetActive(value: true);
		}
		else
		{
			for (int i = 0; i < EquipedList.Length; i++)
			{
				if (EquipedList[i].Item != null && EquipedList[i].Item.ItemGuid == lGuid)
				{
					EquipEffect.transform.position = EquipedList[i].transform.position;
					EquipEffect.SetActive(value: false);
					EquipEffect.SetActive(value: true);
					break;
				}
			}
		}
		UIManager.CloseAllTipUI();
	}

	private void OnUnLockJuHun()
	{
		InitLeftPanel();
	}

	private void OnDecomposeJuHun()
	{
		InitLeftPanel();
		ResetBagSize();
		DecomposeEffect.SetActive(value: false);
		DecomposeEffect.SetActive(value: true);
	}

	private void OnUnEquipJuHun()
	{
		InitLeftPanel();
		ResetBagSize();
	}

	private void OnLevelUp(long lGuid)
	{
		SMDJuHunDataUnit equipedUnit = JuHunData.GetEquipedJuHunByGuid(lGuid);
		// A guid that is not equipped must be in the bag, so only the bag needs redrawing.
		// ResetBagSize also fires the red-point event, so both branches fire it.
		if (equipedUnit == null)
		{
			ResetBagSize();
		}
		else
		{
			InitLeftPanel();
			CEventManager.Instance.FireEvent(EEventType.Event_JuHunTabShowRedPoint);
		}
		// Redraws the level-up panel with the new level before the level-up effect is replayed.
		InitLevelUpPanel(lGuid);
		MessageTipManager.ShowTips(85010);
		LevelUpEffect.SetActive(value: false);
		LevelUpEffect.SetActive(value: true);
	}

	public void OnDecomposeUnitClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(go);
		if (itemCtrl == null)
		{
			return;
		}
		if (itemCtrl.Item == null)
		{
			return;
		}
		// Negative guids are ignored, so placeholder cells cannot be selected.
		if (itemCtrl.Item.ItemGuid < 0)
		{
			return;
		}
		if (itemCtrl.IsSelect)
		{
			DecomposeItemList.Remove(itemCtrl.Item.ItemGuid);
			itemCtrl.SetSelect(false);
		}
		else
		{
			// The Contains check keeps each guid at most once, even if a cell was preselected
			// without its selection flag being in step.
			if (!DecomposeItemList.Contains(itemCtrl.Item.ItemGuid))
			{
				DecomposeItemList.Add(itemCtrl.Item.ItemGuid);
			}
			itemCtrl.SetSelect(true);
		}
		// Recomputes the exp total and button state after every toggle.
		ResetDecomposeExp();
	}

	public void OnShowAllToggleChange(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		IsShowAll = !IsShowAll;
		PlayerPreferenceData.JuHunDecomposeShowAll = IsShowAll;
		DecomposeSp.SetActive(IsShowAll);
		// Rebuilds the list, because the show-all flag decides whether CanDecomposeUnit hides or
		// shows units that are not preselected.
		InitDecomposePanel();
	}

	public void OnDecomposeBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (DecomposeItemList.Count <= 0)
		{
			return;
		}
		long rareGuid = -1L;
		// Only the first rare guid in the selection is named in the confirmation text.
		for (int i = 0; i < DecomposeItemList.Count; i++)
		{
			if (JuHunData.IsRareJuHun(DecomposeItemList[i]))
			{
				rareGuid = DecomposeItemList[i];
				break;
			}
		}
		// A rare selection goes through an OK/Cancel box whose OK callback is DecomposeJuHun. If
		// that guid is not in the bag, or its item row is missing, neither the box nor the request
		// happens.
		if (rareGuid > 0)
		{
			SMDJuHunDataUnit rareUnit = JuHunData.GetJuHunInBagByGuid(rareGuid);
			if (rareUnit != null)
			{
				Tab_CommonItem itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(rareUnit.Id);
				if (itemData != null)
				{
					StringBuilder stringBuilder = MyStrBuilder.Get();
					stringBuilder.Append("[");
					stringBuilder.Append(Utils.GetItemNameColor(itemData.Quality));
					stringBuilder.Append("]");
					stringBuilder.Append(itemData.Name);
					stringBuilder.Append("[-]");
					string itemName = stringBuilder.ToString();
					MyStrBuilder.Recycle(stringBuilder);
					string msg = StrDictionary.GetClientDictionaryString(85016, itemName);
					MessageBoxLogic.OpenOKCancelBox(msg, null, DecomposeJuHun);
				}
			}
		}
		else
		{
			DecomposeJuHun();
		}
	}

	private void DecomposeJuHun()
	{
		CG_DecomposeJuHun_Ask ask = new CG_DecomposeJuHun_Ask();
		// The guids are copied into the request before the list is cleared, so clearing does not
		// affect the message.
		ask.List.AddRange(DecomposeItemList);
		NetworkSystem.Instance.SendMessage(ask);
		DecomposeItemList.Clear();
		OnCloseDecomposeBtnClick(gameObject);
		GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
		GameManager.gameManager.SoundManager.PlaySoundEffect(23008, 1f);
	}

	public void OnDecomposeMaskBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// The button's GameObject name must be an integer from 3 to 5. For example, "4" sets the
		// mask to 4, saves it, rebuilds the preselection, and closes the dropdown with the arrow
		// reset.
		if (!int.TryParse(go.name, out var quality))
		{
			return;
		}
		if (quality < 3 || quality > 5)
		{
			return;
		}
		MaskQuily = quality;
		PlayerPreferenceData.JuHunDecomposeMask = MaskQuily;
		InitDecomposePanel();
		DecomposeMaskPanel.SetActive(value: false);
		m_Arrow.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
	}

	public void OnShowDecomposeMaskPanelBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		DecomposeMaskPanel.SetActive(value: true);
		// The arrow is rotated 180 degrees while the dropdown is open and reset to 0 when it
		// closes.
		m_Arrow.transform.localEulerAngles = new Vector3(0f, 0f, 180f);
	}

	public void OnCloseDecomposeMaskPanelBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		DecomposeMaskPanel.SetActive(value: false);
		m_Arrow.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
	}

	public void OnCloseDecomposeBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
		DecomposePanel.SetActive(value: false);
	}

	public void OnDecomposeHelpBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		string clientDictionaryString = StrDictionary.GetClientDictionaryString(85000);
		string clientDictionaryString2 = StrDictionary.GetClientDictionaryString(85001);
		HelpTipsUI.OpenWaitBox(clientDictionaryString2, clientDictionaryString);
	}

	public void OnAttrBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		ShowAttrPanel();
	}

	public void OnGotoComposeUIBtnClick(GameObject go)
	{
		// The tab event is fired in the callback so that it reaches the UI after it has been
		// shown.
		UIManager.ShowUI(UIInfo.DiamondCompoundUI, delegate
		{
			CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondCompoundPanelActiveTab, 4);
		});
	}

	public void OnLevelUpBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// Sends a request only while the panel holds a guid that CanLevelUp accepts. The result
		// returns through Event_JuHunLevelUp to OnLevelUp.
		if (LevelUpGuid >= 0 && JuHunData.CanLevelUp(LevelUpGuid))
		{
			CG_LevelUpJuHun_Ask ask = new CG_LevelUpJuHun_Ask();
			ask.Guid = LevelUpGuid;
			NetworkSystem.Instance.SendMessage(ask);
		}
	}

	private void OnLevelPanelClose(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
		LevelUpPanel.SetActive(value: false);
		// Resetting to -1 makes later level-up clicks do nothing until the panel is opened again.
		LevelUpGuid = -1L;
	}

	public void OnBagUnitDoubleClick(GameObject go)
	{
		UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(go);
		if (itemCtrl == null)
		{
			return;
		}
		if (itemCtrl.Item == null)
		{
			return;
		}
		// With showTips true, a failed check shows its own message, and no request is sent.
		if (!JuHunData.CanEquipJuHunData(itemCtrl.Item.ItemGuid, showTips: true))
		{
			return;
		}
		CG_EquipJuHun_Ask ask = new CG_EquipJuHun_Ask();
		ask.Guid = itemCtrl.Item.ItemGuid;
		NetworkSystem.Instance.SendMessage(ask);
		UIManager.CloseAllTipUI();
	}

	private void OnBagUnitClick(GameObject obj)
	{
		UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(obj);
		if (itemCtrl == null || itemCtrl.Item == null)
		{
			return;
		}
		Tab_JuHunAttr attrData = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(itemCtrl.Item.ItemId);
		// Items without a Tab_JuHunAttr row get no tip.
		if (attrData == null)
		{
			return;
		}
		bool isLeft = true;
		// Tip placement works in UIRoot local space. Right of centre, the tip moves 40 left and is
		// anchored right; otherwise it moves 40 right. It always moves 40 up. For example, x=120
		// becomes 80 with isLeft false, and x=-120 becomes -80.
		Vector3 localPos = UIRoot.list[0].transform.InverseTransformPoint(obj.transform.position);
		if (localPos.x > 0f)
		{
			localPos.x -= 40f;
			isLeft = false;
		}
		else
		{
			localPos.x += 40f;
		}
		localPos.y += 40f;
		TipsManager.Instance.ShowCommonItemTips(itemCtrl.Item, isLeft, localPos);
	}

	public void OnEquipUnitDoubleClick(GameObject go)
	{
		UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(go);
		if (itemCtrl == null)
		{
			return;
		}
		if (itemCtrl.Item == null)
		{
			return;
		}
		// Only an item that CanUnEquipJuHun accepts produces an unequip request. Otherwise the
		// double click does nothing.
		if (JuHunData.CanUnEquipJuHun(itemCtrl.Item.ItemGuid))
		{
			CG_UnEquipJuHun_Ask ask = new CG_UnEquipJuHun_Ask();
			ask.Guid = itemCtrl.Item.ItemGuid;
			NetworkSystem.Instance.SendMessage(ask);
			UIManager.CloseAllTipUI();
		}
	}

	private void OnEquipUnitClick(GameObject obj)
	{
		UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(obj);
		if (itemCtrl == null || itemCtrl.Item == null)
		{
			return;
		}
		Tab_JuHunAttr attrData = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(itemCtrl.Item.ItemId);
		if (attrData == null)
		{
			return;
		}
		bool isLeft = true;
		// Uses the same placement rule as OnBagUnitClick.
		Vector3 localPos = UIRoot.list[0].transform.InverseTransformPoint(obj.transform.position);
		if (localPos.x > 0f)
		{
			localPos.x -= 40f;
			isLeft = false;
		}
		else
		{
			localPos.x += 40f;
		}
		localPos.y += 40f;
		TipsManager.Instance.ShowCommonItemTips(itemCtrl.Item, isLeft, localPos);
	}

	private void Init()
	{
		InitLeftPanel();
		ResetBagSize();
	}

	private void InitLeftPanel()
	{
		for (int i = 0; i < EquipedList.Length; i++)
		{
			// Equip slots use indices 0 to 5, and the core uses -1, which ResetUnit treats as the
			// core.
			ResetUnit(EquipedList[i], i);
		}
		ResetUnit(Core, -1);
	}

	private void ResetUnit(UIItemCtrl ctrl, int nIndex)
	{
		SMDJuHunDataUnit unit = null;
		// A slot index at or past the equipped list's count yields a null unit, which is drawn as
		// locked.
		if (nIndex >= 0 && nIndex < JuHunData.EquipedJuHunList.Count)
		{
			unit = JuHunData.EquipedJuHunList[nIndex];
		}
		else if (nIndex < 0)
		{
			unit = JuHunData.JuHunCoreUnit;
		}
		Tab_CommonItem itemData = null;
		if (unit != null)
		{
			itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(unit.Id);
		}
		// There are three states: locked (no unit), empty (a unit whose guid is at most 0) and
		// equipped (a positive guid). Only an equipped unit can show a name, a glow or a level-up
		// red point.
		bool isLocked = unit == null;
		bool isEmpty = unit != null && unit.Guid <= 0;
		bool isEquiped = unit != null && unit.Guid > 0;
		bool canLevelUp = isEquiped && JuHunData.CanLevelUp(unit.Guid);
		Transform root = ctrl.transform;
		Transform child = root.Find("QualityIcon");
		if (isLocked || isEmpty)
		{
			ctrl.ChangeItem(null);
		}
		else
		{
			CItem cItem = new CItem();
			cItem.ItemId = unit.Id;
			cItem.ItemGuid = unit.Guid;
			cItem.WuHunLvl = unit.Level;
			ctrl.ChangeItem(cItem, m_bitNum);
			ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			// The quality sprite name is "quality_" plus the item's quality. The icon is only set
			// in this branch.
			child.gameObject.SetActive(value: true);
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append("quality_");
			stringBuilder.Append(cItem.GetQuality());
			string spriteName = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			child.GetComponent<UISprite>().spriteName = spriteName;
		}
		child = root.Find("Name");
		if (child != null)
		{
			child.gameObject.SetActive(isEquiped);
			if (isEquiped && itemData != null)
			{
				UILabel component = child.GetComponent<UILabel>();
				string prefix = Utils.GetFellowNameColor(itemData.Quality);
				UIManager.SetLabel(component, prefix + itemData.Name);
			}
		}
		// A locked slot also gets an empty label, because GetLevelString returns an empty string
		// for a null unit.
		ctrl.SetCountLabel(isEmpty ? "" : GetLevelString(unit));
		child = root.Find("Panel/Lock");
		if (child != null)
		{
			child.gameObject.SetActive(isLocked);
			if (unit == null)
			{
				Transform unLockLevel = child.Find("UnLockLevel");
				if (unLockLevel != null)
				{
					// The unlock label is filled only for a missing unit, using the value from
					// GetUnLockLevel for this slot index.
					UIManager.SetLabel(unLockLevel.GetComponent<UILabel>(), GetUnLockLevel(nIndex));
				}
			}
		}
		if (nIndex >= 0)
		{
			child = root.Find("Panel/RedPoint");
			if (child != null)
			{
				// The red point shows when the equipped item can level up, or when the slot is
				// empty and a normal item can be equipped.
				child.gameObject.SetActive(canLevelUp || (isEmpty && JuHunData.CanEquipJuHunNormal()));
			}
			if (EquipedEffect[nIndex] != null)
			{
				// The existing glow's name is its quality. If the slot's item is gone or its
				// quality differs, the glow goes back to the pool. For example, glow "4" on a slot
				// now holding a quality-5 item is recycled, and a "5" glow is fetched below.
				int.TryParse(EquipedEffect[nIndex].name, out var effectQuality);
				if (itemData == null || effectQuality != itemData.Quality)
				{
					RecycleEffect(EquipedEffect[nIndex]);
					EquipedEffect[nIndex] = null;
				}
			}
			// Only equipped items of quality 2 to 5 get a glow.
			if (EquipedEffect[nIndex] == null && itemData != null && isEquiped && itemData.Quality >= 2 && itemData.Quality <= 5)
			{
				GameObject effect = GetEffect(itemData.Quality);
				effect.transform.parent = root;
				effect.transform.localPosition = Vector3.zero;
				effect.transform.localScale = Vector3.one;
				effect.transform.name = itemData.Quality.ToString();
				EquipedEffect[nIndex] = effect;
			}
		}
		else
		{
			child = root.Find("Panel/RedPoint");
			if (child != null)
			{
				child.gameObject.SetActive(canLevelUp || (isEmpty && JuHunData.CanEquipJuHunCore()));
			}
			if (CoreEffect != null)
			{
				int.TryParse(CoreEffect.name, out var coreEffectQuality);
				// The core glow key is 10 plus the quality. For example, a quality-3 core expects
				// a glow named "13".
				if (itemData == null || coreEffectQuality != 10 + itemData.Quality)
				{
					RecycleEffect(CoreEffect);
					CoreEffect = null;
				}
			}
			if (!(CoreEffect != null) && itemData != null && isEquiped && itemData.Quality >= 2 && itemData.Quality <= 5)
			{
				// GetEffect maps key 13 to CoreQualityEffectPrefab[3] through the modulo.
				GameObject effect2 = GetEffect(10 + itemData.Quality);
				effect2.transform.parent = root;
				effect2.transform.localPosition = Vector3.zero;
				effect2.transform.localScale = Vector3.one;
				effect2.transform.name = (itemData.Quality + 10).ToString();
				CoreEffect = effect2;
			}
		}
	}

	private void OnRenderWrapContentRank(GameObject vObj, int nIndex)
	{
		for (int i = 0; i < 5; i++)
		{
			// Cell index = row * 5 + column. For example, row 3, child 2 gives cell 17, and the
			// cell's name is set to that number.
			int num = nIndex * 5 + i;
			GameObject gameObject = vObj.transform.GetChild(i).gameObject;
			gameObject.name = num.ToString();
			UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(gameObject);
			ResetBagUnit(ctrl, num);
		}
	}

	private void ResetBagSize()
	{
		m_RankWrapContentHelp.Refresh(88);
		CEventManager.Instance.FireEvent(EEventType.Event_JuHunTabShowRedPoint);
	}

	private void ResetBagUnit(UIItemCtrl ctrl, int nIndex)
	{
		SMDJuHunDataUnit unit = null;
		// Cells past the bag's count are drawn empty.
		if (nIndex >= 0 && nIndex < JuHunData.JuHunBagList.Count)
		{
			unit = JuHunData.JuHunBagList[nIndex];
		}
		Tab_CommonItem itemData = null;
		if (unit != null)
		{
			itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(unit.Id);
		}
		bool isEmpty = unit == null;
		if (isEmpty)
		{
			ctrl.ChangeItem(null);
		}
		else
		{
			CItem cItem = new CItem();
			cItem.ItemId = unit.Id;
			cItem.ItemGuid = unit.Guid;
			cItem.WuHunLvl = unit.Level;
			ctrl.ChangeItem(cItem, m_bitNum);
			ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			// A cell whose item could be equipped now shows the better-item effect and has its
			// m_Combat object switched on.
			bool canEquip = JuHunData.CanEquipJuHunData(unit.Guid, showTips: false);
			ctrl.ShowBetterEffect(canEquip);
			if (canEquip)
			{
				ctrl.m_Combat.gameObject.SetActive(canEquip);
			}
		}
		Transform transform = ctrl.transform;
		Transform transform2 = transform.Find("ItemName");
		if (transform2 != null)
		{
			transform2.gameObject.SetActive(!isEmpty);
			if (!isEmpty && itemData != null)
			{
				string itemNameColor = Utils.GetItemNameColor(itemData.Quality);
				UIManager.SetLabel(transform2.GetComponent<UILabel>(), "[" + itemNameColor + "]" + itemData.Name);
			}
		}
		ctrl.SetCountLabel(isEmpty ? "" : GetLevelString(unit));
		// Handlers are reassigned on every render because the wrap content reuses cells for
		// different rows.
		ctrl.SetDoubleClick(OnBagUnitDoubleClick, OnBagUnitClick);
	}

	private void ShowDecomposePanel(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		UIAnimationUtil.AddPopUIAnimation(1, DecomposePanel);
		for (int i = 0; i < EquipedList.Length; i++)
		{
			// The equip slots' item clicks are cleared while the decompose panel opens.
			EquipedList[i].ClearItemClick();
		}
		UIManager.CloseAllTipUI();
		InitDecomposePanel();
	}

	private void InitDecomposePanel()
	{
		DecomposeItemList.Clear();
		int count = JuHunData.JuHunBagList.Count;
		// Cell count = bag count plus 30, capped at 440, then rounded up to a multiple of 6, and
		// never fewer than the existing children. For example, a bag of 25 gives 55, which rounds
		// up to 60.
		count = Mathf.Min(440, count + 30);
		int remainder = count % 6;
		if (remainder > 0)
		{
			count += 6 - remainder;
		}
		count = Mathf.Max(count, DecomposeList.transform.childCount);
		int childIndex = 0;
		for (int i = 0; i < count; i++)
		{
			GameObject gameObject = null;
			if (childIndex < DecomposeList.transform.childCount)
			{
				gameObject = DecomposeList.transform.GetChild(childIndex).gameObject;
			}
			if (gameObject == null)
			{
				gameObject = UnityEngine.Object.Instantiate(DecomposePrefab, DecomposeList.transform);
			}
			childIndex++;
			if (i >= JuHunData.JuHunBagList.Count)
			{
				ResetDecomposeUnit(gameObject.transform, null, bSelect: false);
			}
			else
			{
				SMDJuHunDataUnit unit = JuHunData.JuHunBagList[i];
				int state = CanDecomposeUnit(unit, IsShowAll);
				if (state < 0)
				{
					// A hidden unit does not use up a cell: the child index is stepped back, so
					// visible units pack together.
					childIndex--;
					continue;
				}
				if (state == 0)
				{
					ResetDecomposeUnit(gameObject.transform, unit, bSelect: false);
				}
				else
				{
					ResetDecomposeUnit(gameObject.transform, unit, bSelect: true);
					// Preselected units go straight into DecomposeItemList, so the exp total and
					// button state reflect them at once.
					DecomposeItemList.Add(unit.Guid);
				}
			}
			UIEventListener.Get(gameObject).onClick = OnDecomposeUnitClick;
		}
		// Any children left over from a larger earlier list are blanked rather than destroyed.
		for (; childIndex < DecomposeList.transform.childCount; childIndex++)
		{
			ResetDecomposeUnit(DecomposeList.transform.GetChild(childIndex), null, bSelect: false);
		}
		DecomposeList.Reposition();
		DecomposeScrollView.ResetPosition();
		ResetDecomposeExp();
		UIManager.SetLabel(DecomposeMaskLabel, StrDictionary.GetClientDictionaryString(2003281, Utils.GetQualityName(MaskQuily)));
	}

	private void ResetDecomposeUnit(Transform trans, SMDJuHunDataUnit vUnit, bool bSelect)
	{
		bool isEmpty = vUnit == null;
		UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(trans.gameObject);
		if (itemCtrl == null)
		{
			return;
		}
		// The selection is cleared first so that a reused cell never keeps an earlier selection.
		itemCtrl.SetSelect(false);
		if (isEmpty)
		{
			itemCtrl.ChangeItem(null);
			return;
		}
		CItem iCaseItem = new CItem
		{
			ItemId = vUnit.Id,
			ItemGuid = vUnit.Guid
		};
		itemCtrl.ChangeItem(iCaseItem, m_bitNum3);
		itemCtrl.SetCountLabel(GetLevelString(vUnit));
		itemCtrl.SetSelect(bSelect);
	}

	/// <summary>
	/// Returns -1 to hide the unit, 0 to show it unselected, or 1 to show it preselected. Only
	/// attribute types 0 and 3 are listed, and a unit with a negative LevelupType is always
	/// preselected.
	/// </summary>
	private int CanDecomposeUnit(SMDJuHunDataUnit vUnit, bool bShowAll)
	{
		Tab_JuHunAttr attrData = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(vUnit.Id);
		if (attrData == null)
		{
			return -1;
		}
		if (attrData.Type != 3 && attrData.Type != 0)
		{
			return -1;
		}
		if (attrData.LevelupType < 0)
		{
			return 1;
		}
		Tab_CommonItem itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(vUnit.Id);
		if (itemData == null)
		{
			return -1;
		}
		// A unit above the mask quality is never preselected. It is shown only while show-all is
		// on.
		if (itemData.Quality > MaskQuily)
		{
			if (IsShowAll)
			{
				return 0;
			}
			return -1;
		}
		bool foundSelf = false;
		for (int i = 0; i < JuHunData.JuHunBagList.Count; i++)
		{
			SMDJuHunDataUnit other = JuHunData.JuHunBagList[i];
			if (vUnit.Guid == other.Guid)
			{
				foundSelf = true;
				continue;
			}
			Tab_JuHunAttr otherAttrData = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(other.Id);
			if (otherAttrData == null)
			{
				continue;
			}
			Tab_CommonItem otherItemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(other.Id);
			if (otherItemData == null)
			{
				continue;
			}
			// A unit is preselected if another bag unit shares an attribute id and has higher
			// quality, or has equal quality and appears earlier in the bag. For equal-quality A
			// then B, only B is preselected, so one copy remains.
			if (HaveSameAttr(attrData, otherAttrData))
			{
				if (itemData.Quality < otherItemData.Quality)
				{
					return 1;
				}
				if (!foundSelf && itemData.Quality == otherItemData.Quality)
				{
					return 1;
				}
			}
		}
		// A unit with no better duplicate is shown unselected only when show-all is on.
		if (bShowAll)
		{
			return 0;
		}
		return -1;
	}

	private void ResetDecomposeExp()
	{
		int addExp = 0;
		for (int i = 0; i < DecomposeItemList.Count; i++)
		{
			// The total is summed per selected guid. The label shows the current exp followed by
			// "+total" in green when the total is positive.
			addExp += JuHunData.GetJuHunDecomposeExp(DecomposeItemList[i]);
		}
		int money_JuHunExp = GameManager.gameManager.PlayerDataPool.Money.GetMoney_JuHunExp();
		UIManager.SetLabel(DecomposeExp, ChatTool.SetTextColor("[FBFFFF]", money_JuHunExp + ChatTool.SetTextColor("[34BA45]", (addExp > 0) ? ("+" + addExp) : "")));
		// The decompose button is enabled only when the selection is worth some exp.
		DecomposeBtn.isEnabled = addExp > 0;
	}

	private string GetLevelString(SMDJuHunDataUnit vUnit)
	{
		if (vUnit == null)
		{
			return "";
		}
		Tab_JuHunAttr attrData = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(vUnit.Id);
		if (attrData == null)
		{
			return "";
		}
		// Items that cannot be levelled get no level text. Others show "Lv." followed by the
		// level.
		if (attrData.LevelupType < 0)
		{
			return "";
		}
		return $"Lv.{vUnit.Level}";
	}

	private bool HaveSameAttr(Tab_JuHunAttr vData1, Tab_JuHunAttr vData2)
	{
		for (int i = 0; i < vData1.AttrIDList.Count; i++)
		{
			// A negative id marks an unused attribute slot and never counts as a match.
			if (vData1.AttrIDList[i] < 0)
			{
				continue;
			}
			for (int j = 0; j < vData2.AttrIDList.Count; j++)
			{
				if (vData2.AttrIDList[j] >= 0 && vData1.AttrIDList[i] == vData2.AttrIDList[j])
				{
					return true;
				}
			}
		}
		return false;
	}

	private void ShowAttrPanel()
	{
		// The fixed ids with zero values set the order of the tip. Ids found in items but missing
		// from this list are appended after them.
		List<int> attrIds = new List<int>
		{
			30,
			31,
			0,
			86,
			83,
			82,
			88,
			85,
			54,
			55,
			60,
			61,
			53,
			283,
			9,
			10
		};
		List<long> attrValues = new List<long>
		{
			0L, 0L, 0L, 0L, 0L, 0L, 0L, 0L, 0L, 0L,
			0L, 0L, 0L, 0L, 0L, 0L
		};
		SMDJuHunDataUnit unit = JuHunData.JuHunCoreUnit;
		if (unit != null && unit.Guid > 0)
		{
			Tab_JuHunAttr data = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(unit.Id);
			for (int i = 0; i < data.AttrIDList.Count; i++)
			{
				if (data.AttrIDList[i] < 0)
				{
					continue;
				}
				// Value at level L = base + inc*(L-1) + range*(L-1)*L/2, truncated to int. For
				// example, base 100, inc 10, range 2 at L=3 gives 100+20+6 = 126.
				int value = (int)(data.AttrValueList[i] + data.AttrValueIncList[i] * (unit.Level - 1) + data.AttrValueIncRangeList[i] * (unit.Level - 1) * unit.Level / 2f);
				// FindIndex runs immediately, so the lambda reads the current i.
				int pos = attrIds.FindIndex((int a) => a == data.AttrIDList[i]);
				if (pos >= 0)
				{
					attrValues[pos] += value;
				}
				else
				{
					attrIds.Add(data.AttrIDList[i]);
					attrValues.Add(value);
				}
			}
		}
		for (int j = 0; j < JuHunData.EquipedJuHunList.Count; j++)
		{
			unit = JuHunData.EquipedJuHunList[j];
			// Skips empty slots, which hold a unit whose guid is at most 0.
			if (unit == null || unit.Guid <= 0)
			{
				continue;
			}
			Tab_JuHunAttr data = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(unit.Id);
			for (int i = 0; i < data.AttrIDList.Count; i++)
			{
				if (data.AttrIDList[i] < 0)
				{
					continue;
				}
				int value = (int)(data.AttrValueList[i] + data.AttrValueIncList[i] * (unit.Level - 1) + data.AttrValueIncRangeList[i] * (unit.Level - 1) * unit.Level / 2f);
				int pos = attrIds.FindIndex((int a) => a == data.AttrIDList[i]);
				if (pos >= 0)
				{
					attrValues[pos] += value;
				}
				else
				{
					attrIds.Add(data.AttrIDList[i]);
					attrValues.Add(value);
				}
			}
		}
		// Zero totals are removed from the back so that the indices of the remaining entries stay
		// valid.
		for (int k = attrValues.Count - 1; k >= 0; k--)
		{
			if (attrValues[k] == 0)
			{
				attrIds.RemoveAt(k);
				attrValues.RemoveAt(k);
			}
		}
		if (attrIds.Count > 0)
		{
			string msg = StrDictionary.GetClientDictionaryString(85018);
			// The tip is placed 28 left of and 158 above the attribute button's local position.
			Singleton<TipsManager>.Instance.ShowAttrTips(new Vector3(m_AttrBtn.localPosition.x - 28f, m_AttrBtn.localPosition.y + 158f, 0f), attrIds, attrValues, msg);
		}
		else
		{
			// When no attribute has a non-zero total, a message tip is shown instead of the
			// attribute tip.
			MessageTipManager.ShowTips(85019);
		}
	}

	private string GetUnLockLevel(int index)
	{
		int level = 0;
		// The core (-1) and slot 5 show 320, and slots 2 to 4 show 305, 310 and 315. Slots 0 and 1
		// fall through to 0. Utils.Ji is appended to the number.
		if (index < 0)
		{
			level = 320;
		}
		else if (index == 2)
		{
			level = 305;
		}
		else if (index == 3)
		{
			level = 310;
		}
		else if (index == 4)
		{
			level = 315;
		}
		else if (index == 5)
		{
			level = 320;
		}
		return level + Utils.Ji;
	}

	private void ShowLevelUpPanel(long lGuid)
	{
		UIAnimationUtil.AddPopUIAnimation(2, LevelUpPanel);
		InitLevelUpPanel(lGuid);
		// The three tweens restart on each opening so the panel animates the same way every time.
		tp1.ResetToBeginning();
		tp2.ResetToBeginning();
		tp3.ResetToBeginning();
		// Any open item tip is closed so that it does not cover the panel.
		if ((bool)UIManager.GetUIByUIInfo(UIInfo.CommonItemTips))
		{
			UIManager.CloseUI(UIInfo.CommonItemTips);
		}
	}

	private void ShowJuHunDecomposePanel()
	{
		ShowDecomposePanel(null);
	}

	private void InitLevelUpPanel(long lGuid)
	{
		// The effect is hidden first. OnLevelUp turns it back on after this redraw.
		LevelUpEffect.SetActive(value: false);
		LevelUpGuid = lGuid;
		// Equipped units are searched first, then the bag. An unknown guid, a missing row or a
		// negative LevelupType returns early and leaves the previous contents on screen.
		SMDJuHunDataUnit unit = JuHunData.GetEquipedJuHunByGuid(lGuid);
		if (unit == null)
		{
			unit = JuHunData.GetJuHunInBagByGuid(lGuid);
		}
		if (unit == null)
		{
			return;
		}
		Tab_JuHunAttr attrData = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(unit.Id);
		if (attrData == null)
		{
			return;
		}
		if (attrData.LevelupType < 0)
		{
			return;
		}
		bool isMaxLevel = false;
		// LevelupType selects the cost column. For example, LevelupType 2 reads QualityList[1].
		int index = attrData.LevelupType - 1;
		Tab_JuHunLevelUp levelUpData = DataInstance<Tab_JuHunLevelUp>.Instance.GetDataById(unit.Level);
		// The unit counts as max level when no level row exists for its level or its level has
		// reached MaxLevel.
		if (levelUpData == null || unit.Level >= attrData.MaxLevel)
		{
			isMaxLevel = true;
		}
		Tab_CommonItem itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(unit.Id);
		if (itemData == null)
		{
			return;
		}
		bool isCore = false;
		UIItemCtrl itemCtrl = LevelUpEquip;
		if (JuHunData.IsCore(attrData))
		{
			isCore = true;
			itemCtrl = LevelUpCore;
		}
		LevelUpCore.gameObject.SetActive(isCore);
		LevelUpEquip.gameObject.SetActive(!isCore);
		UIManager.SetLabel(LevelUpName, itemData.Name);
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append("Lv.");
		stringBuilder.Append(unit.Level);
		string value = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		UIManager.SetLabel(LevelUpLevel, value);
		CItem cItem = new CItem();
		cItem.ItemGuid = lGuid;
		cItem.ItemId = unit.Id;
		itemCtrl.ChangeItem(cItem, m_bitNum2);
		UISprite qualitySprite = itemCtrl.transform.Find("QualityIcon").GetComponent<UISprite>();
		stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append("quality_");
		stringBuilder.Append(cItem.GetQuality());
		value = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		qualitySprite.spriteName = value;
		// At most four attribute rows are filled. A negative id hides its row.
		for (int i = 0; i < attrData.AttrIDList.Count && i < LevelUpAttr.Length; i++)
		{
			int attrId = attrData.AttrIDList[i];
			LevelUpAttr[i].gameObject.SetActive(attrId >= 0);
			if (attrId < 0)
			{
				continue;
			}
			Vector3 localPosition = LevelUpAttr[i].transform.localPosition;
			// At max level the rows sit at x 0. Otherwise they shift to -66, leaving room for the
			// next-level value.
			localPosition.x = (isMaxLevel ? 0f : m_LevelUpOffsetX);
			LevelUpAttr[i].transform.localPosition = localPosition;
			value = StrDictionary.GetClientDictionaryString(attrData.AttrIDList[i]);
			UIManager.SetLabel(LevelUpAttr[i], value);
			int currentValue = (int)(attrData.AttrValueList[i] + (unit.Level - 1) * attrData.AttrValueIncList[i] + (unit.Level - 1) * unit.Level / 2f * attrData.AttrValueIncRangeList[i]);
			value = UIManager.GetAttrValueStringIncOrDel(currentValue, (EPropertyType)attrId);
			Transform transform = LevelUpAttr[i].transform.Find("AddValue");
			UIManager.SetLabel(transform.GetComponent<UILabel>(), value);
			transform = LevelUpAttr[i].transform.Find("AddValue2");
			if (transform != null)
			{
				transform.gameObject.SetActive(!isMaxLevel);
				if (!isMaxLevel)
				{
					// The next value is the same formula at level L+1. For example, base 100, inc
					// 10, range 2 at L=3 gives 100+30+12 = 142, against a current 126.
					int nextValue = (int)(attrData.AttrValueList[i] + unit.Level * attrData.AttrValueIncList[i] + unit.Level * (unit.Level + 1) / 2f * attrData.AttrValueIncRangeList[i]);
					UIManager.SetLabel(transform.GetComponent<UILabel>(), UIManager.GetAttrValueStringIncOrDel(nextValue, (EPropertyType)attrId));
				}
			}
		}
		LevelUpBtn.isEnabled = JuHunData.CanLevelUp(lGuid);
		LevelUpMaxLevel.SetActive(isMaxLevel);
		LevelUpBtn.gameObject.SetActive(!isMaxLevel);
		LevelUpNeed.gameObject.SetActive(!isMaxLevel);
		if (LevelUpBg1 != null)
		{
			LevelUpBg1.SetActive(!isMaxLevel);
		}
		LevelUpBg2.SetActive(isMaxLevel);
		if (isMaxLevel)
		{
			// The early return at max level also means levelUpData is never read when it is null.
			return;
		}
		int money_JuHunExp = GameManager.gameManager.PlayerDataPool.Money.GetMoney_JuHunExp();
		// The cost shows white only when exp is strictly greater than the cost. For example, 500
		// exp against a cost of 500 is shown in red.
		if (money_JuHunExp > levelUpData.QualityList[index])
		{
			LevelUpNeed.text = "[FBFFFF]" + money_JuHunExp + "/" + levelUpData.QualityList[index];
		}
		else
		{
			LevelUpNeed.text = "[F93F4C]" + money_JuHunExp + "[FBFFFF]/" + levelUpData.QualityList[index];
		}
	}

	private GameObject GetEffect(int nQuality)
	{
		GameObject gameObject = null;
		// Reuses the first pooled glow for the key and reactivates it. The caller sets its parent,
		// position, scale and name.
		if (m_EffectDic.ContainsKey(nQuality))
		{
			List<GameObject> list = m_EffectDic[nQuality];
			if (list.Count > 0)
			{
				gameObject = list[0];
				gameObject.SetActive(value: true);
				list.RemoveAt(0);
			}
		}
		if (gameObject == null)
		{
			// Keys below 10 index QualityEffectPrefab directly. Keys of 10 and above use key % 10
			// in the core array.
			if (nQuality < 10)
			{
				gameObject = UnityEngine.Object.Instantiate(QualityEffectPrefab[nQuality]);
			}
			else
			{
				gameObject = UnityEngine.Object.Instantiate(CoreQualityEffectPrefab[nQuality % 10]);
			}
		}
		return gameObject;
	}

	private void RecycleEffect(GameObject go)
	{
		// Only glows whose names parse as integers return to the pool. Other objects are left
		// exactly as they are.
		if (!int.TryParse(go.name, out var quality))
		{
			return;
		}
		// Parked under UnuseEffectRoot and inactive until GetEffect takes it again.
		go.transform.parent = UnuseEffectRoot;
		go.SetActive(value: false);
		if (m_EffectDic.ContainsKey(quality))
		{
			m_EffectDic[quality].Add(go);
			return;
		}
		List<GameObject> list = new List<GameObject>();
		list.Add(go);
		m_EffectDic.Add(quality, list);
	}

	private void ChangeShader()
	{
		LeftEffect.SetActive(value: false);
		// The slot glows are only hidden here. They stay assigned in EquipedEffect and CoreEffect
		// rather than going back to the pool.
		for (int i = 0; i < EquipedEffect.Length; i++)
		{
			if (EquipedEffect[i] != null)
			{
				EquipedEffect[i].SetActive(value: false);
			}
		}
		if (CoreEffect != null)
		{
			CoreEffect.SetActive(value: false);
		}
	}

	public void SelectFirstItem()
	{
		// SelectItem is scheduled through CreateAndAddTimer rather than called directly.
		CreateAndAddTimer(0.02f, 0f, 1, false, SelectItem, null);
	}

	private void SelectItem(object o)
	{
		Transform transform = null;
		Transform transform2 = m_attrlist.m_lstGameObj[1].transform;
		// Uses the first cell of the first row under the bag's wrap content as the tip anchor.
		Transform child = transform2.GetChild(0);
		if (child != null)
		{
			transform = child.GetChild(0);
		}
		// Needs at least one bag item, because it reads JuHunBagList[0].
		SMDJuHunDataUnit unit = JuHunData.JuHunBagList[0];
		CItem cItem = new CItem();
		cItem.ItemId = unit.Id;
		cItem.ItemGuid = unit.Guid;
		cItem.WuHunLvl = unit.Level;
		bool isLeft = true;
		// Uses the same tip placement rule as the bag and equip clicks.
		Vector3 localPos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
		if (localPos.x > 0f)
		{
			localPos.x -= 40f;
			isLeft = false;
		}
		else
		{
			localPos.x += 40f;
		}
		localPos.y += 40f;
		TipsManager.Instance.ShowCommonItemTips(cItem, isLeft, localPos);
	}
}
