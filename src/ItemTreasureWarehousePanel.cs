/*
 * Shows the treasure warehouse as two views: a recycled scroll grid of stored items, and a table
 * of record labels whose text links to each item a record produced. Awake takes widget references
 * from the attribute list by fixed index and wires the take-all and sort buttons. It then makes
 * three holder nodes, builds the recycled item tiles and calls OnEnable. OnEnable subscribes to
 * the record and red-point events and sends the open request. The record event then drives
 * InitRecord, which rebuilds the labels, sizes their colliders and re-sorts the items. Clicking a
 * tile or a label link opens item or equip tips.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using Shark;
using Games.Item;

public class ItemTreasureWarehousePanel:ComponentBase
{
	public UIScrollView     m_RecordScrollView;
	public UITable          m_RecordTable;

	public UIScrollView     m_ItemScrollView;
	public UIGrid           m_ItemGrid;

	public GameObject       m_TreasureWarehouseItem;
	public GameObject       m_TreasureWarehouseRecord;
	public GameObject       m_CutSprite;
	public GameObject       m_RedPoint;
    public GameObject       m_NoRecord;
	public GameObject       m_DownBtn;

	private   GameObject    itemRoot01;
	private   GameObject    itemRoot02;
	private   GameObject    itemRoot03;

	[HideInInspector]
	List<SMDTreasureRecord>	TreasureRecordList = new List<SMDTreasureRecord>();

	private const string Green = "[5FFFB9FF]";
	private const string ColorEnd = "[-]";
	private const string Gray = "[FBFFFFFF]";
	private const string ItemColor = "[B8D7FFFF]";

	private GameObject WrapSVContentObj;
	private ItemWrapScrollViewContent WrapSVContent;

	/// <summary>
	/// nItemSize is the tile spacing passed to the wrap content. nTotleCount is the range of data
	/// indices that OnGotoBack accepts (0 to 99). nActualCount is how many tile objects are
	/// instantiated (40) and reused across that range.
	/// </summary>
	private int nItemSize = 87;
	private int nTotleCount = 100;
	private int nActualCount = 40;


	public override void Awake()
	{
		AttributeList comList = GetAttrList();
		List<GameObject> objList = comList.m_lstGameObj;
		// These indices must match the order of the prefab's attribute list; a different order
		// assigns the wrong widgets or throws on GetComponent.
		m_RecordScrollView = objList[0].GetComponent<UIScrollView>();
		m_RecordTable = objList[1].GetComponent<UITable>();
		m_ItemScrollView = objList[2].GetComponent<UIScrollView>();
		m_ItemGrid = objList[3].GetComponent<UIGrid>();
		m_TreasureWarehouseItem = objList[4];
		m_TreasureWarehouseRecord = objList[5];
		m_CutSprite = objList[6];
		m_RedPoint = objList[7];
        m_NoRecord = objList[8];
		m_DownBtn = objList[9];


		// The object at index 3 is both the item grid and the host of the wrap scroll content.
		WrapSVContentObj = objList[3];


		//按钮重注册
		UIEventListener.Get(m_DownBtn.transform.Find("AllGetBtn").gameObject).onClick = OnClickAllGetItem;
		UIEventListener.Get(m_DownBtn.transform.Find("SortBtn").gameObject).onClick = SortItemList;

		//创建三个空物体节点,用来缓存使用过的Item
		if (itemRoot01 == null)
			itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
		if (itemRoot02 == null)
			itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);
		if (itemRoot03 == null)
			itemRoot03 = UIManager.CreateEmptyNode(this.gameObject);
		// InitLoopItemList needs WrapSVContentObj, which is set above. OnEnable is called here
		// after the tiles exist, so the red-point update and the open request run once Awake
		// finishes.
		InitLoopItemList();
		OnEnable();
	}

	public override void OnEnable()
	{

		// Each subscription here has a matching unsubscribe in OnDisable. The record event hands
		// InitRecord the list to render.
		CEventManager.Instance.RegisterEvent<List<SMDTreasureRecord>>(EEventType.Event_UpdateTreasureWarehouse,InitRecord);
		CEventManager.Instance.RegisterEvent(EEventType.Event_TreasureWarehouseRedPoint, UpdateRedPoint);
		UpdateRedPoint();
		OnShow();
	}

	public override void OnDisable() 
	{
		CEventManager.Instance.UnRegisterEvent<List<SMDTreasureRecord>>(EEventType.Event_UpdateTreasureWarehouse, InitRecord);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_TreasureWarehouseRedPoint, UpdateRedPoint);
	}

	public override void OnDestroy()
	{
		OnDisable();

	}


	public void OnShow()
	{
		// The page value is set to -1 before the open request is sent.
		GameManager.gameManager.PlayerDataPool.HunJiangXunBaoPage = -1;
		CG_OpenTreasureWarehouse_Ask ask = new CG_OpenTreasureWarehouse_Ask();
		NetworkSystem.Instance.SendMessage(ask); 
	}

	/// <summary>
	/// Scrolls the item grid to the top and hides the previous record children under itemRoot03. It
	/// then builds one label per record, walking from the last index to the first.
	/// TreasureRecordList must be assigned before the loop, because GetTreasureWarehouseRecordUrl
	/// reads it by index.
	/// </summary>
	public void InitRecord(List<SMDTreasureRecord> vTreasureRecordList)
	{
		Reposition();
		NGUITools.HideChildren(m_RecordTable, itemRoot03);
		TreasureRecordList = vTreasureRecordList;
		for (int nIndex = TreasureRecordList.Count - 1; nIndex >= 0; nIndex--)
		{
			GameObject WarehouseRecord = NGUITools.GetChild(m_RecordTable.gameObject,itemRoot03, m_TreasureWarehouseRecord);
			TreasureWarehouseRecord Record = CheckAndAddComp<TreasureWarehouseRecord>(WarehouseRecord);
			string RecordStr = "";
			// Record types 0–2 share one text, 3–4 another and 5–6 another, while 7, 20 and 21
			// each have their own. Any other type leaves RecordStr empty, so that line shows only
			// the time, the role name and the item links.
			switch (TreasureRecordList[nIndex].RecordTpye)
			{
				case 0:
				case 1:
				case 2:
					RecordStr = StrDictionary.GetClientDictionaryString(2003000);
					break;
				case 3:
				case 4:
					RecordStr = StrDictionary.GetClientDictionaryString(2003001);
					break;
				case 5:
				case 6:
					RecordStr = StrDictionary.GetClientDictionaryString(2003002);
					break;
				case 7:
					RecordStr = StrDictionary.GetClientDictionaryString(2003003);
					break;
				case 20:
					RecordStr = StrDictionary.GetClientDictionaryString(30200014);
					break;
				case 21:
					RecordStr = StrDictionary.GetClientDictionaryString(30200026);
					break;
				default:
					break;
			}
			string RecordUrl = GetTreasureWarehouseRecordUrl(TreasureRecordList[nIndex], nIndex);
			// The label has two lines: the first is the operation time as month-day
			// hour:minute:second; the second is the main player's role name, the action text and
			// the item links.
			Record.Init(Gray + LongToData(TreasureRecordList[nIndex].OptTime).ToString("MM-dd HH:mm:ss ") + "[-]" +"\n" + Green + GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName + "[-]" + Gray + RecordStr + ColorEnd + RecordUrl);
			// The click handler finds which link inside the label was hit.
			UIEventListener.Get(WarehouseRecord).onClick = RecordOnClick; 
			// A separator follows every record except index 0. For three records the table gets
			// record 2, separator, record 1, separator, record 0, so n records give n-1
			// separators.
			if ( nIndex != 0 )
			{
				GameObject cutSprite = NGUITools.GetChild(m_RecordTable.gameObject, itemRoot03, m_CutSprite);
				cutSprite.SetActive(true);
			}
		}
		// Fits a box collider to each label so a click anywhere on its text registers. The center
		// x is fixed at 275 and y is minus half the label height; the size is the label size plus
		// 24 in height. For example, a 550x40 label gets center (275,-20) and size (550,64).
		for (int i = 0; i < m_RecordTable.GetChildList().Count; i++)
		{
			UILabel lab = m_RecordTable.GetChildList()[i].GetComponent<UILabel>();
			if (lab == null)
				continue;

			lab.multiLine = lab.multiLine;
			BoxCollider boxCollider = lab.gameObject.GetComponent<BoxCollider>();
			if (boxCollider == null)
			{
				boxCollider = lab.gameObject.AddComponent<BoxCollider>();
			}
			Vector3 center = new Vector3(275, -lab.localSize.y / 2);
			Vector3 size = lab.localSize + new Vector2(0, 24);
			boxCollider.center = center;
			boxCollider.size = size;
		}
		// Lays the table out again after the labels and colliders are set.
		m_RecordTable.Reposition();
        if (vTreasureRecordList.Count == 0)
        {
            m_NoRecord.SetActive(true);
        }
        else
        {
            m_NoRecord.SetActive(false);
        }
		// Re-sorts the warehouse items, which also scrolls the item grid back to the top.
		SortItemList(m_DownBtn.transform.Find("SortBtn").gameObject);
	}

	/// <summary>
	/// vObj is a child of the tile, so the TreasureItem is read from its parent. The tip position
	/// is the tile's position in root-local space, moved right by half the widget width minus 85
	/// and up by half its height. An item with a row in the equip attribute table gets equip tips;
	/// any other item gets common item tips. Both offer only the get-out button.
	/// </summary>
	public void onItemOnClick(GameObject vObj)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		TreasureItem Item = CheckAndAddComp<TreasureItem>(vObj.transform.parent.gameObject);
		UnityEngine.Vector3 position = UIRoot.list[0].transform.InverseTransformPoint(Item.transform.position);
		position.x += vObj.GetComponent<UIWidget>().width / 2 - 85;
		position.y += vObj.GetComponent<UIWidget>().height / 2;
		CItem vItem = Item.m_ItemCtrl.Item;
		Shark.Tab_EquipAttr equipInfo = DataInstance<Shark.Tab_EquipAttr>.Instance.GetDataById(vItem.ItemId);
        if (equipInfo == null)
        {
			List<WarehouseBtnType> btnTypeList = new List<WarehouseBtnType>();
			btnTypeList.Add(WarehouseBtnType.ID_Warehouse_GetOut);
			Singleton<TipsManager>.Instance.ShowCommonItemTips(vItem, false, position, true, false, true, btnTypeList);
		}
        else
        {
			List<WarehouseBtnType> btnTypeList = new List<WarehouseBtnType>();
			btnTypeList.Add(WarehouseBtnType.ID_Warehouse_GetOut);
			Singleton<TipsManager>.Instance.ShowCommonEquipTips(position, false, vItem, true, true, btnTypeList);
		}
	}

	/// <summary>
	/// Adds the millisecond count to midnight of year 1, which is already marked Local, so
	/// ToLocalTime leaves the value unchanged. For example, 1000 gives 0001-01-01 00:00:01.
	/// </summary>
	private System.DateTime LongToData(long lTimes)
	{
		DateTime dateTimeStart = new DateTime(1, 1, 1, 0, 0, 0, DateTimeKind.Local);
		DateTime dateTime = dateTimeStart.AddMilliseconds(lTimes).ToLocalTime();
		return dateTime;
	}

	/// <summary>
	/// Sorts the record's ItemId list in place, then counts duplicates into two parallel lists in
	/// first-seen order. For example, ids [7,7,9] give itemids [7,9] and counts [2,1].
	/// </summary>
	private string GetTreasureWarehouseRecordUrl(SMDTreasureRecord vTreasureRecord, int nIndex)
	{
		List<int> itemids = new List<int>();
		List<int> counts = new List<int>();
		TreasureRecordList[nIndex].ItemId.Sort(ItemTool.CompareTab);
		for (int i = 0; i < TreasureRecordList[nIndex].ItemId.Count; i++)
		{
			if (!itemids.Contains(TreasureRecordList[nIndex].ItemId[i]))
			{
				itemids.Add(TreasureRecordList[nIndex].ItemId[i]);
				counts.Add(1);
			}
			else
			{
				int ids = itemids.IndexOf(TreasureRecordList[nIndex].ItemId[i]);
				if (ids < counts.Count)
				{
					counts[ids] = counts[ids] + 1;
				}
			}
		}

		string c = "";
		StringBuilder builder = MyStrBuilder.Get();
		
		// Each id with a table row becomes a url tag holding the quality color and the bracketed
		// name, followed by "*count". The prefix is 1_ when ClassID is 4 and 2_ otherwise, and
		// RecordOnClick reads it back to pick equip or item tips. Ids missing from the table add
		// nothing.
		for (int i = 0; i < itemids.Count; i++)
		{
			Tab_CommonItem commonItemTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemids[i]);
			if (commonItemTab == null)
			{
				continue;
			}
			c = Utils.GetFellowNameColor(commonItemTab.Quality);
			if (commonItemTab.ClassID == 4)
			{
				builder.Append("[url=1_");
				builder.Append(itemids[i]);
				builder.Append("]");
				builder.Append(c);
				builder.Append("[");
				builder.Append(commonItemTab.Name);
				builder.Append("]");
				builder.Append(ColorEnd);
				builder.Append("[/url]");
				builder.Append(Green);
				builder.Append("*");
				builder.Append(counts[i]);
				builder.Append(ColorEnd);
			}
			else
			{
				builder.Append("[url=2_");
				builder.Append(itemids[i]);
				builder.Append("]");
				builder.Append(c);
				builder.Append("[");
				builder.Append(commonItemTab.Name);
				builder.Append("]");
				builder.Append(ColorEnd);
				builder.Append("[/url]");
				builder.Append(Green);
				builder.Append("*");
				builder.Append(counts[i]);
				builder.Append(ColorEnd);
			}
		}
		string recordUrl = builder.ToString();
		// The builder goes back to the pool only after ToString, so the returned string is
		// unaffected.
		MyStrBuilder.Recycle(builder);
		return recordUrl;
	}

	/// <summary>
	/// Loads the label's settings into the static NGUIText state. It then turns on encoding and
	/// colored symbols and sets a very large rect width, so later text measurement runs with these
	/// settings.
	/// </summary>
	public void SetUpNGUIText(UILabel nLabel)
	{
		if (nLabel == null) return;
		nLabel.UpdateNGUIText();
		NGUIText.encoding = true;
		NGUIText.symbolStyle = NGUIText.SymbolStyle.Colored;
		NGUIText.rectWidth = 1000000;
	}

	/// <summary>
	/// Reads the link under the last touch position and splits it on '_'. Links with fewer than two
	/// parts are ignored. The prefix and the id are parsed with int.Parse, so they must be
	/// integers, as GetTreasureWarehouseRecordUrl writes them.
	/// </summary>
	private void RecordOnClick(GameObject vObj)
	{
        Vector3 pos = UICamera.lastWorldPosition;
        string url = vObj.GetComponent<UILabel>().GetUrlAtPosition(pos);
        if (!string.IsNullOrEmpty(url))
        {
            string[] urlInfo = url.Split(new char[]{'_'});
            if (urlInfo.Length < 2)
                return;
            
            if (int.Parse(urlInfo[0]) == 1)
            {
                int equipid = int.Parse(urlInfo[1]);
                Games.Item.CItem MyEquip = new Games.Item.CItem();
                MyEquip.ItemId = equipid;
                GameManager.gameManager.PlayerDataPool.ItemCtrl = null;

                UnityEngine.Vector3 position = Vector3.zero;
                string colorStr = Utils.GetFellowNameColor(MyEquip.GetCommonItemTab.Quality);
                // Rebuilds the same markup that the label holds, so GetUrlPositionInLabel can
                // locate that link. If it is found, the position goes from label-local to world to
                // root-local space; otherwise it stays zero. Either way, y is then replaced by the
                // label's own root-space y, so only x comes from the link.
                StringBuilder builder = MyStrBuilder.Get();
                builder.Append("[url=1_");
                builder.Append(equipid);
                builder.Append("]");
                builder.Append(colorStr);
                builder.Append("[");
                builder.Append(MyEquip.GetCommonItemTab.Name);
                builder.Append("]");
                builder.Append(ColorEnd);
                builder.Append("[/url]");
				string nUrl = builder.ToString();
				MyStrBuilder.Recycle(builder);
                if (ChatTool.GetUrlPositionInLabel(vObj.GetComponent<UILabel>(), nUrl, out position, true))
                {
                    position = UIRoot.list[0].transform.InverseTransformPoint(vObj.GetComponent<UILabel>().cachedTransform.TransformPoint(position));
                }
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
                position.y = UIRoot.list[0].transform.InverseTransformPoint(vObj.GetComponent<UILabel>().transform.position).y;
                Singleton<TipsManager>.Instance.ShowCommonEquipTips(position, true, MyEquip);
                
            }
            else if (int.Parse(urlInfo[0]) == 2)
            {
                int itemid = int.Parse(urlInfo[1]);
                Games.Item.CItem MyItem = new Games.Item.CItem();
                MyItem.ItemId = itemid;

                // Same lookup as the equip branch, but it ends in common item tips for the id.
                UnityEngine.Vector3 position = Vector3.zero;
                string colorStr = Utils.GetFellowNameColor(MyItem.GetCommonItemTab.Quality);
                StringBuilder builder = MyStrBuilder.Get();
                builder.Append("[url=2_");
                builder.Append(itemid);
                builder.Append("]");
                builder.Append(colorStr);
                builder.Append("[");
                builder.Append(MyItem.GetCommonItemTab.Name);
                builder.Append("]");
                builder.Append(ColorEnd);
                builder.Append("[/url]");
				string nUrl = builder.ToString();
				MyStrBuilder.Recycle(builder);
                if (ChatTool.GetUrlPositionInLabel(vObj.GetComponent<UILabel>(), nUrl, out position, true))
                {
                    position = UIRoot.list[0].transform.InverseTransformPoint(vObj.GetComponent<UILabel>().cachedTransform.TransformPoint(position));
                }
                GameManager.gameManager.PlayerDataPool.ItemCtrl = null;
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
                position.y = UIRoot.list[0].transform.InverseTransformPoint(vObj.GetComponent<UILabel>().transform.position).y;
                Singleton<TipsManager>.Instance.ShowCommonItemTips(MyItem,true,position,false,false,-1);
            }
        }
	}

	/// <summary>
	/// An empty warehouse returns at once, with no sort flag and no scroll reset. Otherwise the
	/// shared warehouse list is sorted in place, so the tiles read the new order by index.
	/// </summary>
	public void SortItemList(GameObject vObj)
	{
		List<CItem> itemList = GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.m_WarehouseList.GetList();
		if (itemList.Count == 0)
			return;
		GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.IsSort = true;
		ItemTool.ItemSort(itemList);
		Reposition();
	}

	/// <summary>
	/// With no items it shows tip 7907 and sends nothing. Otherwise it sends the take-out request
	/// with Type 2.
	/// </summary>
	public void OnClickAllGetItem(GameObject vObj)
	{
		List<CItem> itemList = GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.m_WarehouseList.GetList();
		if (itemList.Count == 0)
		{
			MessageTipManager.ShowTips(7907);
			return;
		}

		CG_OutTreasureWarehouse_Ask ask = new CG_OutTreasureWarehouse_Ask();
		ask.Type = 2;
		NetworkSystem.Instance.SendMessage(ask); 
	}

	/// <summary>
	/// The red point shows whenever the warehouse holds at least one item.
	/// </summary>
	public void UpdateRedPoint()
	{
		if (GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.m_WarehouseList.GetList().Count >= 1)
		{
			m_RedPoint.SetActive(true);
		}
		else
		{
			m_RedPoint.SetActive(false);
		}
	}


	#region 个焦虑人士引发的惨案

	/// <summary>
	/// 初始化循环的道具列表
	/// </summary>
	private void InitLoopItemList()
	{
		// Both callbacks passed to Init are OnGotoBack, so either direction of tile movement
		// reloads the tile from its data index.
		WrapSVContent = CheckAndAddComp<ItemWrapScrollViewContent>(WrapSVContentObj);

		WrapSVContent.Init(nItemSize, nTotleCount, nActualCount,
			OnGotoBack, OnGotoBack);
		CreateItemObj(nActualCount);
	}

	
	/// <summary>
	/// Sorts the item data when any exists, then instantiates nCount tiles. Each tile is named by
	/// its index and placed under the wrap content with a reset transform. Tiles past the data
	/// count are reset; for example, with 12 items, tiles 0–11 are initialized and 12–39 are reset.
	/// CalChild runs last, once all the children exist.
	/// </summary>
	private void CreateItemObj(int nCount)
	{
		List<CItem> comItem = GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.GetItemList();
		if (comItem.Count != 0)
		{
			GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.IsSort = true;
			ItemTool.ItemSort(comItem);
		}
		for (var i = 0; i < nCount; i++)
		{
			GameObject warehouseItem = ((GameObject)GameObject.Instantiate(m_TreasureWarehouseItem));
			warehouseItem.name = i.ToString();
			warehouseItem.transform.parent = WrapSVContent.transform;
			warehouseItem.transform.localPosition = Vector3.zero;
			warehouseItem.transform.localRotation = Quaternion.identity;
			warehouseItem.transform.localScale = Vector3.one;
			TreasureItem Item = CheckAndAddComp<TreasureItem>(warehouseItem);
			
			if (i < comItem.Count)
			{
				Item.Init(comItem[i], i, onItemOnClick);
			}
			else
			{
				Item.Reset();
			}
		}

		WrapSVContent.CalChild(WrapSVContent.transform);
	}

	/// <summary>
	/// Fetches the list again on every access, so OnGotoBack always reads the current data.
	/// </summary>
	private List<CItem> ComItem
	{
		get
		{
			List<CItem> comItem = GameManager.gameManager.PlayerDataPool.TreasureWarehouseData.GetItemList();
			return comItem;
		}
	}

	/// <summary>
	/// 此处处理瓦片移动时的数据目标赋值
	/// </summary>
	/// <param name="go"> 该瓦片的GameObject </param>
	/// <param name="nRealIndex"> 将要代表的真实数据编号 </param>
	private void OnGotoBack(int nRealIndex, GameObject go)
	{
		// Indices outside 0 to nTotleCount-1 leave the tile untouched. Valid indices past the data
		// count reset the tile; for example, index 40 with 12 items shows an empty slot.
		if (0 <= nRealIndex && nRealIndex < nTotleCount)
		{
			if (!go.gameObject.activeSelf)
			{
				go.gameObject.SetActive(true);
			}
			TreasureItem Item = CheckAndAddComp<TreasureItem>(go);
			if (Item == null)
			{
				return;
			}

			if(nRealIndex < ComItem.Count)
			{
				CItem itemData = ComItem[nRealIndex];
				Item.Init(itemData, nRealIndex, onItemOnClick);
			}
			else
			{
				Item.Reset();
			}
		}
	}

	/// <summary>
	/// 重置状态，回到最顶端
	/// </summary>
	private void Reposition()
	{
		WrapSVContent.ResetPosition(0);
	}

	#endregion
}
