/*
 * Drives a panel for one purchasable package, the RMB record with id 30014, plus a daily gift.
 * Awake wires the widgets and buttons, registers the two events and then fills the price label,
 * the buy/owned toggle and the red point, so InitInspector has to run first. Ownership and gift
 * availability are both read from mission-data values compared against a refresh check. Buying
 * goes through Utils.Pay, the gift is claimed with a reward request, and later state changes
 * arrive through the registered events.
 */
using System;
using Shark;
using UnityEngine;

public class MoYuTeQuanPanel : ComponentBase
{
    private UILabel m_BuyLabel;
    private GameObject m_DailyGiftRedPoint;
    private GameObject m_HasGetGo;
    private UIButton m_buyBtn;

    public override void Awake()
    {
        InitInspector();
        OnEnable();
        InitInfo();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, OnEvent_BuyOver);
        CEventManager.Instance.RegisterEvent(EEventType.Event_MoYuTeQuanDailyUpdate, UpdateRedPoint);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, OnEvent_BuyOver);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MoYuTeQuanDailyUpdate, UpdateRedPoint);
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();

        m_HasGetGo = attrList.m_lstGameObj[0];
        m_DailyGiftRedPoint = attrList.m_lstGameObj[1];

        m_BuyLabel = attrList.m_lstLabel[0];
        
        // Button order in the attribute list: 0 closes, 1 buys, 2 claims the daily gift.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        m_buyBtn = attrList.m_lstUIButton[1];
        m_buyBtn.onClick.Add(new EventDelegate(OnClickBuyBtnClick));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnGetDailyGiftBtnClick));
    }
    
    private void InitInfo()
    {
        Tab_RMB rmbInfo = DataInstance<Tab_RMB>.Instance.GetDataById(30014);
        if (rmbInfo != null)
        {
            // Price is divided by 100 in integer math, so 3000 shows as 30 and 2990 as 29.
            m_BuyLabel.text = StrDictionary.GetClientDictionaryString(40002003, rmbInfo.Price / 100);
        }
        UpdateBtnState();
        UpdateRedPoint();

    }

    private void UpdateBtnState()
    {
        var isBought = IsBought();
        m_buyBtn.gameObject.SetActive(!isBought);
        m_HasGetGo.gameObject.SetActive(isBought);
    }

    /// <summary>
    /// The stored mission value divided by 100 is checked against the daily refresh, and a larger
    /// result means not bought. For example, value 123456 gives 1234, and a return of 1235 makes
    /// this false. A missing RMB record counts as bought.
    /// </summary>
    public bool IsBought()
    {
        Tab_RMB data = DataInstance<Tab_RMB>.Instance.GetDataById(30014);
        if (data != null)
        {
            int num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)data.MDId);
            int num2 = TimeCheckHelp.CheckRefreshTime(num / 100, ERefreshType.DAILY);
            if (num2 > num / 100)
            {
                return false;
            }
        }
        return true;
    }

    public void UpdateRedPoint()
    {
        var hasReward = CanGetRewardByActivityId();
        m_DailyGiftRedPoint.SetActive(hasReward);
    }
    
    private void OnClickBuyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        Tab_RMB data = DataInstance<Tab_RMB>.Instance.GetDataById(30014);
        if (data == null)
        {
            return;
        }

        PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
        LoginData loginInfo = GameManager.gameManager.LoginInfo;
        // The last-but-one value is "1" for shop items (ShopId above zero) and Price / 10
        // otherwise, so a price of 3000 sends "300".
        Utils.Pay(
            data.Name,//物品名称
            data.ID,//物品ID
            1,//数量
            data.Price,//总价格(分/商品)
            data.Name, //产品名
            playerDataPool.Money.GetMoney_YuanBao(), //玩家余额
            Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(),//玩家ID
            playerDataPool.MainPlayerBaseAttr.Level,//玩家等级
            playerDataPool.MainPlayerBaseAttr.RoleName,//玩家角色名字
            loginInfo.AccData.m_nServerId.ToString(),//服务器ID
            loginInfo.AccData.m_strServerName,//服务器名字
            playerDataPool.VipLvl.ToString(),//vip等级
            data.PlatformProductId,//平台产品id
            data.ShopId,//0为缺省值,商城购买传商品ID
            (data.ShopId>0 ? 1 : data.Price / 10).ToString(), //道具个数(充值总金额/商城商品单价)
            false
        );
    }

    private void OnGetDailyGiftBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        var request = new CG_RewardType();
        // Claiming only sends this request; the red point is not changed here.
        request.Type = (int)Shark.ERewardId.ActivityReward;
        request.nParam1 = (int)Shark.EActivityKind.MoYuTeQuan;
        NetworkSystem.Instance.SendMessage(request);
    }

    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        UIManager.CloseUI((int)EUIID.UI_MoYu_TeQuanBao, true, false, null);
    }

    public bool CanGetRewardByActivityId()
    {
        var missions = GameManager.gameManager.MissionManager.Missions;
        // Mission data 2858 divided by 100 is compared with the infinite refresh result, and any
        // difference means the gift can be claimed.
        int num = missions.GetMissionDataById((EMissionDataId)2858);
        int num2 = TimeCheckHelp.CheckRefreshTime(num / 100, ERefreshType.INFINITE);
        if (num / 100 != num2)
        {
            return true;
        }
        return false;
    }

    public void OnEvent_BuyOver(int id)
    {
        // An id of -1 or 30014 refreshes the buttons; purchase events for any other id are
        // ignored.
        if (id != -1 && id != 30014)
        {
            return;
        }
        UpdateBtnState();
    }
}
