/*
 * Shows two timed reward chests, one claimable while the server hour is 19 to 21 and one claimable
 * on Mondays, and sends a claim request for each. Awake binds the widgets by fixed list positions
 * and registers for the claim-update event. It then fills both reward grids from Tab_TimingBox
 * rows 1 and 2, spawns the effects and starts a 60-second timer. Every refresh path (timer, event
 * or click) ends in SetBoxState or UpdateState, which read the claimed flags kept in
 * PlayerDataPool and toggle buttons, effects and text. OnDestroy stops the timer, unregisters the
 * event and removes the grouped effects.
 */
using System;
using UnityEngine;
using Shark;

public class DingShiBaoXiangPanel : ComponentBase
{
    //宝箱类型枚举
    public enum BoxType
    {
        /// <summary>
        /// The numeric value is what a claim request carries as its TagId, and UpdateState casts it
        /// back from int.
        /// </summary>
        NightBox = 1,   //黎明之匣
        MondayBox = 2  //周一月宝箱
    }

    //物品展示参数
    int m_BitNum = 0;

    //定时器index
    int m_TimerID = -1;

    //黎明之匣 特效组名
    string m_effectGroupName = "DingShiBaoXiangEffectGroup";

    //黎明之匣物品列表
    GameObject m_nightItemListRoot;
    //周一月宝箱物品列表
    GameObject m_mondayItemListRoot;
    //黎明之匣 已领取按钮
    GameObject m_nightAredayGetBtn;
    //周一月宝箱 已领取按钮
    GameObject m_mondayAredayGetBtn;
    //黎明之匣 按钮特效跟节点
    GameObject m_nightBtnEffectRoot;
    //周一月宝箱 按钮特效跟节点
    GameObject m_mondayBtnEffectRoot;
    //黎明之匣 可领取的时候的宝箱特效
    GameObject m_nightBoxEffectRoot;
    //周一月宝箱 可领取的时候的宝箱特效
    GameObject m_mondayBoxEffectRoot;

    //黎明之匣 常驻时期的宝箱特效
    GameObject m_residentNightBoxEffectRoot;
    //周一月宝箱 常驻时期的宝箱特效
    GameObject m_residentMondayBoxEffectRoot;

    //黎明之匣 说明文本
    UILabel m_nightTimeDesc;
    //周一月宝箱 说明文本
    UILabel m_mondayTimeDesc;

    //黎明之匣 可领取按钮
    UIButton m_nightLingQuBtn;
    //黎明之匣 不可领取按钮
    UIButton m_nightCanNotGetBtn;

    //周一月宝箱 可领取按钮
    UIButton m_mondayLingQuBtn;
    //周一月宝箱 不可领取按钮
    UIButton m_mondayCanNotGetBtn;

    //黎明之匣是否已经领取
    bool m_isNightAredayGet
    {
        get
        {
            // Backed by the shared player data pool rather than a field, so the claimed state
            // outlives this panel instance and is also seen by anything else reading the pool.
            return GameManager.gameManager.PlayerDataPool.IsAreadyGetNightBox;
        }
        set
        {
            GameManager.gameManager.PlayerDataPool.IsAreadyGetNightBox = value;
        }
    }

