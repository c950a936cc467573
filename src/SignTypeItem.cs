/*
 * Drives one category tab in an operation-activity list. InitItem stores a table row, shows its
 * name and decides from the player's mission data whether the red-point object m_Warm is shown;
 * for gift type 4 it also decides whether the effect plays. UpdateOperationActivityRedPoint reruns
 * much the same checks whenever its event fires, and Event_CloseFirstEffect stops the effect. Both
 * handlers are registered in OnEnable and removed in OnDisable, which OnDestroy also calls. Awake
 * resolves the child objects by index, so it has to run before InitItem or either handler.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;
/// <summary>
/// 每一个SignTypeItem脚本  对应的一个签名类别
/// </summary>
public class SignTypeItem : ComponentBase
{
    /// <summary>
    /// Shows TypeData.Name; SetSelectTrue and SetSelectFalse also change its color.
    /// </summary>
    UILabel                    m_TypeName;
    GameObject                 m_Select;
    /// <summary>
    /// The red-point object, changed only through SetRedPointTrue and SetRedPointFalse.
    /// </summary>
    GameObject                 m_Warm;
    /// <summary>
    /// Played or stopped by the gift type 4 checks, and stopped by CloseFirstEffect.
    /// </summary>
    CommonEffect               m_Effect;
    /// <summary>
    /// A copy of TypeData.GiftType taken in InitItem.
    /// </summary>
    [HideInInspector]public int nSignType;

    /// <summary>
    /// The values match the GiftType numbers the checks compare against. Some branches use these
    /// names and others compare the same raw integers.
    /// </summary>
    enum ESignType
    {
        Type_DailySign = -1, //每日签到
        Type_SevenDay  = 0,  //连续登录
        Type_LevelUp   = 1,  //等级礼包
        Type_OnLine    = 2,  //在线领取
        Type_Lottery   = 3,  //运营活动  幸运转盘 暂时不出的
        Type_FirstPuch = 4,  //首冲特惠
        Type_Festival  = 5,  //节日豪礼
        Type_PayGift   = 6,  //充值回馈
        Type_ConsumeGift = 7,  //消费回馈
        Type_FindGift    = 8,  //寻宝活动
    }

    public override void Awake()
    {
        // Slots 0 to 3 of the AttributeList must hold the label, the select object, the red point
        // and the effect host, in that order.
        AttributeList attList =  transform.GetComponent<AttributeList>();
        m_TypeName            =  attList.m_lstGameObj[0].GetComponent<UILabel>();
        m_Select              =  attList.m_lstGameObj[1];
        m_Warm                =  attList.m_lstGameObj[2];
        m_Effect   = this.CheckAndAddComp<CommonEffect>(attList.m_lstGameObj[3]);             //挂载特效
        // OnEnable is called directly so both event handlers are registered as soon as the fields
        // above exist.
        OnEnable();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseFirstEffect,                 CloseFirstEffect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateOperationActivityRedPoint, UpdateOperationActivityRedPoint);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseFirstEffect,                 CloseFirstEffect);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateOperationActivityRedPoint, UpdateOperationActivityRedPoint);
    }
    public override void OnDestroy()
    {
        // Teardown goes through OnDisable, so both handlers are unregistered here too.
        OnDisable();
    }
    /// <summary>
    /// UpdateOperationActivityRedPoint reads GiftType from this, so InitItem must have set it
    /// before that event arrives.
    /// </summary>
    public Tab_OperationActivityList TypeData { get; set; }

    /// <summary>
    /// 初始化 类型名 签名类别
    /// </summary>
    /// <param name="vData"></param>
    public void InitItem(Tab_OperationActivityList vData)
    {
        // Types -1 and 1 return early. Types 2, 0 and 4 are separate ifs, so control falls through
        // them. Types 5 to 8 form one else-if chain.
        TypeData         = vData;
        m_TypeName.text = TypeData.Name;
        nSignType       = TypeData.GiftType;

        //签到类型
        if (TypeData.GiftType == -1)
        {
            var nowDateTime   = ServerTimeHelper.GetCurDateTime();
            var lastSignDay  = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_33_sx_1);    //每日签到上次签到时间
            // Keeps the last two decimal digits; a stored 20315 gives 15, which is then compared
            // with today's day of the month.
            var signDay      = lastSignDay % 100;                                                                                     //上次签到是几号
            
            var userTime      = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_40_sx_8);   //用钻石补签的时间
            // Any positive value here shows the red point and skips every other daily-sign test.
            if (userTime>0)
            {
                SetRedPointTrue();
            }
            else
            {
                var weekNowCount  = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_459_week_sign_count);     //当月周密签到达成次数
                var monthOpenCount= GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_32_sx_0); //每日签到领取的当月累计月份
                // The day comparison runs only when the last two digits of monthOpenCount are
                // below 3 or weekNowCount is zero. For example, 105 gives 5, so with weekNowCount
                // 2 the red point is hidden.
                if(monthOpenCount%100<3 || weekNowCount==0)
                {
                  
                    //上次签到是否是今天
                    if (signDay == nowDateTime.Day)
                    {
                        SetRedPointFalse();
                    }
                    else
                    {
                        SetRedPointTrue();
                    }
                }
                else
                {
                    SetRedPointFalse();
                }
            }
          
            // The daily-sign type stops here, so none of the later type checks run.
            return;
        }

        //等级有礼
        if (TypeData.GiftType == 1)
        {
            var lvGiftState  = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_39_sx_7);    //等级领取的状态
            // The list comes from a pool and must be handed back with Recycle, as done after the
            // scan.
            var lvGiftList  = MyListPool<Shark.Tab_OperationActivityGift>.Get();
            var giftList    = Shark.DataInstance<Shark.Tab_OperationActivityGift>.Instance.ListData;
            // The rows are filtered in table order, so position i in lvGiftList is the bit index i
            // read from lvGiftState.
            for (var i = 0; i < giftList.Count; i++)
            {
                var     giftData = giftList[i];
                if(TypeData.GiftType == giftData.Type)
                {
                    lvGiftList.Add(giftData);
                }
            }
            var redState = false;
            for (var i = 0; i < lvGiftList.Count; i++)
            {
                // Shows red for the first gift whose level Param is reached and whose bit is
                // clear. For example, at level 30 with Params 10, 20 and 40 and state 0b011, no
                // gift qualifies. Unlike the event handler, this check ignores NumLimit.
                if(GameManager.gameManager.PlayerDataPool.AttrData.Level >= lvGiftList[i].Param
                   && !BitOperator.GetBitFlag(lvGiftState, i))
                {
                    redState = true;
                    break;
                }
            }
            MyListPool<Shark.Tab_OperationActivityGift>.Recycle(lvGiftList);
            if (redState)
            {
                SetRedPointTrue();
            }
            else
            {
                SetRedPointFalse();
            }
            return;
        }

        if (TypeData.GiftType == 2) //在线
        {
            // The row with id 4 supplies RewardTime, the number of reward rows checked, starting
            // at gift id 200.
            var setIntData  = Shark.DataInstance<Tab_OperationActivityList>.Instance.GetDataById(4);       //表格里有的
            var onlineRed   = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_464_online_award);       //领取了哪几个奖励
            // CurServerTime is treated as milliseconds here, as it is where it is multiplied by
            // 10000 into DateTime ticks, so /1000 gives seconds. CreateTime is divided by
            // 10,000,000, the number of ticks in a second. The mission value is then subtracted
            // from the result.
            var openServerYetSec = (int)(ServerTimeHelper.CurServerTime/1000 - GameManager.gameManager.PlayerDataPool.CreateTime/10000000 
                                      -  GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_41_sx_9)); //开服时间 发生奖励时间
            var otherSec = 0;
            for (var i = 0; i < setIntData.RewardTime; i++)
            {
                var     onlineData = Shark.DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(200 + i);
                // Ids with no row are skipped.
                if(onlineData == null)
                {
                    continue;
                }
                
                // Thresholds are cumulative: reward i is due once its own Param plus the Params of
                // all earlier rows fit in the elapsed seconds. With Params 60, 120 and 300, reward
                // 2 is due at 480 seconds.
                if(i != 0)
                {
                    otherSec += Shark.DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(200 + i-1).Param;
                }
                
                // The first unclaimed reward that is due shows the red point and returns from
                // InitItem.
                if (!BitOperator.GetBitFlag(onlineRed, i) && onlineData.Param + otherSec <= openServerYetSec)
                {
                    SetRedPointTrue();
                    return;
                }
               
                // Every reward that is not due clears the red point again. If RewardTime is 0, the
                // red point is left as it was.
                SetRedPointFalse();
            }

        }
        if (TypeData.GiftType == 0) //连续签到
        {
            // Keeps the last two decimal digits of the stored value.
            var nowweek       = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_38_sx_6)%100; //周密上次签到是第几周
            var lastSignWeek = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_42_NC_1);      //累计天数领取的周
            // The length of the binary string is the highest set bit's position plus one. 11 gives
            // "1011", so 4, and 0 gives "0", so 1.
            var allCount    = Convert.ToString(lastSignWeek, 2).Length; //已领取的周几

            //表示周密签到可以签到并且是首次签到
            if (nowweek == 1 && !BitOperator.GetBitFlag(lastSignWeek, 0))
            {
                SetRedPointTrue();
            }
            else if (nowweek > allCount)
            {
                SetRedPointTrue();
            }
            else
            {
                SetRedPointFalse();
            }
        }

        if (TypeData.GiftType == 4)  //首次充值
        {
            var ifNewDay  = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_46_sx_triple_1);      //上次不领取了
            var firstPayAward = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_471_first_pay_award);
            // Red only when the EMDI_46 value is positive and the first-pay award value is still
            // zero.
            if (ifNewDay > 0 && firstPayAward == 0)
            {
                SetRedPointTrue();
            }
            else
            {
                SetRedPointFalse();
            }

            //活动
            var now         = ServerTimeHelper.GetCurDateTime();
            // Packs the date as YYMMDD from a two-digit year, month and day. The trailing modulo
            // keeps at most six digits.
            var newDateInt  = (now.Year % 100 * 10000 + now.Month * 100 + now.Day) % 1000000;
            var todayTime    = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_47_sx_triple_2);     //今日冲值的时间
      
            // The effect plays on any day whose packed date differs from the stored value.
            if (newDateInt != todayTime)
            {
                m_Effect.EffectActive();
            }
            else
            {
                m_Effect.EffectInactive();
            }
        }

        // This if starts the else-if chain for types 5, 6, 7 and 8.
        if (TypeData.GiftType == 5)
        {
            // Treats CurServerTime as milliseconds and multiplies by 10000 to get DateTime ticks.
            // The event handler uses GetCurDateTime instead.
            var               now       = new DateTime((long)ServerTimeHelper.CurServerTime * 10000);
            // YYYYMMDD, compared inclusively against each festival row's OpenTime and EndTime.
            int               newDateInt = now.Year * 10000 + now.Month * 100 + now.Day;
            var               isOpen    = false;
            List<Tab_SYHFestivalActivityList> listData = Shark.DataInstance<Tab_SYHFestivalActivityList>.Instance.ListData;
            for (int i = 0; i < listData.Count; i++)
            {
                Tab_SYHFestivalActivityList data = listData[i];
                if (newDateInt >= data.OpenTime && newDateInt <= data.EndTime)
                {
                    isOpen = true;
                    break;
                }
            }

            if (isOpen)
            {
                 SetRedPointTrue();
            }
            else
            {
                SetRedPointFalse();
            }
            
        }

        else if (TypeData.GiftType == (int)ESignType.Type_PayGift) //充值
        {
            // The pooled list from GetCommonGiftList is recycled after the scan.
            var tempList = GetCommonGiftList(TypeData.GiftType);
            int rechargeId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_46_sx_triple_1);
            var isAccept = false;
            for (int i = 0; i < tempList.Count; i++)
            {
                // Position i in the filtered list is bit i of the EMDI_473 value. A gift counts
                // once the EMDI_46 value reaches its Param and its bit is clear.
                if (rechargeId >= tempList[i].Param && !BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_473_pay_gift_award), i))
                {
                    isAccept = true;
                    break;
                }
            }
            MyListPool<Tab_OperationActivityGift>.Recycle(tempList);
            if (isAccept)
            {
                SetRedPointTrue();
            }
            else
            {
                SetRedPointFalse();
            }
        }
        else if (TypeData.GiftType == (int)ESignType.Type_ConsumeGift) //消费
        {
            var tempList = GetCommonGiftList(TypeData.GiftType);
            // The same pattern as type 6, but with the consume total EMDI_472 and award bits
            // EMDI_474.
            int rechargeId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_472_consume_num);
            var isAccept = false;
            for (int i = 0; i < tempList.Count; i++)
            {
                if (rechargeId >= tempList[i].Param && !BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_474_consume_gift_award), i))
                {
                    isAccept = true;
                    break;
                }
            }
            MyListPool<Tab_OperationActivityGift>.Recycle(tempList);
            if (isAccept)
            {
                SetRedPointTrue();
            }
            else
            {
                SetRedPointFalse();
            }
        }
        else if (TypeData.GiftType == 8) //寻宝活动
        {
          
            var isAccept = false;
            //先检测每项挖的次数
            for (int tmpId = (int)EMissionDataId.EMID_751_ray_table_num; tmpId <= 780; tmpId ++)
            {
                // Scans the mission ids from EMID_751 up to 780 inclusive by casting the integer.
                // Red if any value has nonzero last three decimal digits, so 2003 counts and 2000
                // does not.
                if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tmpId) % 1000 != 0)
                {
                    isAccept = true;
                    break;
                }
            }
            //有红点
            if (isAccept)
            {
                SetRedPointTrue();
            }
            else
            {
                SetRedPointFalse();
            }
        }
    }

    /// <summary>
    /// The event-driven recheck covers types 1, 2, 0, 4 and 5 to 8. There is no branch for the
    /// daily-sign type -1, so its red point stays as InitItem left it.
    /// </summary>
    public void UpdateOperationActivityRedPoint()
    {
        if (TypeData.GiftType == 1)
        {
            var lvGiftState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_39_sx_7);
            var lvGiftList  = MyListPool<Shark.Tab_OperationActivityGift>.Get();
            var giftList    = Shark.DataInstance<Shark.Tab_OperationActivityGift>.Instance.ListData;
            for (var i = 0; i < giftList.Count; i++)
            {
                var giftData = giftList[i];
                if (TypeData.GiftType == giftData.Type)
                {
                    lvGiftList.Add(giftData);
                }
            }

            var redState = false;
            for (var i = 0; i < lvGiftList.Count; i++)
            {
                // Adds a claim-limit test to the InitItem rule. A NumLimit of -1 means no limit;
                // otherwise GetLvlGiftLimit(i) must still be below NumLimit.
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= lvGiftList[i].Param
                    && !BitOperator.GetBitFlag(lvGiftState, i) &&
                    (lvGiftList[i].NumLimit == -1 ||
                     GameManager.gameManager.PlayerDataPool.GetLvlGiftLimit(i) < lvGiftList[i].NumLimit))
                {
                    redState = true;
                    break;
                }
            }

            MyListPool<Shark.Tab_OperationActivityGift>.Recycle(lvGiftList);
            if (redState)
            {
                SetRedPointTrue();
            }
            else
            {
                SetRedPointFalse();
            }

            return;

        }
        if (TypeData.GiftType == 2)//在线
        {
            // Same cumulative-threshold logic as the type 2 branch in InitItem.
            var operationTableData = Shark.DataInstance<Tab_OperationActivityList>.Instance.GetDataById(4);   
            var onlineRed = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_464_online_award);
            var openServerYetSec = (int) (ServerTimeHelper.CurServerTime / 1000 -
                GameManager.gameManager.PlayerDataPool.CreateTime / 10000000
                - GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                    EMissionDataId.EMDI_41_sx_9)); //开服时间 发生奖励时间
            int otherSec = 0;
            for (int id = 0; id < operationTableData.RewardTime; id++)
            {
                var operationGiftTable =
                    Shark.DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(200 + id);
                if (operationGiftTable == null)
                {
                    continue;
                }

                if (id != 0)
                {
                    otherSec += Shark.DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(200 + id - 1)
                        .Param;
                }

                if (!BitOperator.GetBitFlag(onlineRed, id) && operationGiftTable.Param
                                                           + otherSec <=
                                                           openServerYetSec)
                {
                    // Returns on the first unclaimed reward that is due. Otherwise each iteration
                    // clears the red point.
                    SetRedPointTrue();
                    return;
                }
                else
                {
                    SetRedPointFalse();
                }
            }
        }
        //连续签到
        if (TypeData.GiftType == 0)
        {
            var nowweek = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_38_sx_6) % 100;
            var lastSignWeek = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_42_NC_1);
            // Same bit-length rule as in InitItem: 0 yields 1, so the first-week test is still
            // needed.
            var count = Convert.ToString(lastSignWeek, 2).Length; //已领取的周几

            //表示周密签到可以签到并且是首次签到
            if (nowweek == 1 && !BitOperator.GetBitFlag(lastSignWeek, 0))
            {
                SetRedPointTrue();
            }
            else if (nowweek > count)
            {
                SetRedPointTrue();
            }
            else
            {
                SetRedPointFalse();
            }
        }
        //首次充值
        else if (TypeData.GiftType == (int) ESignType.Type_FirstPuch)
        {
            var       ifNewDay   = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_46_sx_triple_1);
            var       firstPayAward = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_471_first_pay_award);
            //红点相关
            if (ifNewDay > 0 && firstPayAward == 0)
            {
                SetRedPointTrue();
            }
            else
            {
                SetRedPointFalse();
            }

            var now = ServerTimeHelper.GetCurDateTime();
            // Same YYMMDD packing as in InitItem, compared with EMDI_47 to decide the effect.
            var newDateInt = (now.Year % 100 * 10000 + now.Month * 100 + now.Day) % 1000000;
            var todayTime = GameManager.gameManager.MissionManager.Missions.
                GetMissionDataById(EMissionDataId.EMDI_47_sx_triple_2);
         

            //活动
            if (newDateInt != todayTime)
            {
                m_Effect.EffectActive();
            }
            else
            {
                m_Effect.EffectInactive();
            }
        }
        //节日豪礼
        else if (TypeData.GiftType == (int) ESignType.Type_Festival)
        {
            // Gets the date from GetCurDateTime, while InitItem builds it from millisecond ticks.
            // Both pack it as YYYYMMDD.
            var       now       = ServerTimeHelper.GetCurDateTime();
            var       newDateInt = now.Year * 10000 + now.Month * 100 + now.Day;
            var       isOpen    = false;
            List<Tab_SYHFestivalActivityList> listData = Shark.DataInstance<Tab_SYHFestivalActivityList>.Instance.ListData;
            for (int i = 0; i < listData.Count; i++)
            {
                Tab_SYHFestivalActivityList data = listData[i];
                if (newDateInt >= data.OpenTime && newDateInt <= data.EndTime)
                {
                    isOpen = true;
                    break;
                }
            }

            if (isOpen)
            {
                SetRedPointTrue();
            }
            else
            {
                SetRedPointFalse();
            }
        }

        else if (TypeData.GiftType == (int) ESignType.Type_PayGift) //充值
        {
            // Pooled list, recycled once the scan ends.
            var tempList = GetCommonGiftList(TypeData.GiftType);
            int rechargeId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_46_sx_triple_1);
            var isAccept = false;
            for (int i = 0; i < tempList.Count; i++)
            {
                if (rechargeId >= tempList[i].Param &&
                    !BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_473_pay_gift_award), i))
                {
                    isAccept = true;
                    break;
                }
            }

            MyListPool<Tab_OperationActivityGift>.Recycle(tempList);
            if (isAccept)
            {
                SetRedPointTrue();
            }
            else
            {
                SetRedPointFalse();
            }
           
        }
        else if (TypeData.GiftType == (int)ESignType.Type_ConsumeGift) //消费
        {
            var tempList = GetCommonGiftList(TypeData.GiftType);
            int rechargeId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_472_consume_num);
            var isAccept = false;
            for (int i = 0; i < tempList.Count; i++)
            {
                if (rechargeId >= tempList[i].Param &&
                    !BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_474_consume_gift_award), i))
                {
                    isAccept = true;
                    break;
                }
            }

            MyListPool<Tab_OperationActivityGift>.Recycle(tempList);
            if (isAccept)
            {
                SetRedPointTrue();
            }
            else
            {
                SetRedPointFalse();
            }
        }
        else if (TypeData.GiftType == (int)ESignType.Type_FindGift) //寻宝
        {
            var isAccept = false;
            //先检测每项挖的次数
            for (int tmpId = (int)EMissionDataId.EMID_751_ray_table_num; tmpId <= 780; tmpId++)
            {
                if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tmpId) % 1000 != 0)
                {
                    isAccept = true;
                    break;
                }
            }
            //有红点
            if (isAccept)
            {
                SetRedPointTrue();
            }
            else
            {
                SetRedPointFalse();
            }
        }
    }
    
    public void SetRedPointTrue()
    {
        // Checks activeSelf first, so repeated calls only call SetActive when the state actually
        // changes.
        if (!m_Warm.activeSelf)
            m_Warm.SetActive(true);
    }
    
    public void SetRedPointFalse()
    {
        // Mirrors SetRedPointTrue: SetActive is called only when the object is currently shown.
        if(m_Warm.activeSelf)
            m_Warm.SetActive(false);
    }
    
    /// <summary>
    /// 获得一个消费回馈礼包奖励列表
    /// </summary>
    /// <param name="nGiftType"></param>
    /// <returns></returns>
    List<Shark.Tab_OperationActivityGift> GetCommonGiftList(int nGiftType)
    {
        // The list comes from the pool. The caller owns it and must pass it to Recycle. Matching
        // keeps table order, so list positions line up with award bit indexes.
        var tempList = MyListPool<Shark.Tab_OperationActivityGift>.Get();
        var giftList = Shark.DataInstance<Shark.Tab_OperationActivityGift>.Instance.ListData;
        for (var i = 0; i < giftList.Count; i++)
        {
            var giftData = giftList[i];
            if (nGiftType == giftData.Type)
            {
                tempList.Add(giftData);
            }
        }
        return tempList;
    }
    
    //设置未选中
    public void SetSelectFalse()
    {
        // Hides the selection marker and switches the label to the unselected hex color string.
        m_Select.SetActive(false);
        m_TypeName.color = Utils.GetColorByString("43596B");
    }
    
    //设置选中
    public void SetSelectTrue()
    {
        m_Select.SetActive(true);
        // Shows the selection marker and switches the label to the selected hex color string.
        m_TypeName.color = Utils.GetColorByString("1C2832");
    }
    /// <summary>
    /// 点击红点回调，隐藏特效
    /// </summary>
    public void CloseFirstEffect()
    {
        // Runs on every registered item when Event_CloseFirstEffect fires, whatever its gift type.
        m_Effect.EffectInactive();
    }

    public void ItemBtnOnClick()
    {
    }
}
