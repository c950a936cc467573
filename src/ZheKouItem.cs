/*
 * Fills one discount-shop entry card and handles buying it. Awake wires the card from its
 * attribute lists and from its parents (grid, scroll view and a sibling tip). It then registers
 * for purchase-success events. Init lays out up to three reward icons and calls InitPanel.
 * InitPanel shows the discount, the prices, the remaining purchase limit, the reward-type sprite
 * and the buy or bought state. A click checks currency and bag space before sending a buy request.
 * A success event with this card's ID refreshes the card.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using System.Text;
using Games.GlobeDefine;
using Games.Item;

public class ZheKouItem : ComponentBase
{
    private int m_BuyItemId = -1;
    private GameObject m_BuyGo;
    private GameObject m_AlreadyBuyGo;
    private GameObject[] m_Items = new GameObject[3];
    private GameObject m_Item;
    private GameObject m_QualityEffect;
    private UILabel m_Discount;
    private UILabel m_OriginPrice;
    private UILabel m_Currentprice;
    private UILabel m_MaxNum;
    private UILabel m_ItemName;
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    /// <summary>
    /// NGUI colour-tag prefix put in front of the limit text.
    /// </summary>
    private string XianGouColor = "[12A453FF]";

    private int m_Price;
    private Tab_ZheKouShangDian m_ZheKouShopInfo;
    private SMDZheKouShangDianUnit m_unitInfo;
    private GameObject m_BuyTip;
    private UISprite m_TypeSp;

    /// <summary>
    /// The player's purchase records, re-read from the data pool on each access, so counts always
    /// reflect the latest server data.
    /// </summary>
    private List<SMDZheKouShangDianUnit> ZheKouShangDianList
    {
        get { return GameManager.gameManager.PlayerDataPool.ZheKouShangDianData; }
    }

    private int m_BitNum;
    private void InitInpector()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5402);

        AttributeList tempAttrList = GetAttrList();
        List<GameObject> tempGOList = tempAttrList.m_lstGameObj;

        //UI
        m_BuyGo = tempGOList[0];
        m_AlreadyBuyGo = tempGOList[1];
        m_Items[0] = tempGOList[2];
        m_Items[1] = tempGOList[3];
        m_Items[2] = tempGOList[4];


        List<UILabel> tempLabelList = tempAttrList.m_lstLabel;

        m_Discount = tempLabelList[0];
        m_OriginPrice = tempLabelList[1];
        m_Currentprice = tempLabelList[2];
        m_MaxNum = tempLabelList[3];
        m_ItemName = tempLabelList[4];
        m_TypeSp = tempAttrList.m_lstSprite[0];
        // Assumes the card sits under a grid, inside a scroll view, under a node that has a
        // ZheKouShopTip child. The tip starts hidden.
        m_BuyTip = transform.parent.parent.parent.Find("ZheKouShopTip").gameObject;
        m_BuyTip.SetActive(false);
        m_ScrollView = transform.parent.parent.GetComponent<UIScrollView>();
        m_Grid = transform.parent.GetComponent<UIGrid>();


        UIEventListener.Get(tempAttrList.m_lstUIButton[0].gameObject).onClick = OnClickBuyBtn;
    }

    public override void Awake()
    {
        InitInpector();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_BuyItemSuccess, BuyItemSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_BuyItemSuccess, BuyItemSuccess);
    }

    /// <summary>
    /// Calls OnDisable so the event handler is unregistered when the card is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }
    /// <summary>
    /// A null tData leaves the card unchanged. Each table row must list at least three reward ids
    /// and counts.
    /// </summary>
    public void Init(Tab_ZheKouShangDian tData)
    {
        if (tData != null)
        {
            m_ZheKouShopInfo = tData;
        }
        else
        {
            return;
        }
        
        int number = 0;
        for (int i = 0;i < 3;i++)
        {
            // Slot i is shown only when its id exists in the item table. A null slot object
            // returns at once and skips the rest of the layout.
            Tab_CommonItem tempItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(tData.RewardItemIdList[i]);
            if (tempItem != null)
            {
                number++;
                CItem m_Item = new CItem();
                m_Item.ItemId = tData.RewardItemIdList[i];
                m_Item.ItemCount = tData.RewardItemCountList[i];
                m_Item.BindFlag = true;

                GameObject iconObj = m_Items[i];
                if (iconObj == null)
                    return;
                if (!iconObj.activeSelf)
                    iconObj.SetActive(true);

                UIItemCtrl uiItem = CheckAndAddComp<UIItemCtrl>(iconObj);
                uiItem.SetQualityEffect();
                uiItem.ChangeItem(m_Item, m_BitNum);
                uiItem.SetBtnOnClickNoneBtnAndNoneGetPath();
                iconObj.SetActive(true);

                m_Price = tData.Price;
                m_BuyItemId = tData.ID;

                // Runs once for each valid reward, so the panel is rebuilt up to three times with
                // the same data.
                InitPanel(tData);
            }
            else
            {
                GameObject iconObj = m_Items[i];
                if (iconObj == null)
                    return;
                if (iconObj.activeSelf)
                    iconObj.SetActive(false);
            }
            // Runs on every pass using the count so far, so the final pass decides the layout.
            // Three rewards sit at -86, 0 and 86, two at -43 and 43, and one at 0. Only slots 0 to
            // count-1 are moved.
            switch (number)
            {
                case 3://设置3个物品的位置
                    m_Items[0].transform.localPosition = new Vector3(-86, 0, 0);
                    m_Items[1].transform.localPosition = new Vector3(0, 0, 0);
                    m_Items[2].transform.localPosition = new Vector3(86, 0, 0);
                    break;

                case 2://设置2个物品的位置
                    m_Items[0].transform.localPosition = new Vector3(-43, 0, 0);
                    m_Items[1].transform.localPosition = new Vector3(43, 0, 0);
                    break;

                case 1://设置1个物品的位置
                    m_Items[0].transform.localPosition = new Vector3(0, 0, 0);
                    break;

                default:
                    break;
            }
                
        }
    }

    private void InitPanel(Tab_ZheKouShangDian tData)
    {
        // The discount text id is an offset from a base id. A Discount of 8 reads the entry eight
        // ids past the base.
        int targetId = (int)LanguageTextId.Stage_2300_ZheKouShopUI_32 + tData.Discount;
        m_Discount.text = StrDictionary.GetClientDictionaryString(targetId);
        m_OriginPrice.text = tData.OriginPrice.ToString();
        m_Currentprice.text = tData.Price.ToString();

        // Looks up the player's record for this entry. If there is none, a local record with
        // BuyCount 0 stands in, and the label shows MaxCount/MaxCount.
        m_unitInfo = IsHaveBuyItem();
        string str = StrDictionary.GetClientDictionaryString((int)LanguageTextId.Stage_2300_ZheKouShopUI_21);
        if (m_unitInfo != null)
        {
            // Remaining = MaxCount - BuyCount. For example, MaxCount 5 and BuyCount 2 show "3/5"
            // in green, and when remaining is 0 the 0 is drawn in red.
            int num = tData.MaxCount - m_unitInfo.BuyCount;
            StringBuilder tsb = MyStrBuilder.Get();
            tsb.Append(XianGouColor);
            tsb.Append(str);
            if (num == 0)
            {
                tsb.Append("[F93F4C]0");
            }
            else
            {
                tsb.Append(XianGouColor);
                tsb.Append(num);
            }
            tsb.Append("[12A453FF]/");
            tsb.Append(tData.MaxCount);
            string Num = tsb.ToString();
            MyStrBuilder.Recycle(tsb);
            m_MaxNum.text = Num;
        }
        else
        {
            m_unitInfo = new SMDZheKouShangDianUnit();
            m_unitInfo.Id = tData.ID;
            m_unitInfo.BuyCount = 0;
            StringBuilder tsb = MyStrBuilder.Get();
            tsb.Append(XianGouColor);
            tsb.Append(str);
            tsb.Append(XianGouColor);
            tsb.Append(tData.MaxCount);
            tsb.Append("/");
            tsb.Append(tData.MaxCount);
            string Num = tsb.ToString();
            MyStrBuilder.Recycle(tsb);
            m_MaxNum.text = Num;
        }


        switch (tData.RewardType)
        {
            case 0:
                m_TypeSp.spriteName = "rewardtype0";
                break;
            case 1:
                m_TypeSp.spriteName = "rewardtype1";
                break;

            case 2:
                m_TypeSp.spriteName = "rewardtype2";
                break;
            default:
                break;
        }
        InitBuyBtnSprite();
    }



    SMDZheKouShangDianUnit IsHaveBuyItem()
    {
        for (int i = 0; i < ZheKouShangDianList.Count; i++)
        {
            if (ZheKouShangDianList[i].Id == m_ZheKouShopInfo.ID)
            {
                return ZheKouShangDianList[i];
            }
        }
        return null;
    }

    //设置购买按钮状态
    private void InitBuyBtnSprite()
    {
        if (m_ZheKouShopInfo != null)
        {
            // Counts as bought out only when BuyCount exactly equals MaxCount. The buy button is
            // then swapped for the bought marker.
            if (m_unitInfo != null && m_unitInfo.BuyCount == m_ZheKouShopInfo.MaxCount)
            {
                m_BuyGo.SetActive(false);
                m_AlreadyBuyGo.SetActive(true);
            }
            else
            {
                m_BuyGo.SetActive(true);
                m_AlreadyBuyGo.SetActive(false);
            }
        }
    }

    private void OnClickBuyBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUISoundDefine.ButtonClick, 1.0f);
        // Checks YuanBao against the price first, then checks for a free bag slot. Only then does
        // it send a request for one unit of this entry.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < m_Price)
        {
            UIManager.ShowUI(UIInfo.YuanBaoNotEnoughTip);
        }
        else if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() > 0)
        {
            CG_BuyZheKouShangDianItem_Ask tMsg = new CG_BuyZheKouShangDianItem_Ask();
            tMsg.Id = m_BuyItemId;
            tMsg.Count = 1;
            NetworkSystem.Instance.SendMessage(tMsg);
        }
        else
        {
            MessageTipManager.ShowTips((int)LanguageTextId.Stage_2300_ZheKouShopUI_33);
        }      
    }

    /// <summary>
    /// The success event fires for every purchase, so only a matching entry ID refreshes. InitPanel
    /// re-reads the record and ends with its own button update. A bought-out card repositions the
    /// grid and resets the scroll view.
    /// </summary>
    private void BuyItemSuccess(int nId)
    {
        if (nId == m_BuyItemId)
        {
            InitBuyBtnSprite();
            InitPanel(m_ZheKouShopInfo);
            if (m_unitInfo.BuyCount == m_ZheKouShopInfo.MaxCount)
            {
                m_Grid.Reposition();
                m_ScrollView.ResetPosition();
            }
        }
    }
}
