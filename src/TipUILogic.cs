/*
 * Builds a pop-up list of shortcut buttons, one per integer ID that UpAndRedPointManager supplies
 * for its current select type. Each entry is labeled from StrDictionary and wired to a handler
 * that dismisses UIInfo.TopUp and then opens another UI, fires an event or sends a request. Awake
 * binds prefab references, registers two CEventManager handlers and runs Start, which rebuilds the
 * list and then places m_Root at the stored chat URL position, raised if the background would not
 * fit. Event_UpdateTipUpBtns rebuilds the list, and Event_ShowRechargeBtn toggles an optional
 * recharge button and reruns Start.
 */
using System.Collections.Generic;
using Games;
using Games.GlobeDefine;
using Games.Item;
using Shark;
using UnityEngine;

public class TipUILogic : ComponentBase
{
	/// <summary>
	/// Parent grid of the shortcut entries; Reposition lays them out once a rebuild has added them
	/// all.
	/// </summary>
	private UIGrid m_UpGrid;

	/// <summary>
	/// Template passed to NGUITools.GetChild for every entry; its first child must carry the
	/// UILabel that UpdateUpList fills.
	/// </summary>
	private GameObject m_UpItemObj;

	/// <summary>
	/// Background sprite whose height UpdateUpList derives from the entry count and whose width
	/// depends on the recharge button; Start reads its height to clamp the position.
	/// </summary>
	private UISprite m_BackgroundIcon;

	/// <summary>
	/// Optional recharge button, hidden on Awake and on every rebuild that yields entries, and
	/// shown again only in the RedPoint view when bShowRecharge is set and the recharge total is
	/// below 360.
	/// </summary>
	private GameObject m_FirstRecharge;

	/// <summary>
	/// Empty node created once under this object and passed along with the grid to
	/// NGUITools.HideChildren and NGUITools.GetChild.
	/// </summary>
	private GameObject itemRoot01;

	/// <summary>
	/// Node that Start moves to the chat URL position.
	/// </summary>
	private GameObject m_Root;

	/// <summary>
	/// Last value received through Event_ShowRechargeBtn; Awake clears it again.
	/// </summary>
	private bool bShowRecharge = false;

