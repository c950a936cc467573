using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// @brief 计时器，计时长度为微秒，最小值为200微秒
/// </summary>
public class MyTimer
{
    /// <summary>
    /// Time is the target length; zero means no timer has been set.
    /// </summary>
    long    Time;       //时间计数值
    /// <summary>
    /// Result is the amount accumulated since the last BeginTimer.
    /// </summary>
    long    Result;     //返回值
    /// <summary>
    /// @brief 判断是否已经设置定时器了
    /// </summary>
    /// <returns>true为设置了，false为没有</returns>
    public bool IsSetTimer()
    {
        // This checks only that a non-zero length was set, not whether it has elapsed.
        if (Time != 0)
        {
            return true;
        }
        return false;

    }
    /// <summary>
    /// @brief 开启定时器，每秒中循环，则Update()每帧执行一次。
    /// </summary>
    /// <param name="time">计时长度，时间值为 100纳秒 = 微秒</param>
#pragma warning disable
    public void BeginTimer(long time, long loopTime)
    {
        // This restarts the count, so calling it again mid-run discards the progress so far.
        // loopTime is accepted but not stored.
        Time = time;
        Result = 0;
    }

    /// <summary>
    /// @brief 进行计数
    /// </summary>
    /// <param name="time">计数长度，注意两帧之间的计数即可</param>
    /// <returns>true为时间已到，false为时间未到</returns>
    public bool CountingTimer(long time)
    {
        // A zero step always reports false, even when the accumulated count has already reached
        // the target.
        if (time == 0)
        {
            return false;
        }
        // Steps add up and are not clamped. For example, with Time 1000, steps of 400 give 400,
        // 800, then 1200, which is true. It stays true on every non-zero step until BeginTimer
        // resets it, and negative steps count back down.
        Result += time;
        if (Result >= Time)
        {
            return true;
        }
        return false;

    }
}
