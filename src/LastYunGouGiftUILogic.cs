/*
 * Shows the result of the previous draw: the refresh time, then one grid of ball slots for the
 * special prize, the extra buyers, and the first and second prizes. Each slot has a ball number
 * and colour, a name, a price and a reward item. UpdatePanelShow runs on enable and on the update
 * event. It first resolves today's table row into prices and item ids, then reads the cached draw
 * result from the player data pool and fills the grid. Grid slots are reused by child index and
 * appended only when missing, so the fill order fixes where every slot lands.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using Shark;
using UnityEngine;

public class LastYunGouGiftUILogic : ComponentBase
{
    UILabel m_refreshTimeLabel;
    /// <summary>
    /// The price strings start empty and the item ids below start at 0. They are only overwritten
    /// when a table row is found, so a missing row keeps the previous values.
    /// </summary>
    private string m_lastRewardShowSpecPrice = "";
    private string m_lastRewardShowFirstPrice = "";
    private string m_lastRewardShowSecPrice = "";

    GameObject m_specialRewardGo;
    GameObject m_firstRewardGo;
    GameObject m_secondRewardGo;
    UIGrid m_grid;
    /// <summary>
    /// Display flag value passed to every UIItemCtrl.ChangeItem call in this panel; it is resolved
    /// once in Awake.
    /// </summary>
    int m_BitNum;
    /// <summary>
    /// Empty child node of this object, created once in InitInspector; OnDisable destroys its
    /// children and the grid refresh passes it to HideChildren.
    /// </summary>
    GameObject itemRoot01;

    /// <summary>
    /// Binds inspector lists by fixed position: objects 0 to 2 are the first, second and special
    /// prize prefabs and object 3 holds the grid. Reordering the lists in the inspector changes
    /// which prefab each prize uses.
    /// </summary>
    private void InitInspector()//tab
    {
        AttributeList attr = GetAttrList();
        List<GameObject> goList = attr.m_lstGameObj;
        m_firstRewardGo = goList[0];
        m_secondRewardGo = goList[1];
        m_specialRewardGo = goList[2];
        m_grid = goList[3].GetComponent<UIGrid>();

        List<UILabel> labelList = attr.m_lstLabel;
        m_refreshTimeLabel = labelList[0];
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    /// <summary>
    /// The event stays registered from here until OnDestroy, so the panel can be rebuilt while it
    /// is disabled. The explicit OnEnable call fills the panel straight after binding.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6703);
        HandlerOnEnable();
        OnEnable();
    }

    public override void OnEnable()
    {
        UpdatePanelShow();
    }

    private void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLastYunGouOnLastPanel, UpdatePanelShow);
    }

    public override void OnDisable()
    {
        base.OnDisable();
        // Only children under itemRoot01 are destroyed; grid slots survive and are reused on the
        // next refresh.
        NGUITools.DestroyChildren(itemRoot01.transform);

    }

    //需要强制取消注册事件 防止异常情况导致取消注册时间的逻辑未执行 导致当前类残留 
    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLastYunGouOnLastPanel, UpdatePanelShow);
    }

    private void UpdatePanelShow()
    {
        InitPriceShow();
        InitLastYunGou();

    }

    private void InitPriceShow()
    {
        Tab_YunGou tabYunGouInfo = GetBaoDiYunGouGift();
        // With no row for today, the prices and item ids keep their last values.
        if (tabYunGouInfo != null)
        {
            m_lastRewardShowSpecPrice = tabYunGouInfo.Price;
            m_lastRewardShowFirstPrice = tabYunGouInfo.FirstPrice;
            m_lastRewardShowSecPrice = tabYunGouInfo.SecPrice;
            // Maps the job id to a list index by its tens digit: 20 gives 1, 35 gives 2. All three
            // reward lists are indexed per job the same way.
            int jobIdIndex = (int)GameManager.gameManager.PlayerDataPool.ChangeJobId / 10 - 1;
            nFirstItemId = tabYunGouInfo.RewardByJobList[jobIdIndex];
            nSecItemId = tabYunGouInfo.FirstRewardByJobList[jobIdIndex];
            nThirdItemId = tabYunGouInfo.SecRewardByJobList[jobIdIndex];
        }
    }

    int nFirstItemId = 0;
    int nSecItemId = 0;
    int nThirdItemId = 0;

    private void InitLastYunGou()
    {

        GC_YunGou_Ret ret = GameManager.gameManager.PlayerDataPool.CacheLastYunGouData;
        // Nothing is redrawn until a cached draw result exists, so the grid keeps its previous
        // content.
        if (ret == null)
            return;
        int time = ret.LastYunGouRefreshTime;
        //处理时间
        string fullTime = StrDictionary.GetClientDictionaryString(1662041);
        string fullTime1 = StrDictionary.GetClientDictionaryString(1663083);
        // Splits the packed time into four decimal fields. For example, 23061509 gives 23, 6, 15
        // and 9, shown as 23, separator, 6, separator, 15:09. The last field is zero-padded to two
        // digits.
        int nTmpY = time / 1000000;
        int nTmpM = (int)(time % 1000000 / 10000);
        int nTmpD = (int)(time % 10000 / 100);
        int nTmpH = (int)(time % 100);
        System.Text.StringBuilder fullTimeSb = MyStrBuilder.Get();
        fullTimeSb.Append(nTmpY);
        fullTimeSb.Append(fullTime);
        fullTimeSb.Append(nTmpM);
        fullTimeSb.Append(fullTime1);
        fullTimeSb.Append(nTmpD);
        fullTimeSb.Append(":");
        if (nTmpH < 10)
        {
            fullTimeSb.Append("0");
        }
        fullTimeSb.Append(nTmpH);
        string fullTimeStr = fullTimeSb.ToString();

        MyStrBuilder.Recycle(fullTimeSb);
        m_refreshTimeLabel.text = fullTimeStr;

        List<SMDYunGouPlayerData> BigGiftWinnerList = ret.BigGiftWinners;
        List<SMDYunGouPlayerData> qgList = ret.LastBuySuperList;

        List<SMDYunGouPlayerData> BigGiftWinnerList1 = new List<SMDYunGouPlayerData>();
        List<SMDYunGouPlayerData> BigGiftWinnerList2 = new List<SMDYunGouPlayerData>();
        List<SMDYunGouPlayerData> BigGiftWinnerList3 = new List<SMDYunGouPlayerData>();

        List<int> colorList = ret.WinColorEggList;

        // Expands winners into one entry per slot. Special winners go in once, while first and
        // second prize winners repeat CurItemCount times. A winner with CurItemCount[1] of 2
        // therefore fills both first-prize slots.
        for (int i = 0; i < BigGiftWinnerList.Count; i++)
        {
            SMDYunGouPlayerData pkg = BigGiftWinnerList[i];
            if (pkg.CurItemId[0] > 0)
            {
                BigGiftWinnerList1.Add(pkg);
            }
            if (pkg.CurItemId[1] > 0)
            {
                for (int j = 0; j < pkg.CurItemCount[1]; j++)
                {
                    BigGiftWinnerList2.Add(pkg);
                }
            }
            if (pkg.CurItemId[2] > 0)
            {
                for (int j = 0; j < pkg.CurItemCount[2]; j++)
                {
                    BigGiftWinnerList3.Add(pkg);
                }
            }
        }
        // All three groups are filled in one pass after this. Special goes first because it also
        // places the extra-buyer slots that the later groups offset past.
        NGUITools.HideChildren(m_grid, itemRoot01);
        InitRewardObj(BigGiftWinnerList1, colorList, 0, m_specialRewardGo, nFirstItemId,
            m_lastRewardShowSpecPrice, qgList);

        InitRewardObj(BigGiftWinnerList2, colorList, 1, m_firstRewardGo,nSecItemId,
            m_lastRewardShowFirstPrice, qgList);

        // Start value 3 picks three slots, using colours 3 to 5 and grid slots from 3 plus the
        // extra-buyer count onward.
        InitRewardObj(BigGiftWinnerList3, colorList, 3, m_secondRewardGo, nThirdItemId,
            m_lastRewardShowSecPrice, qgList);
        m_grid.Reposition();
    }

    /// <summary>
    /// Five sprite names repeated twice, indexed by ball number modulo 10, so 7 shows the same
    /// colour as 2.
    /// </summary>
    private string[] m_colorArray = {
        "ball_purple", "ball_red", "ball_golden", "ball_blue", "ball_green",
        "ball_purple", "ball_red", "ball_golden", "ball_blue", "ball_green"
    };

    /// <summary>
    /// Fills the ball slots of one prize group; colorIrderStartIndex selects both the group and its
    /// first entry in colorList. With two extra buyers the special prize uses slot 0, the buyers
    /// slots 1 and 2, the first prize slots 3 and 4, and the second prize slots 5 to 7. A new slot
    /// is appended to the grid only when its index is past the last child, so the calls must run in
    /// this order. qiangGouList is read for every group other than 0.
    /// </summary>
    private void InitRewardObj(List<SMDYunGouPlayerData> winnerList, List<int> colorList,
        int colorIrderStartIndex, GameObject m_prefab , int rewardItemID,
        string priceStr, List<SMDYunGouPlayerData> qiangGouList = null)
    {
        int gridStartIndex;
        if (colorIrderStartIndex == 0)
        {
            gridStartIndex = colorIrderStartIndex;
        }
        else
        {
            gridStartIndex = colorIrderStartIndex + qiangGouList.Count;
        }
        int num = 0;
        // Only start values 0, 1 and 3 set a slot count; any other value sets none and skips the
        // slot loop.
        switch (colorIrderStartIndex)
        {
            case 0:
                num = 1;
                break;
            case 1:
                num = 2;
                break;
            case 3:
                num = 3;
                break;
        }
        for (int i = 0; i < num; i++)
        {
            GameObject iconObj;
            if (i + gridStartIndex < m_grid.transform.childCount)
            {
                iconObj = m_grid.transform.GetChild(i + gridStartIndex).gameObject;

            }
            else
            {
                iconObj = NGUITools.AddChild(m_grid.gameObject, m_prefab, false);
            }
            Transform ballObjT = iconObj.transform.Find("BallRoot/Ball");
            Transform itemIdT, itemIdT1;
            if (ballObjT)
            {
                itemIdT = ballObjT.Find("Order");
                // The ball number comes from the winning number list at the group offset plus the
                // slot, independent of which winner fills the slot.
                int colorNum = colorList[colorIrderStartIndex + i];
                if (itemIdT)
                {
                    itemIdT.GetComponent<UILabel>().text = colorNum.ToString();
                }
                itemIdT = ballObjT.Find("Icon");
                if (itemIdT)
                {
                    itemIdT.GetComponent<UISprite>().spriteName = m_colorArray[colorNum % 10];
                }
                itemIdT1 =  ballObjT.Find("PlayerName");
                if (itemIdT1)
                {
                    // Slots beyond the expanded winner list show a fixed dictionary text instead
                    // of a name.
                    if (i < winnerList.Count)
                        itemIdT1.GetComponent<UILabel>().text = winnerList[i].UserName;
                    else
                        itemIdT1.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662510);
                }
            }
            Transform priceTran = iconObj.transform.Find("Desc/Label/Price");
            if (priceTran)
            {
                priceTran.GetComponent<UILabel>().text = priceStr;
            }
            Transform rewardItemTran = iconObj.transform.Find("GameObject/SquareItemBig");
            if (rewardItemTran)
            {
                UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(rewardItemTran.gameObject);
                if (itemCtrl != null)
                {
                    CItem item = new CItem();
                    item.ItemId = rewardItemID;
                    itemCtrl.ChangeItem(item, m_BitNum);
                    itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }
        }

        // Extra-buyer slots follow the special slot at grid index 1 onward. They show a fixed
        // dictionary text as the order, colour by position, and the special prize's price and item
        // id.
        if (colorIrderStartIndex == 0)
        {
            if (qiangGouList != null)
            {
                for (int qgI = 0; qgI < qiangGouList.Count; qgI++)
                {
                    GameObject iconObj;
                    if (qgI + 1 < m_grid.transform.childCount)
                    {
                        iconObj = m_grid.transform.GetChild(qgI + 1).gameObject;

                    }
                    else
                    {
                        iconObj = NGUITools.AddChild(m_grid.gameObject, m_prefab, false);
                    }
                    Transform ballObjT =  iconObj.transform.Find("BallRoot/Ball");

                    Transform tranTemp;
                    if (ballObjT)
                    {
                        tranTemp = ballObjT.Find("Order");
                        if (tranTemp)
                        {
                            tranTemp.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(13120);
                        }

                        tranTemp = ballObjT.Find("Icon");
                        if (tranTemp)
                        {
                            tranTemp.GetComponent<UISprite>().spriteName = m_colorArray[qgI % 10];
                        }

                        tranTemp =  ballObjT.Find("PlayerName");
                        if (tranTemp)
                        {
                            tranTemp.GetComponent<UILabel>().text = qiangGouList[qgI].UserName;
                        }
                       
                    }
                    Transform priceTran = iconObj.transform.Find("Desc/Label/Price");
                    if (priceTran)
                    {
                        priceTran.GetComponent<UILabel>().text = priceStr;
                    }
                    Transform rewardItemTran =iconObj.transform.Find("GameObject/SquareItemBig");
                    if (rewardItemTran)
                    {
                        UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(rewardItemTran.gameObject);
                        if (itemCtrl != null)
                        {
                            CItem item = new CItem();
                            item.ItemId = rewardItemID;
                            itemCtrl.ChangeItem(item, m_BitNum);
                            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// Picks the table row for the current day. It counts whole days between the start date and
    /// today, both cut to midnight. Duration makes the count positive whichever date is later. The
    /// count moves one day ahead during two later periods, or during the normal period once
    /// CheckTime passes. For example, start on the 1st, today the 4th, the second period and
    /// YunGouType 100 give row 104.
    /// </summary>
    private Tab_YunGou GetBaoDiYunGouGift()
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();
        DateTime currentTime = new DateTime(curTime.Year, curTime.Month, curTime.Day, 0, 0, 0);
        DateTime gameStartTime = new DateTime(serverConfig.YunGouStartTime.Year, serverConfig.YunGouStartTime.Month, serverConfig.YunGouStartTime.Day, 0, 0, 0);
        TimeSpan ts1 = new TimeSpan(gameStartTime.Ticks);
        TimeSpan ts2 = new TimeSpan(currentTime.Ticks);
        TimeSpan ts = ts2.Subtract(ts1).Duration();
        int newIndex = ts.Days;
        if ((GameManager.gameManager.PlayerDataPool.CurYunGouPeriod == (int)
            EYunGouPeriod.EYunGouDescPriceSec) ||
        (GameManager.gameManager.PlayerDataPool.CurYunGouPeriod == (int)
            EYunGouPeriod.EYunGouDescPriceThird) ||
        (GameManager.gameManager.PlayerDataPool.CurYunGouPeriod == (int)
            EYunGouPeriod.EYunGouPriceTimeNormal && CheckTime()))
        {
            newIndex++;
        }

        // A negative YunGouType leaves the plain day count as the row id.
        if (serverConfig.YunGouType >= 0)
        {
            newIndex = serverConfig.YunGouType + newIndex;
        }

        Tab_YunGou item = Tab_YunGou.Instance.GetDataById(newIndex);
        return item;
    }

    /// <summary>
    /// True only when the daily begin-time check passes and the level-up trigger check does not.
    /// </summary>
    private bool CheckTime()
    {
        bool isCanUpdateTime = false;
        if (Shark.TimeCheckHelp.Instance.IsTrigger_BeginTime(ETimeType.EEveryDay, 2100))
        {
            isCanUpdateTime = true;
            if (TimeCheckHelp.IsTrigger(ETriggerType.ETriggerPlayerLevelUp, 0))
            {
                isCanUpdateTime = false;
            }
        }
        else
        {
            isCanUpdateTime = false;
        }
        return isCanUpdateTime;
    }

}
