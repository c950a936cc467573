/*
 * Keeps one combined delegate per event type and calls it when that type is fired. Each FireEvent
 * overload first calls the stored delegate directly when its delegate type matches the fired
 * arity. Otherwise it falls back to Fire, which calls every handler by reflection with the fired
 * arguments cut or padded to that handler's parameter count. Register and UnRegister must be given
 * the same delegate instance and type for removal to take effect.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The main layer's event bus (GfxLogicBrige.GfxEventManager): the SDK, input and story code fire
/// GfxEventType events and the script layer listens. A handler that takes fewer arguments than
/// were fired gets the leading ones.
/// </summary>
public class GfxEventManager
{
    /// <summary>
    /// Holds one multicast delegate per event type; all handlers under one key share one delegate
    /// type, because Delegate.Combine rejects mixing types.
    /// </summary>
    private Dictionary<GfxEventType, Delegate> m_Events = new Dictionary<GfxEventType, Delegate>();

    private void Add(GfxEventType eType, Delegate handler)
    {
        if (handler == null)
        {
            return;
        }
        Delegate cur;
        // When the key is missing cur stays null, and combining null with the handler gives the
        // handler itself.
        m_Events.TryGetValue(eType, out cur);
        m_Events[eType] = Delegate.Combine(cur, handler);
    }

    private void Remove(GfxEventType eType, Delegate handler)
    {
        Delegate cur;
        if (handler == null || !m_Events.TryGetValue(eType, out cur))
        {
            return;
        }
        // Delegate.Remove takes off the last matching entry and yields null when nothing is left.
        cur = Delegate.Remove(cur, handler);
        if (cur == null)
        {
            // Dropping the empty key lets a later Register use a different delegate type for this
            // event.
            m_Events.Remove(eType);
        }
        else
        {
            m_Events[eType] = cur;
        }
    }

    private void Fire(GfxEventType eType, object[] args)
    {
        Delegate cur;
        if (!m_Events.TryGetValue(eType, out cur) || cur == null)
        {
            return;
        }
        // Handlers are called one by one so that each gets an argument array sized to its own
        // method.
        Delegate[] handlers = cur.GetInvocationList();
        for (int i = 0; i < handlers.Length; i++)
        {
            // The parameter count of the handler's method decides how many fired arguments it
            // receives.
            int nParams = handlers[i].Method.GetParameters().Length;
            object[] callArgs = new object[nParams];
            // Copies only the leading arguments. Firing (a, b) at a one-parameter handler passes
            // just a; firing (a) at a two-parameter handler leaves the second entry null.
            for (int j = 0; j < nParams && j < args.Length; j++)
            {
                callArgs[j] = args[j];
            }
            // DynamicInvoke goes through reflection, so it is slower than the typed call in
            // FireEvent and wraps a handler's exception in TargetInvocationException.
            handlers[i].DynamicInvoke(callArgs);
        }
    }

    public void RegisterEvent(GfxEventType eType, GfxMyEventHandler handler) { Add(eType, handler); }
    public void UnRegisterEvent(GfxEventType eType, GfxMyEventHandler handler) { Remove(eType, handler); }
    public void FireEvent(GfxEventType eType)
    {
        Delegate cur;
        // The typed call is taken only when the stored delegate is exactly a parameterless
        // handler; a delegate of another arity goes through Fire.
        if (m_Events.TryGetValue(eType, out cur) && cur is GfxMyEventHandler)
        {
            ((GfxMyEventHandler)cur)();
            return;
        }
        Fire(eType, new object[0]);
    }

    public void RegisterEvent<T1>(GfxEventType eType, GfxMyEventHandler<T1> handler) { Add(eType, handler); }
    public void UnRegisterEvent<T1>(GfxEventType eType, GfxMyEventHandler<T1> handler) { Remove(eType, handler); }
    public void FireEvent<T1>(GfxEventType eType, T1 arg1)
    {
        Delegate cur;
        // Same fast path for one argument. A handler registered with another arity, such as
        // GfxMyEventHandler<T1, T2>, does not pass this test and is served by Fire instead.
        if (m_Events.TryGetValue(eType, out cur) && cur is GfxMyEventHandler<T1>)
        {
            ((GfxMyEventHandler<T1>)cur)(arg1);
            return;
        }
        // arg1 is boxed into the array that Fire reads.
        Fire(eType, new object[] { arg1 });
    }

    public void RegisterEvent<T1, T2>(GfxEventType eType, GfxMyEventHandler<T1, T2> handler) { Add(eType, handler); }
    public void UnRegisterEvent<T1, T2>(GfxEventType eType, GfxMyEventHandler<T1, T2> handler) { Remove(eType, handler); }
    public void FireEvent<T1, T2>(GfxEventType eType, T1 arg1, T2 arg2)
    {
        Delegate cur;
        if (m_Events.TryGetValue(eType, out cur) && cur is GfxMyEventHandler<T1, T2>)
        {
            ((GfxMyEventHandler<T1, T2>)cur)(arg1, arg2);
            return;
        }
        Fire(eType, new object[] { arg1, arg2 });
    }

    public void RegisterEvent<T1, T2, T3>(GfxEventType eType, GfxMyEventHandler<T1, T2, T3> handler) { Add(eType, handler); }
    public void UnRegisterEvent<T1, T2, T3>(GfxEventType eType, GfxMyEventHandler<T1, T2, T3> handler) { Remove(eType, handler); }
    public void FireEvent<T1, T2, T3>(GfxEventType eType, T1 arg1, T2 arg2, T3 arg3)
    {
        Delegate cur;
        if (m_Events.TryGetValue(eType, out cur) && cur is GfxMyEventHandler<T1, T2, T3>)
        {
            ((GfxMyEventHandler<T1, T2, T3>)cur)(arg1, arg2, arg3);
            return;
        }
        Fire(eType, new object[] { arg1, arg2, arg3 });
    }

    public void RegisterEvent<T1, T2, T3, T4>(GfxEventType eType, GfxMyEventHandler<T1, T2, T3, T4> handler) { Add(eType, handler); }
    public void UnRegisterEvent<T1, T2, T3, T4>(GfxEventType eType, GfxMyEventHandler<T1, T2, T3, T4> handler) { Remove(eType, handler); }
    public void FireEvent<T1, T2, T3, T4>(GfxEventType eType, T1 arg1, T2 arg2, T3 arg3, T4 arg4)
    {
        Delegate cur;
        if (m_Events.TryGetValue(eType, out cur) && cur is GfxMyEventHandler<T1, T2, T3, T4>)
        {
            ((GfxMyEventHandler<T1, T2, T3, T4>)cur)(arg1, arg2, arg3, arg4);
            return;
        }
        Fire(eType, new object[] { arg1, arg2, arg3, arg4 });
    }

    public void RegisterEvent<T1, T2, T3, T4, T5>(GfxEventType eType, GfxMyEventHandler<T1, T2, T3, T4, T5> handler) { Add(eType, handler); }
    public void UnRegisterEvent<T1, T2, T3, T4, T5>(GfxEventType eType, GfxMyEventHandler<T1, T2, T3, T4, T5> handler) { Remove(eType, handler); }
    public void FireEvent<T1, T2, T3, T4, T5>(GfxEventType eType, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5)
    {
        Delegate cur;
        if (m_Events.TryGetValue(eType, out cur) && cur is GfxMyEventHandler<T1, T2, T3, T4, T5>)
        {
            ((GfxMyEventHandler<T1, T2, T3, T4, T5>)cur)(arg1, arg2, arg3, arg4, arg5);
            return;
        }
        Fire(eType, new object[] { arg1, arg2, arg3, arg4, arg5 });
    }

    public void RegisterEvent<T1, T2, T3, T4, T5, T6>(GfxEventType eType, GfxMyEventHandler<T1, T2, T3, T4, T5, T6> handler) { Add(eType, handler); }
    public void UnRegisterEvent<T1, T2, T3, T4, T5, T6>(GfxEventType eType, GfxMyEventHandler<T1, T2, T3, T4, T5, T6> handler) { Remove(eType, handler); }
    public void FireEvent<T1, T2, T3, T4, T5, T6>(GfxEventType eType, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6)
    {
        Delegate cur;
        if (m_Events.TryGetValue(eType, out cur) && cur is GfxMyEventHandler<T1, T2, T3, T4, T5, T6>)
        {
            ((GfxMyEventHandler<T1, T2, T3, T4, T5, T6>)cur)(arg1, arg2, arg3, arg4, arg5, arg6);
            return;
        }
        Fire(eType, new object[] { arg1, arg2, arg3, arg4, arg5, arg6 });
    }
}
