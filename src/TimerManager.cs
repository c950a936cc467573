/*
 * Ticks three groups from one Update call: components updated every frame, components updated
 * about once per second, and pooled Timer objects counted in seconds or frames. CreateTimer takes
 * a Timer from TimerPools, stores it in allTimers and returns its id, which is the only handle
 * RemoveTimer accepts. Each Update reads Time.deltaTime once and applies it to all three groups. A
 * finished timer runs its finish callback and goes back to the pool during the same pass.
 */
using System.Collections.Generic;
using UnityEngine;

public class TimerManager
{
    /// <summary>
    /// Active timers in creation order; Update walks the list by index and removes finished timers
    /// in place.
    /// </summary>
    private List<Timer> allTimers = new List<Timer>();

    private List<ComponentBase> timerList_Frame = new List<ComponentBase>();
    private List<ComponentBase> timerList_OneThousand = new List<ComponentBase>();

    private float delataTime = 0f;

    private float checkTime_FiveHundred = 0f;
    private float checkTime_OneThousand = 0f;
    /// <summary>
    /// Kept as a field; after each pass a modulo brings it back into range, which gives 0 for a
    /// completed loop.
    /// </summary>
    private int cacheUpdateIdx = 0;


    private static TimerManager inst;
    public static TimerManager Inst
    {
        get
        {
            if (inst == null)
            {
                inst = new TimerManager();
            }
            return inst;
        }
    }

    /// <summary>
    /// Returns the new id of the pooled timer. A loopCount of -1 repeats forever; otherwise the
    /// per-cycle callback runs loopCount plus one times, because removal tests curCount greater
    /// than loopCount. For example, loopCount 2 fires at curCount 1, 2 and 3, then finishes.
    /// </summary>
    public int CreateTimer(float delayStartTime, float delayOnceTime, int loopCount, bool isFrame, Timer.ProcessOnceCallBack callback1 = null, object o1 = null, Timer.FinishAllCallBack callback2 = null, object o2 = null)
    {
        Timer cTimer = TimerPools.Inst.GetOneTimer();

        cTimer.delayStartTimeOrFrame = delayStartTime;
        cTimer.delayTimeOrFrame = delayOnceTime;
        cTimer.cachedelayTimeOrFrame = delayOnceTime;
        cTimer.loopCount = loopCount;
        cTimer.curCount = 0;
        if (isFrame == true)
            cTimer.timerType = timerType.FRAME;
        else
            cTimer.timerType = timerType.Timer;
        cTimer.processOnceCallBack1 = callback1;
        cTimer.processOnePara = o1;
        cTimer.finishAllCallBack1 = callback2;
        cTimer.finishPara = o2;
        allTimers.Add(cTimer);
        return cTimer.id;
    }

    public void CreateUpdateTimer(UpdateTimerType type, ComponentBase componentBase)
    {
        switch (type)
        {
            case UpdateTimerType.FRAME:
                timerList_Frame.Add(componentBase);
                break;
            case UpdateTimerType.OneThousand:
                timerList_OneThousand.Add(componentBase);
                break;
            default:
                break;
        }
    }


    /// <summary>
    /// An unknown or already removed id does nothing, because Find then returns null.
    /// </summary>
    public void RemoveTimer(int timerId)
    {
        Timer cTimer = allTimers.Find(a => a.id == timerId);
        if (cTimer != null)
        {
            allTimers.Remove(cTimer);
            TimerPools.Inst.Recycle(cTimer);
        }
    }

