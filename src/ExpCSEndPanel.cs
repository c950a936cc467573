/*
 * Shows the results of the experience copy from a GC_ExpCSUI message. Kill count and experience
 * come from the player's ExpCSData, the clear time from copy-scene limit row 702, and the
 * best-record banner from comparing the message's current and best records. Experience labels show
 * zero in Init and get the full totals on the next Update. Init then starts the parent's exit
 * countdown. Both its end and a mask click send the exit option to the server and close the
 * parent.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Item;

/// <summary>
/// 经验副本结算界面（血森女爵的城堡）
/// </summary>
public class ExpCSEndPanel : CopyEndBasePanel
{

    /// <summary>
    /// 反馈用时
    /// </summary>
    public UILabel m_Time;

    /// <summary>
    /// 击杀怪物数量
    /// </summary>
    public UILabel m_Kill;

    /// <summary>
    /// 获得经验
    /// </summary>
    public UILabel m_Exp;

    /// <summary>
    /// 最佳战绩
    /// </summary>
    public GameObject m_BestRecord;

    /// <summary>
    /// 最佳战绩百分比label
    /// </summary>
    public UILabel m_BestRecordLabel;

    /// <summary>
    /// 特效挂接点
    /// </summary>
    public GameObject m_BestRecordEffectPos;

    ///<summary>
    /// 化神经验显示
    /// </summary>
    public GameObject m_HuaShenExpRoot;
    ///<summary>
    /// 化神经验显示
    /// </summary>
    public UILabel m_HuaShenExp;

    /// <summary>
    /// 特效名字
    /// </summary>
    const string BestRecordEffectName = "WS_ui_jingyanjiesuan_01_xinjilu";

    /// <summary>
    /// Receives the exit countdown text from UpdateReturnBtnCountDownTxt.
    /// </summary>
    public UILabel ExitLabel;



    /// <summary>
    /// Looked up on every access, so it returns whatever ObjManager holds at the time of the call.
    /// </summary>
    Games.LogicObj.Obj_MainPlayer vMainPlayer
    {
        get { return Singleton<ObjManager>.Instance.MainPlayer; }
    }
    public override void Awake()
    {
        SetAttributes();

        this.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    private void SetAttributes()
    {
        // Bindings depend on the order of the prefab's lists: three GameObjects and six labels,
        // read by index. The hua shen root is hidden here, and only Init shows it again.
        AttributeList attr = this.GetAttrList();

        m_BestRecord = attr.m_lstGameObj[0];
        m_BestRecordEffectPos = attr.m_lstGameObj[1];
        m_HuaShenExpRoot = attr.m_lstGameObj[2];

        m_HuaShenExpRoot.SetActive(false);
        List<UILabel> listLabel = attr.m_lstLabel;
        m_Time = listLabel[0];//副本用时
        m_Kill = listLabel[1];//副本击杀数
        m_Exp = listLabel[2];

        m_BestRecordLabel = listLabel[3];
        ExitLabel = listLabel[4];
        m_HuaShenExp = listLabel[5];

    }
    /// <summary>
    /// 执行初始化
    /// </summary>
    /// <param name="vObjMsg"></param>
    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        // If the message is not a GC_ExpCSUI, Init returns before m_parent is set, and no
        // countdown starts.
        GC_ExpCSUI vMsg = vObjMsg as GC_ExpCSUI;
        if (vMsg == null)
        {
            return;
        }

        m_parent = parent;

        ExpCSData nData = GameManager.gameManager.PlayerDataPool.ExpCSData;
        // The same check runs again in UpdateExp, so the hua shen label is refreshed only while it
        // still passes.
        bool IsShowHuaShenExp = GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp(-1);
        m_Kill.text = nData.MonsterKillNum.ToString();
        // Resets the current values to zero, so the UpdateLabel call below writes 0. The totals
        // appear on the next Update.
        ResetExpSpeed(nData.Exp, nData.HuaShenExp);
        UpdateLabel();

        if (IsShowHuaShenExp)
        {
            m_HuaShenExpRoot.SetActive(true);
            UpdateHuaShenExpLabel();
        }


        Tab_CopySceneLimit pLimit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(702);
        if (pLimit != null)
        {
            //格式化通关时间
            float minute = pLimit.LogicTime / 1000 / 60;
            // Seconds are the whole seconds of LogicTime in milliseconds, taken modulo 60. Minutes
            // are LogicTime divided by 1000 and then by 60.
            float Secon = (pLimit.LogicTime / 1000) % 60;
            m_Time.text = minute.ToString() + Utils.Minute + Secon + Utils.Second;
        }

        //显示最佳记录
        if (vMsg.BestRecord == 0)  //最佳记录为0，客户端显示0
        {
            // With no stored best, the banner and effect are shown, but type 2 hides the
            // percentage label.
            ShowBestRecord(0, 2);
        }
        else if (vMsg.CurRecord > vMsg.BestRecord)  // 当前 > 最佳记录
        {
            // Example: CurRecord 150 and BestRecord 120 give 1.25, then 125, so
            // ShowBestRecord(125, 0) shows a gain of 25%. If CurRecord is not above a non-zero
            // BestRecord, no branch runs and the banner is left as it is.
            long ratio = (long)(System.Math.Round((double)vMsg.CurRecord / (double)vMsg.BestRecord, 2) * 100);
            if (ratio == 0)  //大于100%，但db记录当前和最佳记录等于0
            {
                // When the rounded ratio is 0, the raw difference is shown instead, through the
                // type 1 format.
                ratio = vMsg.CurRecord - vMsg.BestRecord;
                ShowBestRecord(ratio, 1);
            }
            else
                ShowBestRecord(ratio, 0);
        }

        //开始倒计时
        if (m_parent != null)
            m_parent.StartCountDown();
    }


    public override void Update()
    {
        // Runs every frame, but UpdateExp returns at once unless ResetExpSpeed has set the flag.
        UpdateExp();
    }

    bool IsShowSpeed = false;
    float expSpeed = 0;
    long Exp = 0;
    long CurExp = 0;

    float huaShenExpSpeed = 0;
    long HuaShenExp = 0;
    long CurHuaShenExp = 0;

    private void ResetExpSpeed(long lExp, long huaShenExp)
    {
        IsShowSpeed = true;
        // Speeds are half the totals. UpdateExp does not read them and jumps straight to the
        // totals.
        expSpeed = lExp / 2.0f;
        Exp = lExp;
        CurExp = 0;

        huaShenExpSpeed = huaShenExp / 2.0f;
        HuaShenExp = huaShenExp;
        CurHuaShenExp = 0;
    }

    private void UpdateExp()
    {
        if (!IsShowSpeed)
            return;

        // The full totals are written in a single frame, and the flag is cleared so this runs only
        // once per Init.
        CurExp = Exp;
        IsShowSpeed = false;
        if (GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp(-1))
        {
            CurHuaShenExp = HuaShenExp;
            UpdateHuaShenExpLabel();
        }
        UpdateLabel();
    }

    /// <summary>
    /// 经验本经验显示
    /// </summary>
    private void UpdateLabel()
    {
        UIManager.SetLabel(m_Exp, Utils.GetExpString(CurExp));
    }


    /// <summary>
    /// 化神经验显示
    /// </summary>
    private void UpdateHuaShenExpLabel()
    {
        UIManager.SetLabel(m_HuaShenExp, Utils.GetExpString(CurHuaShenExp));
    }


    /// <summary>
    /// 显示最佳战绩
    /// </summary>
    public void ShowBestRecord(long ratio, int type)
    {
        // Every type activates the banner and creates the effect. Only the percentage label
        // differs between types.
        m_BestRecord.SetActive(true);
        //显示特效
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_ui_jingyanjiesuan_01_xinjilu", m_BestRecordEffectPos, 0, BestRecordEffectName, -1, null, false);
        m_BestRecordLabel.gameObject.SetActive(true);
        if (type == 0)
        {
            // Type 0 expects a percentage where 100 means equal, so 125 shows as 25%.
            m_BestRecordLabel.text = StrDictionary.GetClientDictionaryString(2003264) + (ratio - 100) + "%";
        }
        else if (type == 1)
        {
            // Type 1 shows the value as an amount through GetExpStringNoDot, with no percent sign.
            m_BestRecordLabel.text = StrDictionary.GetClientDictionaryString(2003264) + Utils.GetExpStringNoDot(ratio);
        }
        else if (type == 2)
        {
            m_BestRecordLabel.gameObject.SetActive(false);
        }

    }


    //更新退出倒计时显示
    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        //倒计时
        UIManager.SetLabel(ExitLabel, StrDictionary.GetClientDictionaryString(50403, counter));

    }


    //增加自动倒计时（自动触发自动退出）                                                                      
    //增加退出方式，玩家选择不返回，客户端5秒后自动返回，自动退出；  服务器倒计时结束，自动返回
    public override void CountDownEnd()
    {
        // Reuses the mask-click path, so a timed-out panel sends the same option and closes the
        // same way.
        MaskOnClck();
    }

    /// <summary>
    /// 点击遮罩直接退出
    /// </summary>
    public override void MaskOnClck()
    {
        //设置选项    OptRequest : 1，出现再来一次界面 ,2、3返回按钮，在组队里面是设置为只有队长可以返回 （蒙版虽然点击了，但是要配合客户端倒计时和这里的队长返回使用）
        CG_OptOnCSEnd vNetMsg = new CG_OptOnCSEnd();
        // Team leaders send option 3 and everyone else sends 0. Each branch sends exactly one
        // message.
        if (vMainPlayer.IsTeamLeader())
        {
            vNetMsg.OptRequest = 3;
            NetworkSystem.Instance.SendMessage(vNetMsg);
        }
        else
        {
            vNetMsg.OptRequest = 0;
            NetworkSystem.Instance.SendMessage(vNetMsg);
        }

        vMainPlayer.CancelAllMoveOpt(false, false);


        //关闭组队end界面
        if (m_parent != null)
            m_parent.ClosePanel();
    }


}
