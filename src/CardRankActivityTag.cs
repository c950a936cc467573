/*
 * Fills one reward row of a card-rank activity list and handles claiming it. Init stores the table
 * row ID and stage, then rebuilds the grid with an optional card picked by the player's MenPai and
 * each listed reward item. It also sets the label and shows at most one stage marker. OnClickOpen
 * reloads the same row by the stored ID and checks free bag slots. It then marks the row opened
 * locally, sends the claim request and fires a red-point update event.
 */
using UnityEngine;
using System.Text;
using Shark;

public class CardRankActivityTag : ComponentBase
{
	/// <summary>
	/// Stage values reach Init as plain ints. Only CanOpen, dacheng, NodaCheng and Opened have a
	/// marker object, so the other values show none.
	/// </summary>
	enum EKaiFuPaiHang_Stage
	{
		EType_NoOpen = 0,
		EType_Opening,
		EType_CanOpen,
		EType_dacheng,
		EType_NodaCheng,
		EType_Opened,
		EType_NoOpening,
	}
    UILabel m_Label;
	UIScrollView m_ScrollView;
	UIGrid m_Grid;
	GameObject m_Item;
	GameObject m_CanOpen;
	GameObject m_DaCheng;
	GameObject m_Opened;
	GameObject m_NoDaCheng;
	
