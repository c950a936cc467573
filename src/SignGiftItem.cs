/*
 * Shows one sign-in reward cell. Init binds the effect, item control, done marker and shadow from
 * the attribute list once. Both Inititem_Daily and InitItem_Common call Init before filling the
 * item control with an item and count. The daily path also reads a packed mission value holding a
 * date part and a claim count, compares it with server time, and greys out cells whose index is
 * below that count. SetDone and the effect methods change a cell's look later without re-reading
 * any data.
 */
using Games.Item;
using Shark;
using UnityEngine;

public class SignGiftItem : ComponentBase
{
    public CommonEffect m_Effect;
    public UIScrollView m_MaxScrollView;
    public UIItemCtrl m_ItemCtrl;
    public GameObject m_Done;
    public GameObject m_Shadow;
    AttributeList m_AttriList;
    int m_BitNum = 0;
    public Tab_SignInReward m_GiftData { get; set; }

    //指定位置是否已经签到
    public bool IsDone { get; set; }
    //是否是普通物品
    public bool IsCommon { get; set; }

    //用来设置是签到物品的标志(要改成true)
    public int ItemId { get; set; }
    //物品的下标(判断是否置灰)
    public int Index { get; set; }

    //领奖的次数
    public int SigninRewardDays { get; set; }

    //对应的物体
    public GameObject MySelf { get; set; }

    public override void Awake()
    {
        Init();
    }

    public void Init()
    {
        // The null check lets Awake and both init methods call Init repeatedly while binding only
        // once.
        if (m_AttriList == null)
        {
            m_AttriList = GetAttrList();
            m_Effect = this.CheckAndAddComp<CommonEffect>(m_AttriList.m_lstGameObj[0]);
            m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[1]);
            m_Done = m_AttriList.m_lstGameObj[2];
            m_Shadow = m_AttriList.m_lstGameObj[3];
        }
    }

    public void Inititem_Daily(Tab_SignInReward vData, int nIndex, bool bIsCommon)
    {
        Init();
        //每一项的数据保存下来
        m_GiftData = vData;
        Index = nIndex;
        IsCommon = bIsCommon;
        MySelf = gameObject;
        // A missing item row returns before the item, count and done markers are set; only the
        // stored data, index and flag change.
        Tab_CommonItem commonItemData = Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById((int)vData.ItemID);
        if (commonItemData == null)
        {
            return;
        }
        CItem item = new CItem();
        item.ItemId = commonItemData.Id;
        item.ItemCount = (int)vData.ItemNum;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.ITEM_SHOW_TYPE_15);
        m_ItemCtrl.ChangeItem(item, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

        //领过了几次就是下一个不能领
        SigninRewardDays = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.EMDI_FactionSignInReward) % 100;

        long curMillSeconds = ServerTimeHelper.CurServerTime;
        // Server time in milliseconds is counted from the start of year 1 in UTC.
        System.DateTime startDate = new System.DateTime(1, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        System.DateTime curDate = startDate.AddMilliseconds(curMillSeconds);

        // Gives year*10000 + month*100 + day; the modulo below keeps only two year digits, leaving
        // a six-digit value.
        int curDataVal = curDate.Year * 10000 + curDate.Month * 100 + curDate.Day;
        //当前时间挂掉年月才有用
        curDataVal = curDataVal % 1000000;
        //奖励次数

        int LastSignInYM = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((int)EMissionDataId.EMDI_FactionSignInReward) / 100;
        // The mission value packs a date part above its last two digits and the claim count in
        // those two digits; for example, 12345607 gives count 7 and date part 123456. A date part
        // above 0 but below the current value fires the button-state event.
        if (curDataVal > LastSignInYM && LastSignInYM > 0)
        {
            //通知领取按钮改状态
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateSignBtnState);
        }
        //领取次数超过的话都置为0
        if (curDataVal / 100 != LastSignInYM / 100)
        {
            // The count resets when the two values still differ after their last two digits are
            // dropped, so old claims grey out no cells.
            SigninRewardDays = 0;
        }

        // Cells with an index below the count are done; for example, a count of 3 marks indexes 0,
        // 1 and 2.
        if (nIndex < SigninRewardDays)
        {
            IsDone = true;//完成设置为true
        }
        else
        {
            IsDone = false;
        }
        //下面的遮罩设置
        m_Done.SetActive(IsDone);
        //遮幅设置
        m_Shadow.SetActive(IsDone);
    }

    /// <summary>
    /// Marks this cell as claimed without recalculating from mission data.
    /// </summary>
    public void SetDone()
    {
        IsDone = true;//完成设置为true
        //下面的遮罩设置
        m_Done.SetActive(IsDone);
        //遮幅设置
        m_Shadow.SetActive(IsDone);
    }

    public void InitItem_Common(int nItemId, int nItemCount, bool bIsCommon = true)
    {
        Init();
        IsCommon = bIsCommon;
        ItemId = nItemId;
        MySelf = gameObject;
        Tab_CommonItem commonItemData = Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        if (commonItemData == null)
        {
            return;
        }
        CItem item = new CItem();
        item.ItemId = nItemId;
        item.ItemCount = nItemCount;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.ITEM_SHOW_TYPE_15);
        m_ItemCtrl.ChangeItem(item, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

        // Only when there are exactly two drag components is the second one pointed at
        // m_MaxScrollView, and only if that view is assigned.
        UIDragScrollView[] dragScrollsCompnent = m_ItemCtrl.gameObject.GetComponents<UIDragScrollView>();
        if (dragScrollsCompnent.Length == 2)
        {
            if (m_MaxScrollView != null)
            {
                dragScrollsCompnent[1].scrollView = m_MaxScrollView;
            }
        }

        Tab_EquipAttr equipAttrConfig = DataInstance<Tab_EquipAttr>.Instance.GetDataById(nItemId);
        int nStarCount = 0;
        if (equipAttrConfig != null)
        {
            nStarCount = equipAttrConfig.StarCount;
        }
    }

    //设置特效显示
    public void SetEffectTrue()
    {
        m_Effect.EffectActive();
    }

    //特效隐藏
    public void SetEffectFalse()
    {
        m_Effect.EffectInactive();
    }
}