	/// <summary>
	/// Reads references from the AttributeList on this object by index, so the prefab's
	/// m_lstGameObj order must stay grid, item template, background, recharge button, root, and
	/// m_lstUIButton[0] must be the close button. A list shorter than five entries throws here.
	/// </summary>
	private void InitInspector()
	{
		AttributeList component = transform.GetComponent<AttributeList>();
		List<GameObject> item = component.m_lstGameObj;
		m_UpGrid = item[0].GetComponent<UIGrid>();
		m_UpItemObj = item[1];
		m_BackgroundIcon = item[2].GetComponent<UISprite>();
		m_FirstRecharge = item[3];
		m_Root = item[4];
		component.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseBtnOnClick));
		// The null check keeps a second InitInspector call from creating another empty node.
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(base.gameObject);
		}
	}

	/// <summary>
	/// The order matters: references must exist before OnEnable's handlers can fire and before
	/// Start reads m_BackgroundIcon and m_Root.
	/// </summary>
	public override void Awake()
	{
		InitInspector();
		bShowRecharge = false;
		m_FirstRecharge.SetActive(false);
		// Unity's bool conversion treats a missing or destroyed object as false; only then is the
		// panel moved to sorting layer TYPE_BASE at depth 103, otherwise it keeps the prefab's
		// layer and depth.
		GameObject uIByUIInfo = UIManager.GetUIByUIInfo(UIInfo.MissionList);
		if (!uIByUIInfo)
		{
			base.gameObject.GetComponent<UIPanel>().sortingLayerName = "TYPE_BASE";
			base.gameObject.GetComponent<UIPanel>().depth = 103;
		}
		// OnEnable and Start are called directly so the handlers are registered and the list and
		// position are built during Awake.
		OnEnable();
		Start();
	}

	/// <summary>
	/// UpdateUpList runs first because the clamp below uses the background height it has just set,
	/// including the extra 80 when the recharge button is shown.
	/// </summary>
	private void Start()
	{
		UpdateUpList();
		Vector3 chatUrlPosition = GameManager.gameManager.PlayerDataPool.ChatUrlPosition;
		int height = m_BackgroundIcon.height;
		UIRoot uIRoot = UIRoot.list[0];
		if (uIRoot == null)
		{
			LogModule.ErrorLog("UIRoot is null !");
			return;
		}
		// manualHeight is an int, so the halving is integer division done before the float
		// conversion; 721, for example, gives 360.
		float f = uIRoot.manualHeight / 2;
		// Keeps y + f at least the background height. With manualHeight 720 (f = 360), height 146
		// and y = -300: -300 + 360 = 60 < 146, so y becomes 146 - 360 = -214.
		if (chatUrlPosition.y + f < (float)height)
		{
			chatUrlPosition.y = (float)height - f;
		}
		// x and z are taken unchanged from ChatUrlPosition.
		m_Root.transform.localPosition = chatUrlPosition;
	}

	/// <summary>
	/// OnDisable removes exactly these two handlers; Awake also calls this method directly.
	/// </summary>
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowRechargeBtn, ShowRechargeBtn);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTipUpBtns, UpdateUpList);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowRechargeBtn, ShowRechargeBtn);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTipUpBtns, UpdateUpList);
	}

	/// <summary>
	/// Stores the flag and reruns Start, so the list, background size and position all follow the
	/// new recharge state.
	/// </summary>
	private void ShowRechargeBtn(bool bShow)
	{
		bShowRecharge = bShow;
		Start();
	}

	/// <summary>
	/// Routes through OnDisable so both event handlers are removed when the object is destroyed.
	/// </summary>
	public override void OnDestroy()
	{
		OnDisable();
	}

	/// <summary>
	/// Fills a pooled list with IDs for the current SelectType, turns each known ID into one
	/// labeled, clickable grid entry and sizes the background to the number of entries added. An
	/// empty result closes TopUp and fires Event_UpdateTopRightMenu.
	/// </summary>
	private void UpdateUpList()
	{
		List<int> list = MyListPool<int>.Get();
		// Any other SelectType adds nothing, which leads to the close branch at the bottom.
		switch (GameManager.gameManager.UpAndRedPointManager.SelectType)
		{
		case UpAndRedPointManager.ESelectType.RedPoint:
		{
			List<int> upAndRedPointList = GameManager.gameManager.UpAndRedPointManager.UpAndRedPointList;
			// AddRange copies the IDs into the pooled list; the manager's own list is not changed
			// here.
			list.AddRange(upAndRedPointList);
			break;
		}
		case UpAndRedPointManager.ESelectType.LevelMission:
		{
			List<int> levelMissionList = GameManager.gameManager.UpAndRedPointManager.GetLevelMissionList();
			list.AddRange(levelMissionList);
			break;
		}
		case UpAndRedPointManager.ESelectType.ItemMission:
		{
			List<int> itemMissionList = GameManager.gameManager.UpAndRedPointManager.GetItemMissionList();
			list.AddRange(itemMissionList);
			break;
		}
		}
		if (list != null && list.Count > 0)
		{
			NGUITools.HideChildren(m_UpGrid, itemRoot01);
			// num counts entries actually added: an ID with no case below is skipped and not
			// counted, and a repeated ID adds a second entry.
			int num = 0;
			for (int i = 0; i < list.Count; i++)
			{
				GameObject gameObject = null;
				// Entries appear in the order of the IDs in the list, not in the order of these
				// cases. Each case fetches an entry, sets the UILabel on its first child from a
				// StrDictionary ID, and assigns onClick, which replaces any handler the entry
				// already had rather than adding one.
				switch (list[i])
				{
				case 0:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662310);
					UIEventListener.Get(gameObject).onClick = RealmBtnOnClick;
					num++;
					break;
				case 1:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662311);
					UIEventListener.Get(gameObject).onClick = EquipTunShiBtnOnClick;
					num++;
					break;
				case 2:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662312);
					UIEventListener.Get(gameObject).onClick = EquipQHBtnOnClick;
					num++;
					break;
				case 13:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662313);
					UIEventListener.Get(gameObject).onClick = DiamondBtnOnClick;
					num++;
					break;
				case 11:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662314);
					UIEventListener.Get(gameObject).onClick = ChangEquipBtnOnClick;
					num++;
					break;
				case 3:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662315);
					UIEventListener.Get(gameObject).onClick = ShenTongBtnOnClick;
					num++;
					break;
				case 4:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662316);
					UIEventListener.Get(gameObject).onClick = XunYangBtnOnClick;
					num++;
					break;
				case 5:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662317);
					UIEventListener.Get(gameObject).onClick = ShenBingBtnOnClick;
					num++;
					break;
				case 6:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662318);
					UIEventListener.Get(gameObject).onClick = LevelGiftBtnOnClick;
					num++;
					break;
				case 7:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662319);
					UIEventListener.Get(gameObject).onClick = EquipExchangeBtnOnClick;
					num++;
					break;
				case 8:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662320);
					UIEventListener.Get(gameObject).onClick = ShenWenBtnOnClick;
					num++;
					break;
				case 9:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662321);
					UIEventListener.Get(gameObject).onClick = ShouHunBtnOnClick;
					num++;
					break;
				case 10:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662322);
					UIEventListener.Get(gameObject).onClick = ZhanZhenBtnOnClick;
					num++;
					break;
				case 100:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662323);
					UIEventListener.Get(gameObject).onClick = AnalyzeBtnOnClick;
					num++;
					break;
				case 50:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662324);
					UIEventListener.Get(gameObject).onClick = RichangOnClick;
					num++;
					break;
				case 51:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662325);
					UIEventListener.Get(gameObject).onClick = ExpCopyOnClick;
					num++;
					break;
				case 53:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662326);
					UIEventListener.Get(gameObject).onClick = GuajiOnClick;
					num++;
					break;
				case 52:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662327);
					UIEventListener.Get(gameObject).onClick = QiYuanOnClick;
					num++;
					break;
				case 54:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662328);
					UIEventListener.Get(gameObject).onClick = XiLianOnClick;
					num++;
					break;
				case 55:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662329);
					UIEventListener.Get(gameObject).onClick = AuctionOnClick;
					num++;
					break;
				case 56:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662330);
					UIEventListener.Get(gameObject).onClick = GuildWarehouseOnClick;
					num++;
					break;
				case 57:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662331);
					UIEventListener.Get(gameObject).onClick = MissionSkipOnClick;
					num++;
					break;
				case 14:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662332);
					UIEventListener.Get(gameObject).onClick = OnTianFuBtnClick;
					num++;
					break;
				case 15:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662333);
					UIEventListener.Get(gameObject).onClick = ShenQiQiangHuaBtnOnClick;
					num++;
					break;
				case 16:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662334);
					UIEventListener.Get(gameObject).onClick = WingLevelUpBtnOnClick;
					num++;
					break;
				case 17:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662335);
					UIEventListener.Get(gameObject).onClick = ZhanShouZhuZhanBtnOnClick;
					num++;
					break;
				case 18:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662336);
					UIEventListener.Get(gameObject).onClick = ZhanShouQiangHuaBtnOnClick;
					num++;
					break;
				case 58:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662337);
					UIEventListener.Get(gameObject).onClick = EquipGhostBtnOnClick;
					num++;
					break;
				case 59:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662338);
					UIEventListener.Get(gameObject).onClick = OnLingBaoLevelUpBtnClick;
					num++;
					break;
				case 60:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662339);
					UIEventListener.Get(gameObject).onClick = OnLingBaoQiLingBtnClick;
					num++;
					break;
				case 61:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662340);
					UIEventListener.Get(gameObject).onClick = OnBenYuanEquip;
					num++;
					break;
				case 62:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662341);
					UIEventListener.Get(gameObject).onClick = OnBenYuanLevelUp;
					num++;
					break;
				case 63:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662342);
					UIEventListener.Get(gameObject).onClick = OnBenYuanStepUp;
					num++;
					break;
				case 64:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662343);
					UIEventListener.Get(gameObject).onClick = OnJieYuanEquip;
					num++;
					break;
				case 65:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662344);
					UIEventListener.Get(gameObject).onClick = OnJieYuanLevelUp;
					num++;
					break;
				case 94:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2030607);
					UIEventListener.Get(gameObject).onClick = OnJieYuanSoul;
					num++;
					break;
				case 66:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2001009);
					UIEventListener.Get(gameObject).onClick = OnShenPuShenPo;
					num++;
					break;
				case 67:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109011);
					UIEventListener.Get(gameObject).onClick = OnShenPuJinHua;
					num++;
					break;
				case 68:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109000);
					UIEventListener.Get(gameObject).onClick = OnJuHunEquiped;
					num++;
					break;
				case 69:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109001);
					UIEventListener.Get(gameObject).onClick = OnCardActive;
					num++;
					break;
				case 70:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109002);
					UIEventListener.Get(gameObject).onClick = OnCardFetter;
					num++;
					break;
				case 81:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109003);
					UIEventListener.Get(gameObject).onClick = OnLingGangLevel;
					num++;
					break;
				case 82:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109004);
					UIEventListener.Get(gameObject).onClick = OnLingGangStep;
					num++;
					break;
				case 83:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109005);
					UIEventListener.Get(gameObject).onClick = OnLingGangSkill;
					num++;
					break;
				case 88:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109009);
					UIEventListener.Get(gameObject).onClick = OnBtnDestinyTotal;
					num++;
					break;
				case 89:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109006);
					UIEventListener.Get(gameObject).onClick = OnBtnDestinyLvUp;
					num++;
					break;
				case 90:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109007);
					UIEventListener.Get(gameObject).onClick = OnBtnDestinyCuiLian;
					num++;
					break;
				case 91:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109008);
					UIEventListener.Get(gameObject).onClick = OnBtnDestinyCuiYuan;
					num++;
					break;
				case 84:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109015);
					UIEventListener.Get(gameObject).onClick = OnBtnDestinyGalaxyTotal;
					num++;
					break;
				case 85:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109012);
					UIEventListener.Get(gameObject).onClick = OnBtnDestinyGalaxyLvUp;
					num++;
					break;
				case 86:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109013);
					UIEventListener.Get(gameObject).onClick = OnBtnDestinyGalaxyCuiLian;
					num++;
					break;
				case 87:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109014);
					UIEventListener.Get(gameObject).onClick = OnBtnDestinyGalaxyCuiYuan;
					num++;
					break;
				case 92:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109010);
					UIEventListener.Get(gameObject).onClick = OnBtnDestinyBloodUp;
					num++;
					break;
				// IDs 92 and 93 share OnBtnDestinyBloodUp but get different labels.
				case 93:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(109016);
					UIEventListener.Get(gameObject).onClick = OnBtnDestinyBloodUp;
					num++;
					break;
				case 102:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30008105);
					UIEventListener.Get(gameObject).onClick = OnBtnWarPetLevelUp;
					num++;
					break;
				case 103:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30008108);
					UIEventListener.Get(gameObject).onClick = OnBtnWarPetSkilllLevelUp;
					num++;
					break;
				case 104:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30008213);
					UIEventListener.Get(gameObject).onClick = OnBtnWarPetTactical;
					num++;
					break;
				case 105:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30008214);
					UIEventListener.Get(gameObject).onClick = OnBtnWarPetTacticalLevelUp;
					num++;
					break;
				case 106:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30008215);
					UIEventListener.Get(gameObject).onClick = OnBtnWarPetTacticalUnLock;
					num++;
					break;
				case 107:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30010013);
					UIEventListener.Get(gameObject).onClick = OnBtnWarPetEquip;
					num++;
					break;
				case 108:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30010044);
					UIEventListener.Get(gameObject).onClick = OnBtnWarPetEquipStrengthen;
					num++;
					break;
				case 109:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30010045);
					UIEventListener.Get(gameObject).onClick = OnBtnWarPetEquipStarUpgrade;
					num++;
					break;
				case 110:
					gameObject = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
					gameObject.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30030028);
					UIEventListener.Get(gameObject).onClick = OnBtnSoulPower;
					num++;
					break;
				}
			}
			// In the RedPoint view, the IsGuildWarehouse flag adds one more entry after the listed
			// IDs, labeled with the same string as ID 56 but handled by OnGuildWarehouse, which
			// clears the flag. It is reached only when the ID list itself was non-empty.
			if (GameManager.gameManager.UpAndRedPointManager.SelectType == UpAndRedPointManager.ESelectType.RedPoint && GameManager.gameManager.PlayerDataPool.IsGuildWarehouse)
			{
				GameObject gameObject2 = NGUITools.GetChild(m_UpGrid.gameObject, itemRoot01, m_UpItemObj);
				gameObject2.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662330);
				UIEventListener.Get(gameObject2).onClick = OnGuildWarehouse;
				num++;
			}
			m_UpGrid.Reposition();
			// When none of the IDs produced an entry, TopUp is closed as in the empty-list case.
			if (num == 0)
			{
				UIManager.CloseUI(UIInfo.TopUp);
				CEventManager.Instance.FireEvent(EEventType.Event_UpdateTopRightMenu);
				return;
			}
			// 54 for the first entry plus 46 for each further one: 3 entries give 54 + 2 * 46 =
			// 146.
			m_BackgroundIcon.height = 54 + (num - 1) * 46;
			// Hidden by default; only the RedPoint branches below turn it back on.
			m_FirstRecharge.SetActive(false);
			if (GameManager.gameManager.UpAndRedPointManager.SelectType == UpAndRedPointManager.ESelectType.RedPoint)
			{
				// Mission_Data_Total_Recharge selects the button: zero or less shows
				// FirstRecharge_icon, 1 to 359 shows AgainRecharge_icon, and 360 or more keeps it
				// hidden.
				if (!(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.Mission_Data_Total_Recharge) > 0))
				{
					if (bShowRecharge)
					{
						m_FirstRecharge.GetComponent<UISprite>().spriteName = "FirstRecharge_icon";
						m_FirstRecharge.SetActive(true);
						UIEventListener.Get(m_FirstRecharge).onClick = RechargeBtnOnClick;
						// The button adds 80 to the height computed above, so 146 becomes 226, and
						// Start's clamp then uses the larger value; the button is placed at y 124
						// and the grid at y 27.
						m_BackgroundIcon.height += 80;
						m_FirstRecharge.transform.localPosition = new Vector3(0f, 124f, 0f);
						m_UpGrid.transform.localPosition = new Vector3(0f, 27f, 0f);
						m_BackgroundIcon.width = 200;
					}
					else
					{
						// Without the button the width is 190 rather than 200.
						m_BackgroundIcon.width = 190;
					}
				}
				else if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.Mission_Data_Total_Recharge) < 360)
				{
					if (bShowRecharge)
					{
						m_FirstRecharge.GetComponent<UISprite>().spriteName = "AgainRecharge_icon";
						m_FirstRecharge.SetActive(true);
						UIEventListener.Get(m_FirstRecharge).onClick = RechargeBtnOnClick;
						m_BackgroundIcon.height += 80;
						m_FirstRecharge.transform.localPosition = new Vector3(0f, 124f, 0f);
						m_UpGrid.transform.localPosition = new Vector3(0f, 27f, 0f);
						m_BackgroundIcon.width = 200;
					}
					else
					{
						m_BackgroundIcon.width = 190;
					}
				}
				else
				{
					m_FirstRecharge.SetActive(false);
					m_BackgroundIcon.width = 190;
				}
			}
		}
		else
		{
			// An empty list closes TopUp and asks the top-right menu to refresh through
			// Event_UpdateTopRightMenu.
			UIManager.CloseUI(UIInfo.TopUp);
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateTopRightMenu);
		}
		MyListPool<int>.Recycle(list);
	}

	/// <summary>
	/// Caches 2 for LingGangMainUI, closes TopUp and opens LingGangMainUI; OnLingGangLevel and
	/// OnLingGangStep follow the same steps with 0 and 1.
	/// </summary>
	private void OnLingGangSkill(GameObject go)
	{
		UIManager.AddCacheUIInfoToUI(UIInfo.LingGangMainUI, 2);
		UIManager.CloseUI(UIInfo.TopUp);
		UIManager.ShowUI(UIInfo.LingGangMainUI);
	}

	/// <summary>
	/// Does nothing when Utils.IsInOtherWorld(true) is true. Otherwise the flag is cleared before
	/// UpdateUpList runs, so the rebuilt list loses the extra warehouse entry; TopUp stays open
	/// unless that entry was the only one, in which case the rebuild closes it.
	/// </summary>
	private void OnGuildWarehouse(GameObject go)
	{
		if (!Utils.IsInOtherWorld(true))
		{
			GameManager.gameManager.PlayerDataPool.IsGuildWarehouse = false;
			GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
			CG_OpenGuildWarehouse_Ask cG_OpenGuildWarehouse_Ask = new CG_OpenGuildWarehouse_Ask();
			NetworkSystem.Instance.SendMessage(cG_OpenGuildWarehouse_Ask);
			UpdateUpList();
		}
	}

	/// <summary>
	/// Also opens LingGangFenJieUI right after the main UI.
	/// </summary>
	private void OnLingGangStep(GameObject go)
	{
		UIManager.AddCacheUIInfoToUI(UIInfo.LingGangMainUI, 1);
		UIManager.CloseUI(UIInfo.TopUp);
		UIManager.ShowUI(UIInfo.LingGangMainUI);
		UIManager.ShowUI(UIInfo.LingGangFenJieUI);
	}

	private void OnLingGangLevel(GameObject go)
	{
		UIManager.AddCacheUIInfoToUI(UIInfo.LingGangMainUI, 0);
		UIManager.CloseUI(UIInfo.TopUp);
		UIManager.ShowUI(UIInfo.LingGangMainUI);
	}

	private void OnCardFetter(GameObject go)
	{
		UIManager.AddCacheUIInfoToUI(UIInfo.CardGamePanel, 1);
		UIManager.CloseUI(UIInfo.TopUp);
		UIManager.ShowUI(UIInfo.CardGamePanel);
	}

	/// <summary>
	/// Caches 0 for CardGamePanel and fires Event_UpdateCardGamePanel from the ShowUI callback,
	/// after the panel is shown; OnCardFetter caches 1 and fires nothing.
	/// </summary>
	private void OnCardActive(GameObject go)
	{
		UIManager.AddCacheUIInfoToUI(UIInfo.CardGamePanel, 0);
		UIManager.CloseUI(UIInfo.TopUp);
		UIManager.ShowUI(UIInfo.CardGamePanel, delegate
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateCardGamePanel);
		});
	}

	/// <summary>
	/// Caches 4 for UIBag and fires Event_JuHunSelectFirstItem once the bag is shown.
	/// </summary>
	private void OnJuHunEquiped(GameObject go)
	{
		UIManager.AddCacheUIInfoToUI(UIInfo.UIBag, 4);
		UIManager.CloseUI(UIInfo.TopUp);
		UIManager.ShowUI(UIInfo.UIBag, delegate
		{
			CEventManager.Instance.FireEvent(EEventType.Event_JuHunSelectFirstItem);
		});
	}

	/// <summary>
	/// Opens StarSoulRoot before closing TopUp and fires Event_ShowShenPuJinHuaPanel from the show
	/// callback.
	/// </summary>
	private void OnShenPuJinHua(GameObject go)
	{
		UIManager.ShowUI(UIInfo.StarSoulRoot, delegate
		{
			CEventManager.Instance.FireEvent(EEventType.Event_ShowShenPuJinHuaPanel);
		});
		UIManager.CloseUI(UIInfo.TopUp);
	}

	/// <summary>
	/// The callback looks up the first entry that can level up for argument 2 when the panel is
	/// shown, not at click time, and passes it together with 2 in Event_ShowPetSoulPanel.
	/// </summary>
	private void OnShenPuShenPo(GameObject go)
	{
		UIManager.ShowUI(UIInfo.StarSoulRoot, delegate
		{
			int firstCanLevelUp = GameManager.gameManager.PlayerDataPool.PetSoulStoneData.GetFirstCanLevelUp(2);
			CEventManager.Instance.FireEvent(EEventType.Event_ShowPetSoulPanel, firstCanLevelUp, 2);
		});
		UIManager.CloseUI(UIInfo.TopUp);
	}

	/// <summary>
	/// jumpId must be set before ShowUI(UIInfo.DestinyUI) so the panel opens on the matching page. The Destiny
	/// handlers use 0, 2 and 3.
	/// </summary>
	private void OnBtnDestinyTotal(GameObject go)
	{
		DestinyUI.jumpId = 0;
		UIManager.ShowUI(UIInfo.DestinyUI);
		UIManager.CloseUI(UIInfo.TopUp);
	}

	/// <summary>
	/// IsMeetCondition runs at click time and the closure keeps its result; once DestinyUI is
	/// shown, a result other than -1 is cached as meetid * 1000 + 1, so 4 gives 4001. The CuiLian
	/// and CuiYuan handlers add 2 and 3 instead.
	/// </summary>
	private void OnBtnDestinyLvUp(GameObject go)
	{
		int meetid = DestinyUI_NatalChart.IsMeetCondition();
		DestinyUI.jumpId = 0;
		UIManager.ShowUI(UIInfo.DestinyUI, delegate
		{
			if (meetid != -1)
			{
				UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, meetid * 1000 + 1);
			}
		});
		UIManager.CloseUI(UIInfo.TopUp);
	}

	private void OnBtnDestinyCuiLian(GameObject go)
	{
		int meetid = DestinyUI_NatalChart.IsMeetCondition();
		DestinyUI.jumpId = 0;
		UIManager.ShowUI(UIInfo.DestinyUI, delegate
		{
			if (meetid != -1)
			{
				UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, meetid * 1000 + 2);
			}
		});
		UIManager.CloseUI(UIInfo.TopUp);
	}

	private void OnBtnDestinyCuiYuan(GameObject go)
	{
		int meetid = DestinyUI_NatalChart.IsMeetCondition();
		DestinyUI.jumpId = 0;
		UIManager.ShowUI(UIInfo.DestinyUI, delegate
		{
			if (meetid != -1)
			{
				UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, meetid * 1000 + 3);
			}
		});
		UIManager.CloseUI(UIInfo.TopUp);
	}

	private void OnBtnDestinyGalaxyTotal(GameObject go)
	{
		DestinyUI.jumpId = 3;
		UIManager.ShowUI(UIInfo.DestinyUI);
		UIManager.CloseUI(UIInfo.TopUp);
	}

	/// <summary>
	/// The galaxy handlers set jumpId 3 and take meetid from DestinyUI_Galaxy.IsMeetCondition,
	/// using the same meetid * 1000 + 1, 2 or 3 encoding inside the show callback.
	/// </summary>
	private void OnBtnDestinyGalaxyLvUp(GameObject go)
	{
		int meetid = DestinyUI_Galaxy.IsMeetCondition();
		DestinyUI.jumpId = 3;
		UIManager.ShowUI(UIInfo.DestinyUI, delegate
		{
			if (meetid != -1)
			{
				UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, meetid * 1000 + 1);
			}
		});
		UIManager.CloseUI(UIInfo.TopUp);
	}

	private void OnBtnDestinyGalaxyCuiLian(GameObject go)
	{
		int meetid = DestinyUI_Galaxy.IsMeetCondition();
		DestinyUI.jumpId = 3;
		UIManager.ShowUI(UIInfo.DestinyUI, delegate
		{
			if (meetid != -1)
			{
				UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, meetid * 1000 + 2);
			}
		});
		UIManager.CloseUI(UIInfo.TopUp);
	}

	private void OnBtnDestinyGalaxyCuiYuan(GameObject go)
	{
		int meetid = DestinyUI_Galaxy.IsMeetCondition();
		DestinyUI.jumpId = 3;
		UIManager.ShowUI(UIInfo.DestinyUI, delegate
		{
			if (meetid != -1)
			{
				UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, meetid * 1000 + 3);
			}
		});
		UIManager.CloseUI(UIInfo.TopUp);
	}

	/// <summary>
	/// Unlike the chart and galaxy handlers, the value from DestinyUI_Blood.IsMeetCondition is
	/// cached before ShowUI, and only when it is above 0.
	/// </summary>
	private void OnBtnDestinyBloodUp(GameObject go)
	{
		DestinyUI.jumpId = 2;
		int bloodSelectFirstShowId;
		int num = DestinyUI_Blood.IsMeetCondition(out bloodSelectFirstShowId);
		if (num > 0)
		{
			UIManager.AddCacheUIInfoToUI(UIInfo.DestinyUI, num);
		}
		UIManager.ShowUI(UIInfo.DestinyUI);
		UIManager.CloseUI(UIInfo.TopUp);
	}

	/// <summary>
	/// Caches 1 for CombatPetUI; the strengthen and star-upgrade handlers cache the same value and
	/// then open further panels from callbacks.
	/// </summary>
	private void OnBtnWarPetEquip(GameObject go)
	{
		UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetUI, 1);
		UIManager.ShowUI(UIInfo.CombatPetUI);
		UIManager.CloseUI(UIInfo.TopUp);
	}

	private void OnBtnWarPetEquipStrengthen(GameObject go)
	{
		UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetUI, 1);
		UIManager.ShowUI(UIInfo.CombatPetUI, delegate
		{
			UIManager.ShowUI(UIInfo.CombatPetEquipStrengthenPanel);
		});
		UIManager.CloseUI(UIInfo.TopUp);
	}

	/// <summary>
	/// Chains three steps: CombatPetUI shows, its callback opens CombatPetEquipStrengthenPanel, and
	/// that panel's callback fires Event_OpenComatPetStarUpgradePanel.
	/// </summary>
	private void OnBtnWarPetEquipStarUpgrade(GameObject go)
	{
		UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetUI, 1);
		UIManager.ShowUI(UIInfo.CombatPetUI, delegate
		{
			UIManager.ShowUI(UIInfo.CombatPetEquipStrengthenPanel, delegate
			{
				CEventManager.Instance.FireEvent(EEventType.Event_OpenComatPetStarUpgradePanel);
			});
		});
		UIManager.CloseUI(UIInfo.TopUp);
	}

	private void OnBtnSoulPower(GameObject go)
	{
		UIManager.ShowUI(UIInfo.SoulPowerPanel);
		UIManager.CloseUI(UIInfo.TopUp);
	}

	private void OnBtnWarPet(GameObject go)
	{
		CombatPetLevelUpLogic.ShowUnLockWarPet = true;
		UIManager.ShowUI(UIInfo.CombatPetUI);
		UIManager.CloseUI(UIInfo.TopUp);
	}

	/// <summary>
	/// Opens CombatPetUI without caching a value first.
	/// </summary>
	private void OnBtnWarPetLevelUp(GameObject go)
	{
		UIManager.ShowUI(UIInfo.CombatPetUI);
		UIManager.CloseUI(UIInfo.TopUp);
	}

	private void OnBtnWarPetSkilllLevelUp(GameObject go)
	{
		UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetUI, 2);
		UIManager.ShowUI(UIInfo.CombatPetUI);
		UIManager.CloseUI(UIInfo.TopUp);
	}

	/// <summary>
	/// The three tactical handlers each cache 5 and differ only in which ID leads to them.
	/// </summary>
	private void OnBtnWarPetTactical(GameObject go)
	{
		UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetUI, 5);
		UIManager.ShowUI(UIInfo.CombatPetUI);
		UIManager.CloseUI(UIInfo.TopUp);
	}

	private void OnBtnWarPetTacticalLevelUp(GameObject go)
	{
		UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetUI, 5);
		UIManager.ShowUI(UIInfo.CombatPetUI);
		UIManager.CloseUI(UIInfo.TopUp);
	}

	private void OnBtnWarPetTacticalUnLock(GameObject go)
	{
		UIManager.AddCacheUIInfoToUI(UIInfo.CombatPetUI, 5);
		UIManager.ShowUI(UIInfo.CombatPetUI);
		UIManager.CloseUI(UIInfo.TopUp);
	}

	/// <summary>
	/// Skipped when Utils.IsInOtherWorld(true) is true; otherwise closes TopUp with the click sound
	/// and opens NewFirstMainPanel.
	/// </summary>
	public void RechargeBtnOnClick(GameObject vObj)
	{
		if (!Utils.IsInOtherWorld(true))
		{
			CloseBtnOnClick();
			UIManager.ShowUI(UIInfo.NewFirstMainPanel);
		}
	}

	/// <summary>
	/// Caches 5 for TattooPanel; EquipQHBtnOnClick, XiLianOnClick and DiamondBtnOnClick use 0, 4
	/// and 1 for the same panel.
	/// </summary>
	public void EquipGhostBtnOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.AddCacheUIInfoToUI(UIInfo.TattooPanel, 5);
		UIManager.ShowUI(UIInfo.TattooPanel);
	}

	/// <summary>
	/// Opens ArtifactUI with ShowLevelUpPanel and the Id of the first Class 1 artifact, in ListData
	/// order, for which ArtifactData.CanShowRedPoint returns true, or -1 when none qualifies.
	/// ShenBingBtnOnClick does the same for Class 3.
	/// </summary>
	public void ShenQiQiangHuaBtnOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		int num = -1;
		List<Tab_ArtifactBase> listData = DataInstance<Tab_ArtifactBase>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].Class == 1 && GameManager.gameManager.PlayerDataPool.ArtifactData.CanShowRedPoint(listData[i].Id, false))
			{
				num = listData[i].Id;
				break;
			}
		}
		UIManager.ShowUI(UIInfo.ArtifactUI, ArtifactUILogic.ShowLevelUpPanel, num);
	}

	public void WingLevelUpBtnOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.WingPanel);
	}

	public void ZhanShouZhuZhanBtnOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.ShenShouUI);
	}

	/// <summary>
	/// Fires Event_IntegralItemBtnClick with 2 once ShenShouUI is shown; the callback does not look
	/// at bSucc.
	/// </summary>
	public void ZhanShouQiangHuaBtnOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.ShenShouUI, delegate(bool bSucc, object[] param)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick, 2);
		});
	}

	/// <summary>
	/// Function-open bit 572 picks the target: when clear, TattooPanel opens with 1 cached; when
	/// set, DiamondMainPanel opens with 0 cached.
	/// </summary>
	private void DiamondBtnOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 572))
		{
			UIManager.AddCacheUIInfoToUI(UIInfo.TattooPanel, 1);
			UIManager.ShowUI(UIInfo.TattooPanel, delegate
			{
			});
		}
		else
		{
			UIManager.AddCacheUIInfoToUI(UIInfo.DiamondMainPanel, 0);
			UIManager.ShowUI(UIInfo.DiamondMainPanel, delegate
			{
			});
		}
	}

	/// <summary>
	/// Collects the backpack's equipment into a pooled list and opens UIBag, with 1 cached, on the
	/// first item IsBetterThenEquiped accepts, in backpack order. When none qualifies, TopUp is
	/// closed and nothing opens. The finally block returns the pooled list even if a check throws.
	/// </summary>
	private void ChangEquipBtnOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		List<CItem> list = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
		List<CItem> list2 = MyListPool<CItem>.Get();
		try
		{
			for (int i = 0; i < list.Count; i++)
			{
				CItem cItem = list[i];
				if (cItem.IsEquipMent())
				{
					list2.Add(cItem);
				}
			}
			for (int j = 0; j < list2.Count; j++)
			{
				if (UpAndRedPointManager.IsBetterThenEquiped(list2[j]))
				{
					UIManager.AddCacheUIInfoToUI(UIInfo.UIBag, 1);
					UIManager.ShowUI(UIInfo.UIBag, UIBagCtrl.ShowItem, list2[j]);
					break;
				}
			}
		}
		finally
		{
			MyListPool<CItem>.Recycle(list2);
		}
	}

	private void RealmBtnOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.RealmPanel);
	}

	/// <summary>
	/// Opens TipEquipTunShi from StarSoulRoot's show callback, so it appears after StarSoulRoot.
	/// </summary>
	private void EquipTunShiBtnOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.StarSoulRoot, delegate
		{
			UIManager.ShowUI(UIInfo.TipEquipTunShi);
		});
	}

	private void EquipQHBtnOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.AddCacheUIInfoToUI(UIInfo.TattooPanel, 0);
		UIManager.ShowUI(UIInfo.TattooPanel);
	}

	private void XiLianOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.AddCacheUIInfoToUI(UIInfo.TattooPanel, 4);
		UIManager.ShowUI(UIInfo.TattooPanel);
	}

	/// <summary>
	/// Fires Event_OnDiamondTabSelect with 1 after SkillLevelUpRoot is shown; OnTianFuBtnClick
	/// sends 5 to the same UI.
	/// </summary>
	private void ShenTongBtnOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.SkillLevelUpRoot, delegate
		{
			CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 1);
		});
	}

	private void XunYangBtnOnClick(GameObject vObj)
	{
		UIManager.ShowUI(UIInfo.PetUI);
		CloseBtnOnClick();
	}

	private void ShenBingBtnOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		int num = -1;
		List<Tab_ArtifactBase> listData = DataInstance<Tab_ArtifactBase>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].Class == 3 && GameManager.gameManager.PlayerDataPool.ArtifactData.CanShowRedPoint(listData[i].Id, false))
			{
				num = listData[i].Id;
				break;
			}
		}
		UIManager.ShowUI(UIInfo.ArtifactUI, ArtifactUILogic.ShowLevelUpPanel, num);
	}

	/// <summary>
	/// Sets IsOpenLevelPanel before FuLi is shown, then fires Event_ShowLevelGift from the show
	/// callback.
	/// </summary>
	private void LevelGiftBtnOnClick(GameObject vObj)
	{
		GameManager.gameManager.PlayerDataPool.IsOpenLevelPanel = true;
		UIManager.ShowUI(UIInfo.FuLi, delegate
		{
			CEventManager.Instance.FireEvent(EEventType.Event_ShowLevelGift);
		});
		CloseBtnOnClick();
	}

	private void ShenWenBtnOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.RuneUI);
	}

	/// <summary>
	/// Passes 0 as the ShowUI parameter; the callback unboxes vParam[0] as int for
	/// Event_JumpZuoJiShouHun, so anything other than a boxed int there throws an
	/// InvalidCastException.
	/// </summary>
	private void ShouHunBtnOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.PetUI, delegate(bool bSync, object[] vParam)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_JumpZuoJiShouHun, (int)vParam[0]);
		}, 0);
	}

	private void EquipExchangeBtnOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.CsShop);
	}

	private void ZhanZhenBtnOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.GuildFormationUpgrade);
	}

	/// <summary>
	/// Skipped when Utils.IsInOtherWorld(true) is true; otherwise caches 4 for ActivityUI and fires
	/// Event_SwitchPanel once it is shown.
	/// </summary>
	private void AnalyzeBtnOnClick(GameObject vObj)
	{
		if (!Utils.IsInOtherWorld(true))
		{
			CloseBtnOnClick();
			UIManager.AddCacheUIInfoToUI(UIInfo.ActivityUI, 4);
			UIManager.ShowUI(UIInfo.ActivityUI, delegate
			{
				CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
			});
		}
	}

	/// <summary>
	/// Closes MissionList if it exists, then for round mission 19 either accepts a new one, when
	/// GetRoundMission returns null, or starts path search toward the one in progress.
	/// </summary>
	private void RichangOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		GameObject uIByUIInfo = UIManager.GetUIByUIInfo(UIInfo.MissionList);
		if ((bool)uIByUIInfo)
		{
			UIManager.CloseUI(UIInfo.MissionList);
		}
		MissionUnit roundMission = GameManager.gameManager.MissionManager.GetRoundMission(19);
		if (roundMission == null)
		{
			GameManager.gameManager.MissionManager.Mission_Accept(-1, null, 19);
		}
		else
		{
			GameManager.gameManager.MissionManager.OnMissionPathSearch(roundMission);
		}
	}

	/// <summary>
	/// Points the mini map at MiniMapData.GetPerfectGuaJiSceneId(), or at the running scene when
	/// that returns -1, before the map panel opens.
	/// </summary>
	private void GuajiOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		int perfectGuaJiSceneId = MiniMapData.GetPerfectGuaJiSceneId();
		if (perfectGuaJiSceneId == -1)
		{
			GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = GameManager.gameManager.RunningScene;
		}
		else
		{
			GameManager.gameManager.PlayerDataPool.MiniMapData.SceneId = perfectGuaJiSceneId;
		}
		UIManager.ShowUI(UIInfo.MiniMapPanel);
	}

	/// <summary>
	/// Looks up row 37 of Tab_ActivityBase; when it is missing, TopUp closes and nothing opens.
	/// Otherwise the row is passed with Type_Exp in Event_SelectEnterPanel after CopyScenEnterUI is
	/// shown.
	/// </summary>
	private void ExpCopyOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		Tab_ActivityBase dataById = DataInstance<Tab_ActivityBase>.Instance.GetDataById(37);
		if (dataById != null)
		{
			UIManager.ShowUI(UIInfo.CopyScenEnterUI, delegate
			{
				CEventManager.Instance.FireEvent(EEventType.Event_SelectEnterPanel, ECopySceneEnterType.Type_Exp, dataById);
			});
		}
	}

	private void QiYuanOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.WishUI);
	}

	private void AuctionOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.AuctionUI);
	}

	/// <summary>
	/// Skipped when Utils.IsInOtherWorld(true) is true; a positive GuildId sends the warehouse
	/// request, otherwise the guild list opens.
	/// </summary>
	private void GuildWarehouseOnClick(GameObject vObj)
	{
		if (!Utils.IsInOtherWorld(true))
		{
			CloseBtnOnClick();
			if (GameManager.gameManager.PlayerDataPool.GuildId > 0)
			{
				CG_OpenGuildWarehouse_Ask cG_OpenGuildWarehouse_Ask = new CG_OpenGuildWarehouse_Ask();
				NetworkSystem.Instance.SendMessage(cG_OpenGuildWarehouse_Ask);
			}
			else
			{
				UIManager.ShowUI(UIInfo.GuildListPanel);
			}
		}
	}

	private void MissionSkipOnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		// Skips the mission held in MissionManager.LastItemMissionId.
		GameManager.gameManager.MissionManager.MissionSkip(GameManager.gameManager.MissionManager.LastItemMissionId);
	}

	private void OnTianFuBtnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.SkillLevelUpRoot, delegate
		{
			CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 5);
		});
	}

	private void OnLingBaoLevelUpBtnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.LingBaoPanel);
	}

	/// <summary>
	/// Opens the same LingBaoPanel as OnLingBaoLevelUpBtnClick.
	/// </summary>
	private void OnLingBaoQiLingBtnClick(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.LingBaoPanel);
	}

	/// <summary>
	/// Opens BenYuanMainUI when function-open bit 175 is set; otherwise shows the LockedTipsID tip
	/// from Tab_FunctionBase row 175, or nothing if that row is missing. The level-up and step-up
	/// handlers below behave the same way.
	/// </summary>
	private void OnBenYuanEquip(GameObject vObj)
	{
		CloseBtnOnClick();
		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 175))
		{
			UIManager.ShowUI(UIInfo.BenYuanMainUI);
			return;
		}
		Tab_FunctionBase dataById = DataInstance<Tab_FunctionBase>.Instance.GetDataById(175);
		if (dataById != null)
		{
			MessageTipManager.ShowTips(dataById.LockedTipsID);
		}
	}

	private void OnBenYuanLevelUp(GameObject vObj)
	{
		CloseBtnOnClick();
		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 175))
		{
			UIManager.ShowUI(UIInfo.BenYuanMainUI);
			return;
		}
		Tab_FunctionBase dataById = DataInstance<Tab_FunctionBase>.Instance.GetDataById(175);
		if (dataById != null)
		{
			MessageTipManager.ShowTips(dataById.LockedTipsID);
		}
	}

	private void OnBenYuanStepUp(GameObject vObj)
	{
		CloseBtnOnClick();
		if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 175))
		{
			UIManager.ShowUI(UIInfo.BenYuanMainUI);
			return;
		}
		Tab_FunctionBase dataById = DataInstance<Tab_FunctionBase>.Instance.GetDataById(175);
		if (dataById != null)
		{
			MessageTipManager.ShowTips(dataById.LockedTipsID);
		}
	}

	private void OnJieYuanEquip(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.JieYuanMainUI);
	}

	/// <summary>
	/// Opens JieYuanLevelUpUI right after JieYuanMainUI; OnJieYuanSoul does the same with
	/// JieSoulPanel.
	/// </summary>
	private void OnJieYuanLevelUp(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.JieYuanMainUI);
		UIManager.ShowUI(UIInfo.JieYuanLevelUpUI);
	}

	private void OnJieYuanSoul(GameObject vObj)
	{
		CloseBtnOnClick();
		UIManager.ShowUI(UIInfo.JieYuanMainUI);
		UIManager.ShowUI(UIInfo.JieSoulPanel);
	}

	/// <summary>
	/// Plays sound effect 22003 and closes UIInfo.TopUp. Bound to the close button in InitInspector
	/// and called by many click handlers; the others call UIManager.CloseUI(UIInfo.TopUp) directly
	/// without the sound.
	/// </summary>
	public void CloseBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		UIManager.CloseUI(UIInfo.TopUp);
	}
}