	GameObject itemRoot01;
	int nStage;
	/// <summary>
	/// Table row ID from the last Init. While it is still -1, OnClickOpen looks up ID -1 and
	/// returns if no row is found.
	/// </summary>
	int nIndex = -1;
	int m_BitNum;
    public override void Awake()
    {
        InitAttr();
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }
	void InitAttr()
	{
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(5401);
		AttributeList attrList = GetAttrList();
		m_Label = attrList.m_lstGameObj[0].GetComponent<UILabel>();
		m_Grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
		m_Item = attrList.m_lstGameObj[2];
		
		m_CanOpen = transform.Find("Stage/CanOpen").gameObject;
		m_DaCheng = transform.Find("Stage/DaCheng").gameObject;
		m_Opened = transform.Find("Stage/Opened").gameObject;
		m_NoDaCheng = transform.Find("Stage/NoDaCheng").gameObject;
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOpen));
	}
	
    public void Init(Tab_CardRankRewardBase vTab, int Stage)
	{
		nIndex = vTab.ID;
		nStage = Stage;
		// Picks the card by the player's MenPai: divide by 10 and subtract 1 to get the index, so
		// a MenPai of 30 reads RewardByJobList[2]. Values from 0 to 9 give index -1.
		int nCardId = vTab.RewardByJobList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai/10 - 1];
		NGUITools.HideChildren(m_Grid, itemRoot01);
		// A card ID of zero or less adds no card entry. The card entry never shows a count label.
		if(nCardId > 0)
		{
			GameObject itemGo = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
            Games.Item.CItem item = new Games.Item.CItem();
			item.BindFlag = vTab.IsBind;
            item.ItemId = nCardId;
			UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(itemGo);
			
			itemCtrl.ChangeItem(item, m_BitNum);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            itemGo.SetActive(true);
			
			itemGo.transform.Find("ItemCountTxt/label").gameObject.SetActive(false);
			
			Tab_EquipAttr itemTableNode = DataInstance<Tab_EquipAttr>.Instance.GetDataById(nCardId);
            if (itemTableNode != null)
            {
                int nStarCount = itemTableNode.StarCount;
                // Turns on child objects Star/1 through Star/N, where N is the item's StarCount in
                // the equip table. Items with no row there get no stars turned on.
                for (int i = 1; i <= nStarCount; i++)
                {
                    StringBuilder str = MyStrBuilder.Get();
                    str.Append("Star/");
                    str.Append(i);
                    string str2 = str.ToString();
                    MyStrBuilder.Recycle(str);
                    itemGo.transform.Find(str2).gameObject.SetActive(true);
                }
            }
		}
		for (int i = 0; i < vTab.RewardList.Count; i++)
		{
			// Negative IDs are skipped, but an ID of zero still gets an entry. RewardNumList is
			// read at the same index, so both lists must stay aligned.
			if(vTab.RewardList[i] < 0)
				continue;

            GameObject itemGo = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
			itemGo.SetActive(true);
            Games.Item.CItem item = new Games.Item.CItem();
			item.BindFlag = vTab.IsBind;
            item.ItemId = vTab.RewardList[i];
			UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(itemGo);
			
			itemCtrl.ChangeItem(item, m_BitNum);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            itemGo.SetActive(true);
			
			Transform CountNode = itemGo.transform.Find("ItemCountTxt/label");
			// The count label shows only for amounts above 1: 5 shows "5", while 1 or 0 hides it.
			if (vTab.RewardNumList[i] > 1)
			{
				CountNode.GetComponent<UILabel>().text = vTab.RewardNumList[i].ToString();
				CountNode.gameObject.SetActive(true);
			}
			else
			{
				CountNode.gameObject.SetActive(false);
			}
			
			Tab_EquipAttr itemTableNode = DataInstance<Tab_EquipAttr>.Instance.GetDataById(vTab.RewardList[i]);
			if(itemTableNode != null)
			{
				int nStarCount = itemTableNode.StarCount;
				for (int j = 1; j <= nStarCount; j++)
				{
					StringBuilder str = MyStrBuilder.Get();
					str.Append("Star/");
					str.Append(j);
					string str2 = str.ToString();
                    MyStrBuilder.Recycle(str);
					itemGo.transform.Find(str2).gameObject.SetActive(true);
				}
			}
		}
		
		m_Label.text = vTab.Label;	
		// All four markers are cleared first so a reused row never keeps the marker from an
		// earlier stage.
		m_CanOpen.SetActive(false);
		m_DaCheng.SetActive(false);
		m_NoDaCheng.SetActive(false);
		m_Opened.SetActive(false);
		switch(nStage)
		{
        case (int)EKaiFuPaiHang_Stage.EType_CanOpen:
				m_CanOpen.SetActive(true);
				break;
        case (int)EKaiFuPaiHang_Stage.EType_dacheng:
				m_DaCheng.SetActive(true);
				break;
        case (int)EKaiFuPaiHang_Stage.EType_NodaCheng:
				m_NoDaCheng.SetActive(true);
				break;
        case (int)EKaiFuPaiHang_Stage.EType_Opened:
				m_Opened.SetActive(true);
				break;
		}
		
		this.m_Grid.Reposition();
	}


	public void OnClickOpen()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
		Tab_CardRankRewardBase tab = Shark.DataInstance<Tab_CardRankRewardBase>.Instance.GetDataById(nIndex);
		if(tab == null)
			return;
		
		// Counts the bag slots needed: one per reward ID above zero, plus one if
		// RewardByJobList[0] is positive. For example, rewards {101, -1, 205} with a card give 3.
		// A bag of 50 holding 48 items has 2 free, so it shows tip 11325 and sends nothing.
		int num = 0;
		for(int i = 0 ; i < tab.RewardList.Count ; i++)
		{
			if(tab.RewardList[i] > 0)
			{
				num++;
			}
		}	
		if(tab.RewardByJobList[0] > 0)
		{
			num++;
		}
		if(GameManager.gameManager.PlayerDataPool.TotalBagSize - GameManager.gameManager.PlayerDataPool.BackPack.GetItemCount() < num)
		{
			MessageTipManager.ShowTips(11325);
			return;
		}
		
		// The marker switches to Opened locally before the request is sent, without waiting for a
		// reply.
		m_CanOpen.SetActive(false);
		m_Opened.SetActive(true);
		
		CG_CardGetRward_Ask vMsg = new CG_CardGetRward_Ask();
		vMsg.Type = 3;
		vMsg.TabId = nIndex;
		Shark.NetworkSystem.Instance.SendMessage(vMsg);	
		// Integer division drops the last two digits of the row ID, so row 305 fires 3.
		CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateKaiFuPaiHangRedPoint, nIndex / 100);
	}
}
