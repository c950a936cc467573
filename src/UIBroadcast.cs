/*
 * Runs a scrolling broadcast as a three-state machine stepped every frame. Sleeping waits until a
 * current message is picked. Waitting hides the container for C_ShowDeltaTime seconds, then shows
 * it and switches to Showing. Showing slides the label left at C_RollSpeed until it passes
 * destPositionX, then moves to the next queued message or back to Sleeping. The queue and the last
 * message are static and shared by every instance; timers and state belong to each one.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 滚动公告
/// </summary>
public class UIBroadcast : ComponentBase
{
    #region parameters
    /// <summary>
    /// 插件UI
    /// </summary>
    public MyChatLabel noticeLabel = null;
    /// <summary>
    /// This is optional, since every use is null-checked. It is hidden during waits and when the
    /// queue runs out.
    /// </summary>
    public GameObject container = null;

    /// <summary>
    /// 接受计时器
    /// </summary>
    private float totalTime_Get = 0f;
    /// <summary>
    /// 等待时间计时器
    /// </summary>
    private float totalTime_Show = 0f;

    /// <summary>
    /// 表示显示第几次了
    /// </summary>
    private int leftShowCount = 0;

    /// <summary>
    /// 消息队列
    /// </summary>
    private static List<ChatInfo> mTask = new List<ChatInfo>();

    /// <summary>
    /// 上一次的显示
    /// </summary>
    private static ChatInfo lastMsg = null;

    /// <summary>
    /// 当前显示的内容
    /// </summary>
    private ChatInfo currentShow = null;


    /// <summary>
    /// 定义行为的种类
    /// </summary>
    enum WorkState
    {
        /// <summary>
        /// Showing scrolls the label, Waitting is the hidden gap before a pass, and Sleeping means
        /// no message is current.
        /// </summary>
        Showing = 0,
        Waitting,
        Sleeping
    }



    /// <summary>
    /// 当前的任务状态
    /// </summary>
    private WorkState mState = WorkState.Sleeping;

    /// <summary>
    /// 是否第一次进行显示的计算操作，只有第一次的情况下才谁执行
    /// </summary>
    private bool isInitShow = false;

    /// <summary>
    ///  目的地坐标X
    /// </summary>
    private float destPositionX = 0f;
    #endregion parameters


    /// <summary>
    /// 获取消息的时间间隔
    /// </summary>
    private const float C_GetDeltaTime = 1;

    /// <summary>
    /// 显示信息的时间间隔
    /// </summary>
    private const float C_ShowDeltaTime = 1;

    /// <summary>
    /// 单条消息显示次数
    /// </summary>
    private const int C_ShowTimes = 1;

    /// <summary>
    /// 显示的起点位置
    /// </summary>
    private const float C_BeginX = 380;

    /// <summary>
    /// 显示框的总长
    /// </summary>
    private const float C_Length = 764f;


    /// <summary>
    /// 文字滚动速度（UI1个单位移动速度）
    /// </summary>
    private const float C_RollSpeed = 150f;

    public override void Awake()
    {
        Start();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void Start()
    {
        mState = WorkState.Sleeping;	//初始化为休眠状态
    }

    /// <summary>
    /// 重置操作
    /// </summary>
    private void Reset()
    {
        mTask.Clear();
        lastMsg = null;
        totalTime_Get = 0;
        totalTime_Show = 0;
        leftShowCount = 0;
        currentShow = null;
        mState = WorkState.Sleeping;
        isInitShow = false;
        destPositionX = 0;
    }

    public override void Update()
    {
        //获取消息的计时器
        this.totalTime_Get += Time.deltaTime;

        // 获取消息
        if (this.totalTime_Get > C_GetDeltaTime)
        {
            // Polls about once per second. A message picked here reaches the Sleeping case in the
            // same frame.
            this.totalTime_Get = 0;

            this.GetMessage();

            // 获取到消息后立马进行显示
            if (currentShow == null && mTask.Count > 0)
            {
                // 显示第一条消息
                currentShow = mTask[0];
            }
        }


        switch (mState)
        {
            case WorkState.Sleeping:
                if (currentShow != null)
                {
                    //有消息需要发送
                    mState = WorkState.Waitting;
                    // Starting the wait timer at C_ShowDeltaTime means the first Waitting frame
                    // adds deltaTime and passes it, so the first showing starts without a gap.
                    totalTime_Show = C_ShowDeltaTime;	//让它第一次立刻show
                    leftShowCount = C_ShowTimes;
                }
                break;
            case WorkState.Showing:
                //处理Showing流程
                var canNext = Show(currentShow);

                //canNext==true，说明滚动完成了
                if (canNext)
                {
                    // leftShowCount is set to C_ShowTimes whenever a message is picked. With
                    // C_ShowTimes at 1, one pass takes it from 1 to 0, below C_ShowTimes, and the
                    // message is changed.
                    leftShowCount--;
                    if (leftShowCount < C_ShowTimes)   //说明这条消息展示完了
                    {
                        ChangeToNextMsg();
                    }
                    else if (mTask.Count > 0 && currentShow != mTask[0])   //说明收到新的消息了
                    {
                        ChangeToNextMsg();
                    }
                    else    //循环当前消息
                    {
                        mState = WorkState.Waitting;
                    }
                }
                break;

            case WorkState.Waitting:
                totalTime_Show += Time.deltaTime;

                //判断显示完成
                if (totalTime_Show > C_ShowDeltaTime)
                {
                    // Each new pass clears isInitShow, so the next Show call runs InitShow before
                    // scrolling.
                    totalTime_Show = 0;
                    mState = WorkState.Showing;
                    isInitShow = false;	//重置计算标记
                    if (container != null) UIChecker.SetActive(container, true);
                }
                else    //隐藏容器
                {
                    // The container stays hidden for the whole wait before a pass.
                    if (container != null) UIChecker.SetActive(container, false);
                }
                break;
        }
    }

    /// <summary>
    /// 滚动显示
    /// </summary>
    /// <returns></returns>
    private bool Show(ChatInfo msg)
    {
        // A missing label or message returns false, so the state stays Showing and does not
        // advance.
        if (noticeLabel == null || msg == null)
            return false;

        if (!isInitShow)
        {
            InitShow(msg);
            isInitShow = true;   //下次不用重复初始化
        }

        //开始滚动
        Vector3 curPos = noticeLabel.transform.localPosition;
        // The pass ends once x is below destPositionX, and the last step can overshoot it by up to
        // one frame's move.
        if (curPos.x < destPositionX)
        {
            //滚动完毕
            return true;
        }
        else
        {

            float speed = C_RollSpeed;

            // Example: at 60 frames per second each frame moves 150 / 60 = 2.5 units left.
            float move = speed * Time.deltaTime;
            noticeLabel.transform.localPosition = new Vector3(curPos.x - move, curPos.y, curPos.z);
            return false;
        }
    }

    /// <summary>
    /// 初始化显示
    /// </summary>
    /// <param name="msg"></param>
    private void InitShow(ChatInfo msg)
    {
    }

    /// <summary>
    /// 转换为另外一条消息
    /// 
    /// 如果任务消息容器中为空，则表示没有任务了
    /// </summary>
    private void ChangeToNextMsg()
    {
        // Remove drops the first matching entry. If currentShow is no longer in the list, nothing
        // is removed and the current head is picked next.
        mTask.Remove(currentShow);

        if (mTask.Count > 0)
        {
            currentShow = mTask[0];
            // The next message gets a fresh show count and goes through Waitting, so a
            // C_ShowDeltaTime gap separates messages.
            leftShowCount = C_ShowTimes;
            mState = WorkState.Waitting;
        }
        else
        {
            //隐藏界面
            if (container != null) container.SetActive(false);
            // An empty queue returns the machine to Sleeping, where it stays until a poll picks a
            // message again.
            currentShow = null;
            mState = WorkState.Sleeping;
        }
    }

    /// <summary>
    /// 添加任务
    /// </summary>
    /// <param name="collection"></param>
    private void AddTaskRange(IEnumerable<ChatInfo> collection)
    {
        if (collection == null)
        {
            return;
        }
    }


    #region 。。。
    private void GetMessage()
    {

    }



    #endregion
}