    /// <summary>
    /// A NotTimer type returns at once, and a component that is not in the chosen list is ignored.
    /// </summary>
    public void RemoveUpdateTimer(UpdateTimerType type, ComponentBase componentBase)
    {
        if (type == UpdateTimerType.NotTimer) return;
        ComponentBase tempBase = null;
        switch (type)
        {
            case UpdateTimerType.FRAME:
                for (int i = 0; i < timerList_Frame.Count; i++)
                {
                    if (timerList_Frame[i] == componentBase)
                    {
                        tempBase = timerList_Frame[i];
                    }
                }
                if (tempBase != null)
                {
                    timerList_Frame.Remove(tempBase);
                }
                break;
            case UpdateTimerType.OneThousand:
                for (int i = 0; i < timerList_OneThousand.Count; i++)
                {
                    if (timerList_OneThousand[i] == componentBase)
                    {
                        tempBase = timerList_OneThousand[i];
                    }
                }
                if (tempBase != null)
                {
                    timerList_OneThousand.Remove(tempBase);
                }
                break;
            default:
                break;
        }
    }

    public void Update()
    {
        delataTime = Time.deltaTime;

        for (; cacheUpdateIdx < timerList_Frame.Count; cacheUpdateIdx++)
        {
            timerList_Frame[cacheUpdateIdx].Update();
        }
        cacheUpdateIdx = timerList_Frame.Count > 0 ? cacheUpdateIdx % timerList_Frame.Count : 0;

        checkTime_OneThousand += delataTime;

        // The accumulator resets to zero instead of subtracting one, so time past a full second is
        // dropped and each period runs slightly longer than one second.
        if (checkTime_OneThousand >= 1)
        {
            for (int i = 0; i < timerList_OneThousand.Count; i++)
            {
                timerList_OneThousand[i].Update();
            }
            checkTime_OneThousand = 0f;
        }

        for (int i = 0; i < allTimers.Count; i++)
        {
            Timer nowTimer = allTimers[i];
            // The start delay is used up first; in the tick where it reaches zero, the timer also
            // counts down its per-cycle delay.
            if (nowTimer.delayStartTimeOrFrame > 0)
            {
                // Subtracts seconds for time-based timers and one per frame for frame timers.
                nowTimer.delayStartTimeOrFrame -= nowTimer.timerType == timerType.FRAME ? 1f : delataTime;
                if (nowTimer.delayStartTimeOrFrame > 0)
                    continue;
            }
            if (nowTimer.timerType == timerType.Timer)
            {
                // For example, a 0.5 second timer at 60 frames per second reaches zero after about
                // 30 frames, runs its callback and restarts from the cached 0.5.
                nowTimer.delayTimeOrFrame -= delataTime;
                //如果定时器结束了，调用定时器回调函数，并判断是否进入下一次定时器执行
                if (nowTimer.delayTimeOrFrame <= 0)
                {
                    //每完成一次定时器执行，及时响应执行，执行单次回调函数。
                    nowTimer.ProgressOneCallBack();
                    //记录定时器完成次数
                    nowTimer.curCount++;
                    //重置定时器完成时间
                    nowTimer.ReSetDelayTime();
                    //如果超出进行循环次数，移除timer
                    if (nowTimer.loopCount != -1 && nowTimer.curCount > nowTimer.loopCount)
                    {
                        nowTimer.FinishCallBack();
                        RemoveTimer(nowTimer.id);
                        // Stepping the index back keeps the next timer, which has shifted into
                        // this slot, from being skipped.
                        i--;
                    }
                }
            }
            else if (nowTimer.timerType == timerType.FRAME)
            {
                // Frame timers lose exactly one per Update call, whatever the frame time.
                nowTimer.delayTimeOrFrame--;
                //如果定时器结束了，调用定时器回调函数，并判断是否进入下一次定时器执行
                if (nowTimer.delayTimeOrFrame <= 0)
                {
                    //每完成一次定时器执行，及时响应执行，执行单次回调函数。
                    nowTimer.ProgressOneCallBack();
                    //记录定时器完成次数
                    nowTimer.curCount++;
                    //重置定时器完成时间
                    nowTimer.ReSetDelayTime();
                    //如果超出进行循环次数，移除timer
                    if (nowTimer.loopCount != -1 && nowTimer.curCount > nowTimer.loopCount)
                    {
                        nowTimer.FinishCallBack();
                        RemoveTimer(nowTimer.id);
                        i--;
                    }
                }
            }
        }
    }

}
