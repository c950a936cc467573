/*
 * Recycles Timer objects and hands out ids. GetOneTimer reuses the oldest pooled timer or creates
 * a new one, and either way assigns the next value of a counter that only grows, so ids are not
 * reused until it overflows. Recycle clears the timer and keeps it only while the pool holds ten
 * or fewer, so at most eleven are kept.
 */
using System.Collections.Generic;

public class TimerPools
{
    private List<Timer> timers = new List<Timer>();
    private int maxNumber = 10;

    private static TimerPools inst;
    public static TimerPools Inst
    {
        get
        {
            if (inst == null)
            {
                inst = new TimerPools();
            }
            return inst;
        }
    }

    private int timerID = 0;

    public Timer GetOneTimer()
    {

        if (timers.Count > 0)
        {
            Timer temp = timers[0]; timers.RemoveAt(0);
            temp.id = timerID;
            timerID++;
            return temp;
        }
        else
        {
            Timer newTimer = new Timer();
            newTimer.id = timerID;
            timerID++;
            return newTimer;
        }

    }

    public void Recycle(Timer timer)
    {
        if (timer != null)
        {
            timer.Clear();
            if (timers.Count > maxNumber)
            {
                timer = null;
            }
            else
            {
                timers.Add(timer);
            }
        }
    }
}
