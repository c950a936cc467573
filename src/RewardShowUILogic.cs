/*
 * Shows the prices and reward items of today's prize table row in three fixed item controls. The
 * row is looked up by whole days since the configured start date plus one, offset by YunGouType
 * when that is not negative. The panel is redrawn on Awake, on every enable and on the reset
 * event, which stays registered until OnDestroy.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

public class RewardShowUILogic : ComponentBase
{
    UIItemCtrl m_FirstGiftCtrl;

    UIItemCtrl m_SecGiftCtrl;

    UIItemCtrl m_ThirdGiftCtrl;

    UILabel m_rewardShowSpecPrice;//9999r
    UILabel m_rewardShowFirstPrice;//999r
    UILabel m_rewardShowSecPrice;//99r

    int m_BitNum;
    private void InitInspector()//tab
    {
        AttributeList attr = GetAttrList();
        List<GameObject> goList = attr.m_lstGameObj;
        m_FirstGiftCtrl = this.CheckAndAddComp<UIItemCtrl>(goList[0]);
        m_SecGiftCtrl = this.CheckAndAddComp<UIItemCtrl>(goList[1]);
        m_ThirdGiftCtrl = this.CheckAndAddComp<UIItemCtrl>(goList[2]);

        List<UILabel> labelList = attr.m_lstLabel;
        m_rewardShowSpecPrice = labelList[0];
        m_rewardShowFirstPrice = labelList[1];
        m_rewardShowSecPrice = labelList[2];
    }

    /// <summary>
    /// m_BitNum is read before InitPanel needs it. Binding must finish before InitPanel, since it
    /// writes to the bound labels and controls.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6703);
        InitInspector();
        HandlerOnEnable();
        InitPanel();
    }

    private void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_YunGouResetRewardShowPanel, InitPanel);      
    }

    public override void OnEnable()
    {
        InitPanel();
    }


    //需要强制取消注册事件 防止异常情况导致取消注册时间的逻辑未执行 导致当前类残留 
    public override void OnDestroy()
    {
        base.OnDestroy();      
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_YunGouResetRewardShowPanel, InitPanel);
    }


    //method
    #region method

    private void InitPanel()
    {
        Tab_YunGou tabYunGouInfo = GetBaoDiYunGouGift();
        if (tabYunGouInfo != null)
        {
            m_rewardShowSpecPrice.text = tabYunGouInfo.Price;
            m_rewardShowFirstPrice.text = tabYunGouInfo.FirstPrice;
            m_rewardShowSecPrice.text = tabYunGouInfo.SecPrice;
            // The tens digit of the job id selects the per-job reward, so 20 reads index 1 of each
            // list.
            int jobIdIndex = (int)GameManager.gameManager.PlayerDataPool.ChangeJobId / 10 - 1;

           
            int itemId = tabYunGouInfo.RewardByJobList[jobIdIndex];            
            int firstItemId = tabYunGouInfo.FirstRewardByJobList[jobIdIndex];
            int secItemId = tabYunGouInfo.SecRewardByJobList[jobIdIndex];

            CItem cItem = new CItem();
            cItem.ItemId = itemId;
            // Each reward is shown with the click button and get-path disabled, matching the item
            // slots in the last-draw panel.
            m_FirstGiftCtrl.ChangeItem(cItem, m_BitNum);
            m_FirstGiftCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();


            CItem firstCItem = new CItem();
            firstCItem.ItemId = firstItemId;
            m_SecGiftCtrl.ChangeItem(firstCItem, m_BitNum);
            m_SecGiftCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

           
            CItem secCItem = new CItem();
            secCItem.ItemId = secItemId;
            m_ThirdGiftCtrl.ChangeItem(secCItem, m_BitNum);
            m_ThirdGiftCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
    }

    /// <summary>
    /// Whole-day difference between midnight of the start date and of today, made positive by
    /// Duration. It is always advanced by one, so a start date equal to today with YunGouType 0
    /// gives row 1.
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
        int newIndex = ts.Days + 1;
        if (serverConfig.YunGouType >= 0)
        {
            newIndex = serverConfig.YunGouType + newIndex;
        }

        Tab_YunGou item = Tab_YunGou.Instance.GetDataById(newIndex);
        return item;
    }

    #endregion
}
