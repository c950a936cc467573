/*
 * Fills one row of the auction deal history from an SMDAuctionDealRecord. The class of the item id
 * picks one of three item views and the matching name text. The price is then written. For deals
 * still in process, a countdown in hours and minutes to the end of the review time is shown;
 * otherwise the time object is hidden.
 */
using Games.Item;
using Shark;
using System;
using System.Text;
using UnityEngine;

public class DealItem : ComponentBase
{
    JieYuanItemCtrl m_ItemCtrl_JieYuan;
    BenYuanItemCtrl m_ItemCtrl_BenYuan;
    UIItemCtrl m_ItemCtrl;
    UILabel m_ItemName;
    UILabel m_PriceLabel;
    UILabel m_CDTimeLabel;
    GameObject m_TimeObj;

    /// <summary>
    /// Every field is resolved again on each call from slots 0–4, 6 and 7 of the attribute list.
    /// SetDealItemInfo calls this first each time.
    /// </summary>
    void InitInspector()
    {
        const int kJieYuanItem = 0;
        const int kBenYuanItem = 1;
        const int kCommonItem = 2;
        const int kItemName = 3;
        const int kPriceLabel = 4;
        const int kCDTimeLabel = 6;
        const int kTimeObj = 7;

        AttributeList tAttrList = GetAttrList();
        var tGameObjList = tAttrList.m_lstGameObj;

        m_ItemCtrl_JieYuan = this.CheckAndAddComp<JieYuanItemCtrl>(tGameObjList[kJieYuanItem], true);
        m_ItemCtrl_BenYuan = this.CheckAndAddComp<BenYuanItemCtrl>(tGameObjList[kBenYuanItem], true);
        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(tGameObjList[kCommonItem], true);
        m_ItemName = tGameObjList[kItemName].GetComponent<UILabel>();
        m_PriceLabel = tGameObjList[kPriceLabel].GetComponent<UILabel>();
        m_CDTimeLabel = tGameObjList[kCDTimeLabel].GetComponent<UILabel>();
        m_TimeObj = tGameObjList[kTimeObj];
    }

    public void SetDealItemInfo(SMDAuctionDealRecord nData)
    {
        InitInspector();

        // All three views are hidden before the item class is checked, so a reused row never keeps
        // the view of its previous record.
        UIChecker.SetActive(m_ItemCtrl_BenYuan.gameObject, false);
        UIChecker.SetActive(m_ItemCtrl.gameObject, false);
        UIChecker.SetActive(m_ItemCtrl_JieYuan.gameObject, false);

        //Item
        int tItemId = nData.ItemId;
        EItemClass tType = ItemTool.GetItemClass(tItemId);
        if (tType == EItemClass.BenYuan)
        {
            Tab_BenYuanItemBase tBenYuanItemBase = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(tItemId);

            // The displayed BenYuan unit is built from the record alone, with level fixed at 0 and
            // the record's star count.
            SMDBenYuanItemUnit nUnit = new SMDBenYuanItemUnit();
            nUnit.Id = tItemId;
            nUnit.Level = 0;
            nUnit.StarCount = nData.StartCount;

            m_ItemCtrl_BenYuan.gameObject.SetActive(true);
            m_ItemCtrl_BenYuan.ChangeItem(nUnit);

            m_ItemName.text = tBenYuanItemBase != null ? tBenYuanItemBase.Name : string.Empty;
        }
        else if (tType == EItemClass.JieYuan)
        {
            Tab_JieYuanBase tJieYuanBase = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(tItemId);
            // When the JieYuan id is missing from the table, all three views stay hidden and the
            // name label keeps its old text.
            if (tJieYuanBase != null)
            {
                m_ItemCtrl_JieYuan.gameObject.SetActive(true);
                m_ItemCtrl_JieYuan.ChangeItem(tItemId, true, false);
                m_ItemCtrl_JieYuan.ClearBtnOnClick();

                Tab_JieYuanSuitInfo tSuitInfo = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(tJieYuanBase.SuitId);

                if (tSuitInfo != null)
                {
                    // The name is wrapped in the quality colour code from GetFellowNameColor and
                    // closed with [-], the UILabel colour-reset tag. When a suit entry exists, the
                    // suit name is prefixed to the JieYuan name.
                    m_ItemName.text = string.Format("{0}{1}[-]", Utils.GetFellowNameColor(tJieYuanBase.Quality), tSuitInfo.Name + tJieYuanBase.Name);
                }
                else
                {
                    m_ItemName.text = string.Format("{0}{1}[-]", Utils.GetFellowNameColor(tJieYuanBase.Quality), tJieYuanBase.Name);
                }
            }
        }
        else
        {
            Tab_CommonItem tCommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(tItemId);
            CItem nItem = new CItem();
            nItem.ItemId = tCommonItem.Id;
            // The CItem is built only for display. Its guid is fixed at 1, its count and star
            // count come from the record, and the NoItemInfo show type is passed to the view.
            nItem.ItemGuid = 1;
            nItem.ItemCount = nData.Count;
            nItem.StartCount = nData.StartCount;
            m_ItemCtrl.gameObject.SetActive(true);
            m_ItemCtrl.ChangeItem(nItem, Utils.GetBitNumOfItemShowTypeList(EItemShowType.NoItemInfo));

            m_ItemName.text = tCommonItem.Name;
        }

        m_PriceLabel.text = nData.Price.ToString();

        if (nData.State == (int)EAuctionDealState.InProcess)
        {
            if (!m_TimeObj.activeSelf)
            {
                m_TimeObj.SetActive(true);
            }

            // Remaining time is the deal's begin time plus the manager's review duration minus the
            // current server time. For example, begin 1,000,000, review 7,200,000 and now
            // 2,800,000 give 5,400,000.
            long tDeltaTime = nData.BeginTime + GameManager.gameManager.AuctionManager.ItemReviewTime - ServerTimeHelper.CurServerTime;
            if (tDeltaTime > 0)
            {
                // The millisecond count is converted to ticks so that DateTime's Hour and Minute
                // read the remaining span. For example, 5,400,000 ms gives hour 1 and minute 30,
                // shown as "01:30".
                DateTime nCollectTime = new DateTime(tDeltaTime * TimeSpan.TicksPerMillisecond);
                StringBuilder sb = MyStrBuilder.Get();
                sb.Append(FormatTime(nCollectTime.Hour));
                sb.Append(":");
                sb.Append(FormatTime(nCollectTime.Minute));
                string tTemStr = sb.ToString();
                MyStrBuilder.Recycle(sb);
                
                m_CDTimeLabel.text = tTemStr;
            }
            else
            {
                UIChecker.SetActive(m_TimeObj, false);
            }
        }
        else
        {
            if (m_TimeObj.activeSelf)
            {
                m_TimeObj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Pads a number below 10 with a leading zero, using a pooled StringBuilder that is recycled
    /// before returning. For example, 7 gives "07" and 12 gives "12".
    /// </summary>
    string FormatTime(int vTime)
    {
        StringBuilder sb = MyStrBuilder.Get();

        if (vTime < 10)
            sb.Append("0");
        sb.Append(vTime);

        string value = sb.ToString();
        MyStrBuilder.Recycle(sb);
        return value;
    }
}
