/// <summary>
/// Holds the state of one pooled countdown that TimerManager ticks. It has a start delay and a
/// per-cycle delay, counted in seconds or frames according to timerType, plus a cycle counter and
/// two callbacks with their arguments. The cached delay restores the per-cycle delay after each
/// cycle. Clear sets the id back to the unused value of -1 before the timer returns to the pool.
/// </summary>
public enum timerType
{
    Timer = 0,//定时器通过时间进行记时
    FRAME,//定时器通过帧数进行记时
};

public class Timer
{
    public delegate void UpdateOnceCallBack();
    public delegate void ProcessOnceCallBack(object o);
    public delegate void FinishAllCallBack(object o);


    //定时器编号，-1表示这个定时器未被使用
    public int id = -1;
    //定时器名称
    public string timerName = "";
    //定时器启动延迟执行，单位-秒/帧
    public float delayStartTimeOrFrame = 0f;
    //定时器延迟执行，单位-秒/帧
    public float delayTimeOrFrame = 0f;
    //定时器延迟执行（缓存），单位-秒/帧
    public float cachedelayTimeOrFrame = 0f;
    //定时器类型（时间型or帧型）
    public timerType timerType = timerType.Timer;
    //当前循环次数
    public int curCount = 0;
    //设置定时完成循环次数（若loopCount = -1，则为无限循环）
    public int loopCount = -1;
    //回调函数
    public ProcessOnceCallBack processOnceCallBack1 = null;
    public FinishAllCallBack finishAllCallBack1 = null;

    //回调参数
    public object processOnePara;
    public object finishPara;

    public void ProgressOneCallBack()
    {
        if (processOnceCallBack1 != null)
        {
            processOnceCallBack1(processOnePara);
        }
    }

    public void FinishCallBack()
    {
        if (finishAllCallBack1 != null)
        {
            finishAllCallBack1(finishPara);
        }
    }

    /// <summary>
    /// Any overshoot past zero is discarded, so cycles do not catch up after a long frame.
    /// </summary>
    public void ReSetDelayTime()
    {
        delayTimeOrFrame = cachedelayTimeOrFrame;
    }

    public void Clear()
    {
        id = -1;
        finishAllCallBack1 = null;
        finishPara = null;
        processOnceCallBack1 = null;
        processOnePara = null;
    }
}
