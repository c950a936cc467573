/*
 * Shows one exchange offer of the collect event: a row of required-item cells, then one award
 * cell, and a buy button shown while the offer can be taken. InitItem stores the table ID in Index
 * and builds the cells. When the buy button is clicked, echangeBtn looks the row up again by
 * Index. It sends the exchange request only if the event is open and the backpack holds every
 * required count. OnEChangeSuccess is called by the panel after an exchange event and rewrites the
 * bag counts on the required-item cells.
 */
using System;
using Shark;
using Games.Item;
using UnityEngine;

public class CollectShopItem : ComponentBase
{
	public UIGrid m_GiftGrid;
	public GameObject m_GiftTypeObj;
    
    public GameObject m_noBuyBtn;
    public GameObject m_BuyBtn;
    public GameObject m_BuyEff;
    /// <summary>
    /// Computed once in Awake from the collect item type and passed to each UIItemCtrl.ChangeItem
    /// call.
    /// </summary>
    private int m_BitNum;

    public Tab_CollectActivity ShopData { get; set; }

    /// <summary>
    /// Table ID of the shown offer, -1 until InitItem runs. Both handlers stop when the lookup by
    /// this ID gives null.
    /// </summary>
    public int Index = -1;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int) ItemType.Collect);
        InitAttr();
        UIEventListener.Get(m_BuyBtn).onClick = echangeBtn;
        OnEnable();
    }
    
    
    private void InitAttr()
    {
        m_GiftGrid = transform.Find("ItemList/ScrollView/Grid").GetComponent<UIGrid>();
        m_noBuyBtn = transform.Find("no").gameObject;
        m_BuyBtn = transform.Find("btn").gameObject;
        m_BuyEff = transform.Find("btn/GameObject").gameObject;
        m_GiftTypeObj = transform.Find("awardBox").gameObject;
    }

    public void echangeBtn(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        Tab_CollectActivity data= DataInstance<Tab_CollectActivity>.Instance.GetDataById(Index);
        if (data == null)
        {
            return;
        }

        if (!IsOpenCollect())
        {
            return;
        }
        
        // An ID of -1 marks an unused slot. If any required item is short in the backpack, the
        // click ends without sending a request.
        for (int i = 0; i < data.ShowItemIDList.Count; i++)
        {
            if (data.ShowItemIDList[i]== -1)
            {
                continue;
            }

            int CountInBag =
                GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.ShowItemIDList[i]);
            if (CountInBag < data.ShowItemNumList[i] )
            {
                return;
            }
        }
        
        CG_ExchangeGift_Req msg = new CG_ExchangeGift_Req();
        msg.ExchangeIndex =Index;
        NetworkSystem.Instance.SendMessage(msg);
    }
    
    /// <summary>
    /// 活动是否进行中
    /// </summary>
    /// <returns></returns>
    public  bool IsOpenCollect()
    {
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        long activityTime = playerData.CollectActivityEnd;
        if (activityTime > 0)
        {
            DateTime dateTime = new DateTime(activityTime);

            DateTime curDateTime = ServerTimeHelper.GetCurDateTime();

            // The bound is inclusive, so at the exact end tick this still reports open while
            // CollectLogic's countdown already shows the closed text.
            if (curDateTime <= dateTime)
            {
                return true;
            }
        }

        return false;
    }

    public void OnEChangeSuccess()
    {
        Tab_CollectActivity data= DataInstance<Tab_CollectActivity>.Instance.GetDataById(Index);
        if (data == null)
        {
            return;
        }

        for (int i = 0; i < data.ShowItemIDList.Count; i++)
        {
            if (data.ShowItemIDList[i]== -1)
            {
                continue;
            }
            
            // Grid child i is read for slot i, and its count is rewritten from the backpack. A
            // shortfall recolors the label with the F93F4C string and shows the no-buy button;
            // nothing here switches the buy button back on.
            GameObject go = m_GiftGrid.GetChildList()[i].gameObject;
            if (go == null)
                continue;
            UILabel CountInBagLabel = go.transform.Find("Num").gameObject.GetComponent<UILabel>();
            int CountInBag =
                GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.ShowItemIDList[i]);
            if (CountInBag < data.ShowItemNumList[i])
            {
                CountInBagLabel.color =Utils.GetColorByString("F93F4C");
                m_noBuyBtn.SetActive(true);
                m_BuyBtn.SetActive(false);
            }

            CountInBagLabel.text = CountInBag.ToString();
        }
    }


    public void InitItem(Tab_CollectActivity vShopInfo, int index)
    {
        Index = index;
        ShopData = vShopInfo;
        // The button effect is created only when its holder has no children, so running InitItem
        // again does not stack effects.
        if (m_BuyEff.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_small", m_BuyEff, (int)EffectHeight.BG,
                "BG_FirstEffect");
        }

        //在头添加需要道具
        for (int i = 0; i < vShopInfo.ShowItemIDList.Count; i++)
        {
            if (vShopInfo.ShowItemIDList[i]== -1)
            {
                continue;
            }
            
            Tab_CommonItem itemPrefab = DataInstance<Tab_CommonItem>.Instance.GetDataById(vShopInfo.ShowItemIDList[i]);

            // A missing item record returns at once, so the remaining required cells and the award
            // cell are not added.
            if (itemPrefab == null)
            {
                return;
            }

            GameObject item = NGUITools.AddChild(m_GiftGrid.gameObject,
                m_GiftTypeObj, false);
            item.SetActive(true);
            UIItemCtrl needItemInfo =
                this.CheckAndAddComp<UIItemCtrl>(item.transform.Find("ItemRoot/SquareItemBig").gameObject);
            CItem chooseItem = new CItem();
            if (itemPrefab.BindType != 0)
            {
                chooseItem.BindFlag = true;
            }
            else
            {
                chooseItem.BindFlag = false;
            }

            chooseItem.ItemShowGetPath = true;
            chooseItem.ItemId = vShopInfo.ShowItemIDList[i];
            chooseItem.ItemCount = vShopInfo.ShowItemNumList[i];

            int CountInBag =
                GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vShopInfo.ShowItemIDList[i]);

            UILabel CountInBagLabel = item.transform.Find("Num").gameObject.GetComponent<UILabel>();

            // A single shortfall or a closed event is enough to hide the buy button for the whole
            // offer.
            if( CountInBag < vShopInfo.ShowItemNumList[i] || !IsOpenCollect())
            {
                CountInBagLabel.color = Utils.GetColorByString("F93F4C");
                m_noBuyBtn.SetActive(true);
                m_BuyBtn.SetActive(false);
            }
            CountInBagLabel.text =  CountInBag.ToString();
            // The cell at loop index SumItem - 1 has its jiahao sprite switched to denghao.
            if (i == vShopInfo.SumItem - 1)
            {
                UISprite jiahaoTex = item.transform.Find("jiahao").gameObject.GetComponent<UISprite>();
                jiahaoTex.spriteName = "denghao";
            }

            needItemInfo.ChangeItem(chooseItem, m_BitNum);
            needItemInfo.SetBtnOnClickNoneBtn();
            m_GiftGrid.Reposition();
        }
        //在尾添加兑换物品
        GameObject awardItem =
            NGUITools.AddChild(m_GiftGrid.gameObject,
                m_GiftTypeObj, false);
        awardItem.gameObject.SetActive(true);
        // The award cell hides its count and its jiahao sprite, and shows the DropDescID item with
        // no get-path.
        awardItem.transform.Find("Num").gameObject.SetActive(false);
        Tab_CommonItem awardItemPrefab =
            DataInstance<Tab_CommonItem>.Instance.GetDataById(vShopInfo.DropDescID);
        UIItemCtrl awardItemInfo =
            this.CheckAndAddComp<UIItemCtrl>(awardItem.transform.Find("ItemRoot/SquareItemBig").gameObject);
        CItem awardItemchooseItem = new CItem();
        if (awardItemPrefab.BindType != 0)
        {
            awardItemchooseItem.BindFlag = true;
        }
        else
        {
            awardItemchooseItem.BindFlag = false;
        }

        awardItemchooseItem.ItemShowGetPath = false;
        awardItemchooseItem.ItemId = vShopInfo.DropDescID;
        awardItem.transform.Find("jiahao").gameObject.SetActive(false);
        awardItemInfo.ChangeItem(awardItemchooseItem, m_BitNum);
        awardItemInfo.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_GiftGrid.Reposition();
    }

    public void SignTypeBtnOnClick()
    {
    }
}