    //周一月宝箱是否已经领取
    bool m_isMondayAredayGet
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.IsAreadyGetMondayBox;
        }
        set
        {
            GameManager.gameManager.PlayerDataPool.IsAreadyGetMondayBox = value;
        }
    }

    //--------获取控件、初始化物品
    public override void Awake()
    {
        // Computed once here and passed to every item widget that Start builds.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(8002);

        // The order matters: widgets must be bound before Start fills them and before the timer
        // callback touches them. The final direct call refreshes the box state and the welfare red
        // point immediately, without relying on the timer.
        SetAttrbute();
        HandlerOnEnable();
        Start();
        OnEnable();

        UpdateMinuteExecute(null);
    }

    //获取控件
    void SetAttrbute()
    {
        AttributeList attrList = GetAttrList();

        //按顺序添加
        var tmpList = attrList.m_lstGameObj;
        // These indices depend on the order of entries in the attribute list, so reordering those
        // entries silently swaps every reference below.
        m_nightItemListRoot = tmpList[0];
        m_mondayItemListRoot = tmpList[1];
        m_nightAredayGetBtn = tmpList[2];
        m_mondayAredayGetBtn = tmpList[3];
        m_nightBtnEffectRoot = tmpList[4];
        m_mondayBtnEffectRoot = tmpList[5];
        m_nightBoxEffectRoot = tmpList[6];
        m_mondayBoxEffectRoot = tmpList[7];
        m_residentNightBoxEffectRoot = tmpList[8];
        m_residentMondayBoxEffectRoot = tmpList[9];

        m_nightTimeDesc = attrList.m_lstLabel[0];
        m_mondayTimeDesc = attrList.m_lstLabel[1];

        var Btnlist = attrList.m_lstUIButton;
        m_nightLingQuBtn = Btnlist[0];
        m_nightCanNotGetBtn = Btnlist[1];
        m_mondayLingQuBtn = Btnlist[2];
        m_mondayCanNotGetBtn = Btnlist[3];
        m_nightLingQuBtn.onClick.Add(new EventDelegate(OnClcikNightCanGetBtn));
        m_mondayLingQuBtn.onClick.Add(new EventDelegate(OnClcikMondayCanGetBtn));
        // Both not-yet-available buttons share one handler because it only plays a sound and shows
        // the same tip for either box.
        m_nightCanNotGetBtn.onClick.Add(new EventDelegate(OnClickCanNotGetBtn));
        m_mondayCanNotGetBtn.onClick.Add(new EventDelegate(OnClickCanNotGetBtn));
    }

    //事件
    void HandlerOnEnable()
    {
        // Paired with the UnRegisterEvent in OnDestroy; without that pairing the handler would
        // stay registered after the panel is gone.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateDingShiBaoXiang, UpdateBoxState);
    }

    //激活时调用
    public override void OnEnable()
    {
        StartCheck();
    }

    //注销
    public override void OnDisable()
    {
        StopCheck();
    }

    //---------------------
    //析构函数,UI关闭时执行
    public override void OnDestroy()
    {
        base.OnDestroy();
        // Called directly so the minute timer is removed on destruction as well as on disable.
        OnDisable();

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateDingShiBaoXiang, UpdateBoxState);
        //销毁该层级的所有特效
        EffectManager.Instance.RemoveByGroupName(m_effectGroupName);
    }

    //配置物品展示
    void Start()
    {
        //黎明之匣物品
        Tab_TimingBox tempBox = DataInstance<Tab_TimingBox>.Instance.GetDataById(1);
        // Child slot i takes bonus entry i, so the table row must hold at least as many
        // BonusIDList and BonusNumList entries as the root has children.
        for (int i = 0; i < m_nightItemListRoot.transform.childCount; i++)
        {
            UIItemCtrl nightOjb = CheckAndAddComp<UIItemCtrl>(m_nightItemListRoot.transform.GetChild(i).gameObject);

            Games.Item.CItem itemCtrl = new Games.Item.CItem();
            itemCtrl.ItemId = tempBox.BonusIDList[i];
            itemCtrl.ItemCount = tempBox.BonusNumList[i];

            nightOjb.ChangeItem(itemCtrl, m_BitNum);
            nightOjb.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        //周一月宝箱物品
        Tab_TimingBox tempBox1 = DataInstance<Tab_TimingBox>.Instance.GetDataById(2);
        for (int i = 0; i < m_mondayItemListRoot.transform.childCount; i++)
        {
            UIItemCtrl mondayObj = CheckAndAddComp<UIItemCtrl>(m_mondayItemListRoot.transform.GetChild(i).gameObject);

            Games.Item.CItem itemCtrl = new Games.Item.CItem();
            itemCtrl.ItemId = tempBox1.BonusIDList[i];
            itemCtrl.ItemCount = tempBox1.BonusNumList[i];

            mondayObj.ChangeItem(itemCtrl, m_BitNum);
            mondayObj.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        //拿到服务器时间，判断宝箱是否可以领取
        SetBoxState();


        // Effects are spawned once under the shared group name. Later state changes only toggle
        // their root objects with SetActive, and OnDestroy removes them all together by that group
        // name.
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01", m_nightBtnEffectRoot, 0, m_effectGroupName);
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01", m_mondayBtnEffectRoot, 0, m_effectGroupName);
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_DS_yejian_01", m_nightBoxEffectRoot, 0, m_effectGroupName);
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_DS_zhouyi_01", m_mondayBoxEffectRoot, 0, m_effectGroupName);


        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_DS_yejian_02", m_residentNightBoxEffectRoot, 0, m_effectGroupName);
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_DS_zhouyi_02", m_residentMondayBoxEffectRoot, 0, m_effectGroupName);
    }

    //--------定时器
    //开启定时器
    void StartCheck()
    {
        // The returned id is kept so StopCheck removes exactly this 60-second timer.
        m_TimerID = CreateAndAddTimer(0, 60.0f, -1, false, UpdateMinuteExecute);
    }
    //关闭定时器 
    void StopCheck()
    {
        RemoveTimer(m_TimerID);
    }

    //----------更新
    //每一分钟回调一次
    void UpdateMinuteExecute(object o)
    {
        //更新宝箱状态
        SetBoxState();

        //更新福利红点
        CEventManager.Instance.FireEvent(EEventType.EventCheckFuLiRedPoint);
    }

    //领取宝箱成功后
    void UpdateBoxState()
    {
        // Runs on Event_UpdateDingShiBaoXiang: it re-reads the claimed flags, then requests an
        // immediate red-point check instead of waiting for the next minute tick.
        SetBoxState();
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint_RightNow); //刷新主界面福利红点
    }


    //-------宝箱状态处理
    void SetBoxState()
    {
        // Uses server time, so the windows do not follow the device clock.
        DateTime currentTime = ServerTimeHelper.GetCurDateTime();

        //判断当前时间是否在【黎明之匣】开启时间
        //获取小时
        int tmpHour = Convert.ToInt32(currentTime.Hour);
        // The window covers hours 19, 20 and 21: at 21:59 the night box is claimable, at 22:00 it
        // is not.
        bool tmpBool = (tmpHour >= 19 && tmpHour < 22 ) ? true : false;
        UpdateState((int)(BoxType.NightBox), tmpBool);

        //判断当前时间是否在【周一月宝箱】开启时间
        //获取星期
        int tmpWeek = Convert.ToInt32(currentTime.DayOfWeek);

        //NOTE: 0是星期日，1是星期一，需要重映射0到7
        if (tmpWeek < 1)
        {
            // Sunday's 0 becomes 7, so Monday to Sunday run 1 to 7, and only 1 opens the box.
            tmpWeek = 7;
        }

        bool tmpBool1 = (tmpWeek == 1) ? true : false;
        UpdateState((int)(BoxType.MondayBox), tmpBool1);
    }


    //boxOrder宝箱类型、canGet能不能领取
    void UpdateState(int boxOrder, bool canGet)
    {
        // A claimed box always shows the claimed button and hides the effect and both claim
        // buttons, whatever canGet is. Otherwise canGet shows exactly one of the claimable or
        // not-yet-available buttons, along with the matching effect state.
        switch ((BoxType)boxOrder)
        {
            case BoxType.NightBox:
                //黎明之匣
                if (m_isNightAredayGet)
                {
                    m_nightBoxEffectRoot.SetActive(false);
                    m_nightLingQuBtn.gameObject.SetActive(false);
                    m_nightAredayGetBtn.gameObject.SetActive(true);
                    m_nightCanNotGetBtn.gameObject.SetActive(false);

                    m_nightTimeDesc.text = StrDictionary.GetClientDictionaryString(12005001);
                }
                else
                {
                    m_nightBoxEffectRoot.SetActive(canGet);
                    m_nightLingQuBtn.gameObject.SetActive(canGet);
                    m_nightAredayGetBtn.gameObject.SetActive(false);
                    m_nightCanNotGetBtn.gameObject.SetActive(!canGet);

                    // The claimed and unavailable states share one text id per box; only the
                    // claimable state switches to the id that both boxes share.
                    m_nightTimeDesc.text = StrDictionary.GetClientDictionaryString(canGet ? 12005003 : 12005001);
                }
                break;

            case BoxType.MondayBox:
                //周一月宝箱
                if (m_isMondayAredayGet)
                {
                    m_mondayBoxEffectRoot.SetActive(false);
                    m_mondayLingQuBtn.gameObject.SetActive(false);
                    m_mondayAredayGetBtn.gameObject.SetActive(true);
                    m_mondayCanNotGetBtn.gameObject.SetActive(false);

                    m_mondayTimeDesc.text = StrDictionary.GetClientDictionaryString(12005002);
                }
                else
                {
                    m_mondayBoxEffectRoot.SetActive(canGet);
                    m_mondayLingQuBtn.gameObject.SetActive(canGet);
                    m_mondayAredayGetBtn.gameObject.SetActive(false);
                    m_mondayCanNotGetBtn.gameObject.SetActive(!canGet);

                    //每周一开放
                    m_mondayTimeDesc.text = StrDictionary.GetClientDictionaryString(canGet ? 12005003 : 12005002);
                }
                break;
        }
    }


    //--------按钮回调
    //黎明之匣可领取按钮
    void OnClcikNightCanGetBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // The time is checked again because the displayed state can be up to a minute old, so a
        // click could land after the window has closed.
        DateTime currentTime = ServerTimeHelper.GetCurDateTime();
        int tmpHour = Convert.ToInt32(currentTime.Hour);

        //再判断一遍时间
        if (tmpHour >= 19 && tmpHour < 22)
        {
            CG_TimingBox req = new CG_TimingBox();
            req.TagId = (int)(BoxType.NightBox);
            // Only the server's reply, through the update event, refreshes the claimed state; this
            // handler never sets the flag itself.
            NetworkSystem.Instance.SendMessage(req);
        }
        else
        {
            MessageTipManager.ShowTips(12005005);
            // Forces the unavailable view at once instead of waiting for the next minute refresh.
            UpdateState((int)(BoxType.NightBox), false);
        }
    }
    //周一月宝箱可领取按钮
    void OnClcikMondayCanGetBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        DateTime currentTime = ServerTimeHelper.GetCurDateTime();
        int tmpWeek = Convert.ToInt32(currentTime.DayOfWeek);

        //NOTE: 0是星期日，1是星期一，需要重映射0到7
        if (tmpWeek < 1)
        {
            tmpWeek = 7;
        }

        //再判断一遍时间
        if (tmpWeek == 1)
        {
            // The Monday box uses the same request type, told apart only by its TagId.
            CG_TimingBox req = new CG_TimingBox();
            req.TagId = (int)(BoxType.MondayBox);
            NetworkSystem.Instance.SendMessage(req);
        }
        else
        {
            MessageTipManager.ShowTips(12005005);
            UpdateState((int)(BoxType.MondayBox), false);
        }
    }

    //不可领取按钮
    void OnClickCanNotGetBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        MessageTipManager.ShowTips(12005005);
    }

}
