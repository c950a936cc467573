/*
 * Drives a proposal panel: Awake binds widgets and buttons from the AttributeList by index and
 * then calls Start, which resets the proposal type to 3, rebuilds the friend picker, shows the
 * player's own avatar and name, fills each type tag with its items and cost, and marks the
 * selected tag. Picking a friend stores OtherGuid and shows that friend's avatar, and picking a
 * tag changes Marry_Type. OnClickBtn sends CG_MyMarry_Ask with these two fields once the player
 * has no partner and a target is chosen.
 */
using Games.GlobeDefine;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

public class AskMarryPanel : ComponentBase
{
	//婚礼标签喜饼
	public GameObject m_TagList;
	//我的头像
	public UISprite m_MySprite;
	//对象的头像
	public UISprite m_OtherSprite;
	//对象的名字
	public UILabel m_OtherName;
	//好友列表
	public GameObject m_FriendList;
	//好友假数据
	public GameObject m_FriendTag;
	//我的名字
	public UILabel m_MyName;
	//好友列表
	public UIGrid m_Grid;
	//求婚形式
	private int Marry_Type = 3;
	//求婚的对象
	private long OtherGuid = -1L;
	//物品格子
	private int m_BitNum = 0;

	/// <summary>
	/// The list indices must match the prefab's order, or the wrong widget gets bound.
	/// </summary>
	public override void Awake()
	{
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(7302);
		AttributeList attrList = base.transform.GetComponent<AttributeList>();
		m_TagList = attrList.m_lstGameObj[0];
		m_MySprite = attrList.m_lstGameObj[1].GetComponent<UISprite>();
		m_OtherSprite = attrList.m_lstGameObj[2].GetComponent<UISprite>();
		m_OtherName = attrList.m_lstGameObj[3].GetComponent<UILabel>();
		m_FriendList = attrList.m_lstGameObj[4];
		m_FriendTag = attrList.m_lstGameObj[5];
		m_MyName = attrList.m_lstGameObj[6].GetComponent<UILabel>();
		m_Grid = attrList.m_lstGameObj[7].GetComponent<UIGrid>();
		//关闭按钮
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickCloseUI)));
		//好友列表按钮
		attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickFriend)));
		//关闭好友
		attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickCloseFriend)));
		//选择戒指类型
		attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(this.OnClickMarryTag), attrList.m_lstGameObj[8]));
		// Objects 8 to 10 are passed to OnClickMarryTag as the clicked object, and their names are
		// parsed as the proposal type, so they must be named with integers.
		attrList.m_lstUIButton[5].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(this.OnClickMarryTag), attrList.m_lstGameObj[9]));
		attrList.m_lstUIButton[6].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(this.OnClickMarryTag), attrList.m_lstGameObj[10]));
		//立即求婚
		attrList.m_lstUIButton[7].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickBtn)));
        //帮助
        attrList.m_lstUIButton[8].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnClickHelp)));

		// Start runs here so the panel is filled as soon as the fields are bound.
		this.Start();
	}

	public new void Start()
	{
		Marry_Type = 3;
		this.InitFriendList();
		this.InitMyInfo();
		this.UpdateMarryList();
		this.UpdateMarryTypeList();
	}

	/// <summary>
	/// For each table row, the child of m_TagList named by the row ID gets its item slots, wedding
	/// label, money sprite and amount. Slots "1" to "3" under ItemList are filled in order with the
	/// base item, then the sect's first and second items, and num advances only when an item
	/// exists, so a missing base item moves the first sect item into slot "1".
	/// </summary>
	private void UpdateMarryList()
	{
		UIItemCtrl uiitemCtrl = null;
		List<Tab_MarryBaseInfo> listData = DataInstance<Tab_MarryBaseInfo>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_MarryBaseInfo tab_MarryBaseInfo = listData[i];
			if (tab_MarryBaseInfo != null)
			{
				uiitemCtrl = null;
				GameObject gameobjcet = m_TagList.transform.Find(tab_MarryBaseInfo.ID + "/ItemList").gameObject;
				int num = 0;
				Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(tab_MarryBaseInfo.ItemId);
				if (dataById != null)
				{
					// Slots are only switched on here; a slot past the last filled one keeps
					// whatever active state it had.
					gameobjcet.transform.Find((num + 1).ToString()).gameObject.SetActive(true);
					Games.Item.CItem cItem = new Games.Item.CItem();
					cItem.ItemId = tab_MarryBaseInfo.ItemId;
					cItem.ItemCount = tab_MarryBaseInfo.ItemNum;
					uiitemCtrl = CheckAndAddComp<UIItemCtrl>(gameobjcet.transform.Find((num + 1).ToString()).gameObject);
					uiitemCtrl.ChangeItem(cItem, m_BitNum);
					uiitemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
					num++;
				}
				// The sect index is MenPai / 10 - 1 in integer division, so MenPai 20 and 25 both
				// pick element 1.
				dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(tab_MarryBaseInfo.FirstMenPaiItemIdList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1]);
				if (dataById != null)
				{
					gameobjcet.transform.Find((num + 1).ToString()).gameObject.SetActive(true);
					Games.Item.CItem cItem2 = new Games.Item.CItem();
					cItem2.ItemId = tab_MarryBaseInfo.FirstMenPaiItemIdList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1];
					cItem2.ItemCount = tab_MarryBaseInfo.FirstItemNum;
					uiitemCtrl = CheckAndAddComp<UIItemCtrl>(gameobjcet.transform.Find((num + 1).ToString()).gameObject);
					uiitemCtrl.ChangeItem(cItem2, m_BitNum);
					uiitemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
					num++;
				}
				dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(tab_MarryBaseInfo.SecondMenPaiItemIdList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1]);
				if (dataById != null)
				{
					gameobjcet.transform.Find((num + 1).ToString()).gameObject.SetActive(true);
					Games.Item.CItem cItem3 = new Games.Item.CItem();
					cItem3.ItemId = tab_MarryBaseInfo.SecondMenPaiItemIdList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1];
					cItem3.ItemCount = tab_MarryBaseInfo.SecondItemNum;
					uiitemCtrl = CheckAndAddComp<UIItemCtrl>(gameobjcet.transform.Find((num + 1).ToString()).gameObject);
					uiitemCtrl.ChangeItem(cItem3, m_BitNum);
					uiitemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
					num++;
				}
				// HaveHunLi picks one of two dictionary strings for the HunLiTimes label.
				if (tab_MarryBaseInfo.HaveHunLi)
				{
					m_TagList.transform.Find(tab_MarryBaseInfo.ID + "/HunLiTimes").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2030378, new object[0]);
				}
				else
				{
					m_TagList.transform.Find(tab_MarryBaseInfo.ID + "/HunLiTimes").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2030379, new object[0]);
				}
				// GoldType 21 selects one money sprite and any other value the other.
				if (tab_MarryBaseInfo.GoldType == 21)
				{
					m_TagList.transform.Find(tab_MarryBaseInfo.ID + "/MoneySprite").GetComponent<UISprite>().spriteName = "gold_new_001";
				}
				else
				{
					m_TagList.transform.Find(tab_MarryBaseInfo.ID + "/MoneySprite").GetComponent<UISprite>().spriteName = "gold_new_003";
				}
				m_TagList.transform.Find(tab_MarryBaseInfo.ID + "/MoneyNum").GetComponent<UILabel>().text = tab_MarryBaseInfo.GoldNum.ToString();
			}
		}
	}

	/// <summary>
	/// The avatar name joins MenPai rounded down to a multiple of ten with "01" for Sex 1 or "02"
	/// otherwise, so MenPai 23 with Sex 1 gives touxiang_icon_20_01. The target's name and sprite
	/// are blanked until a friend is picked.
	/// </summary>
	private void InitMyInfo()
	{
		string text = string.Empty;
		if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
		{
			text = "01";
		}
		else
		{
			text = "02";
		}
		m_MySprite.spriteName = string.Format("touxiang_icon_{0}_{1}", GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 * 10, text);
		m_MyName.text = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleName;
		m_OtherName.text = "";
		m_OtherSprite.spriteName = "";
	}

	/// <summary>
	/// Only turns the chosen tag's marker on; OnClickMarryTag hides the previous marker before it
	/// changes Marry_Type.
	/// </summary>
	private void UpdateMarryTypeList()
	{
		m_TagList.transform.Find(this.Marry_Type + "/True").gameObject.SetActive(true);
	}

	/// <summary>
	/// Old entries are destroyed first so repeated calls don't stack duplicates. A friend from
	/// FriendGroup[0] is listed only when its level is at least 180, its Group is not 5, its sex
	/// differs from the player's and it is online.
	/// </summary>
	private void InitFriendList()
	{
		List<long> friendGroupList = GameManager.gameManager.FriendManager.FriendGroup[0];
		NGUITools.DestroyChildren(this.m_Grid.transform);
		for (int i = 0; i < friendGroupList.Count; i++)
		{
			FriendUnit friendUnit = GameManager.gameManager.FriendManager.FriendDict[friendGroupList[i]];
			if (friendUnit != null)
			{
				if (friendUnit.Level >= 180)
				{
					if (friendUnit.Group != 5)
					{
						if (friendUnit.Sex != GameManager.gameManager.PlayerDataPool.AttrData.Sex)
						{
							if (friendUnit.IsOnline)
							{
								GameObject gameObject = NGUITools.AddChild(this.m_Grid.gameObject, this.m_FriendTag);
								// The entry's name carries the friend's guid so OnClickFriendTag
								// can parse it back.
								gameObject.name = friendGroupList[i].ToString();
								if (!gameObject.activeSelf)
								{
									gameObject.SetActive(true);
								}
								gameObject.GetComponent<UILabel>().text = friendUnit.Name;
								gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(OnClickFriendTag), gameObject));
							}
						}
					}
				}
			}
		}
		// Lays out the entries just added.
		m_Grid.Reposition();
	}

	/// <summary>
	/// The avatar suffix is the opposite of the player's sex code, which matches the other-sex
	/// filter in InitFriendList: a player with Sex 1 sees "02". Choosing a friend also hides the
	/// list.
	/// </summary>
	public void OnClickFriendTag(GameObject m_Go)
	{
		FriendUnit friendUnit = GameManager.gameManager.FriendManager.FriendDict[long.Parse(m_Go.name)];
		if (friendUnit == null)
		{
			return;
		}
		this.m_OtherName.text = friendUnit.Name;
		string newValue = string.Empty;
		if (!(GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1))
		{
			newValue = "01";
		}
		else
		{
			newValue = "02";
		}
		this.m_OtherSprite.spriteName = string.Format("touxiang_icon_{0}_{1}", friendUnit.Menpai / 10 * 10, newValue);
		this.OtherGuid = friendUnit.Guid;
		if (this.m_FriendList.activeSelf)
		{
			this.m_FriendList.SetActive(false);
		}
	}

	/// <summary>
	/// The old marker is hidden using the old Marry_Type before it is overwritten. A name outside 1
	/// to 3 falls back to 1, so a tag named "5" selects type 1, and a non-numeric name makes
	/// int.Parse throw.
	/// </summary>
	public void OnClickMarryTag(GameObject m_Go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
		this.m_TagList.transform.Find(Marry_Type+"/True").gameObject.SetActive(false);
		this.Marry_Type = int.Parse(m_Go.name);
		if (this.Marry_Type > 3 || this.Marry_Type < 1)
		{
			this.Marry_Type = 1;
		}
		this.UpdateMarryTypeList();
	}

	/// <summary>
	/// Checks run in order: a player with PartnerGuid above 0 gets one tip, a player with no target
	/// gets another, and only then is the request sent. Types 2 and 3 set TemporaryMarryType to 2
	/// first, and type 1 leaves it as it was.
	/// </summary>
	public void OnClickBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
		if (GameManager.gameManager.PlayerDataPool.PartnerGuid > 0L)
		{
			MessageTipManager.ShowTips(34532, new object[0]);
		}
		else
		{
			if (this.OtherGuid == -1L)
			{
				MessageTipManager.ShowTips(34578, new object[0]);
			}
			else
			{
				if (this.Marry_Type == 2 || this.Marry_Type == 3)
				{
					GameManager.gameManager.PlayerDataPool.TemporaryMarryType = 2;
				}
				CG_MyMarry_Ask ptc = new CG_MyMarry_Ask();
				ptc.MarryType = this.Marry_Type;
				ptc.OtherGuid = this.OtherGuid;
				NetworkSystem.Instance.SendMessage(ptc);
			}
		}
	}

	public void OnClickFriend()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		// Toggles the list, so the same button both opens and closes it.
		this.m_FriendList.SetActive(!this.m_FriendList.activeSelf);
	}

	public void OnClickCloseFriend()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
		if (this.m_FriendList.activeSelf)
		{
			this.m_FriendList.SetActive(false);
		}
	}

	public void OnClickCloseUI()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
		UIManager.CloseUI(UIInfo.AskMarriPanel, true, false, null, new object[0]);
	}
	//帮助
	public void OnClickHelp()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		// Literal backslash-n pairs in the dictionary text become real line breaks.
		HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(34540, new object[0]).Replace("\\n", "\n"), StrDictionary.GetClientDictionaryString(34539, new object[0]), NGUIText.Alignment.Left, 0);
	}
}
