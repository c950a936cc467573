/*
 * Keeps one list of delegates per event id in a singleton made on first use. Fire copies that list
 * and calls each handler by reflection, cutting or padding the argument array to the handler's
 * parameter count. Every typed Register, UnRegister and FireEvent overload comes down to the same
 * private Add, Remove and Fire, so a mismatch between a handler's types and the fired values only
 * shows up as an exception from DynamicInvoke. The resident set matters only to Clear.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The game's event bus: code registers handlers for an EEventType and FireEvent calls every
/// handler of that event with the arguments given. A handler that takes fewer arguments than
/// were fired gets the leading ones. Clear drops all handlers except those of the events marked
/// resident (AddResidentEventList), which live for the whole run. A handler registered again for
/// the same event is kept once (windows register in Awake and again in OnEnable). The trailing sender some
/// callers pass is not handed to the handlers; arguments left out are their type's default.
/// </summary>
public class CEventManager
{
    /// <summary>
    /// Made on first access of Instance and then kept for the rest of the run.
    /// </summary>
    private static CEventManager m_Instance = null;
    public static CEventManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new CEventManager();
            }
            return m_Instance;
        }
    }

    // Handlers of one event kept in a list, since one event may get handlers of different types.
    private Dictionary<EEventType, List<Delegate>> m_Events = new Dictionary<EEventType, List<Delegate>>();
    /// <summary>
    /// Events in this set survive Clear; adding one twice has no effect.
    /// </summary>
    private HashSet<EEventType> m_ResidentEvents = new HashSet<EEventType>();

    public void AddResidentEventList(EEventType eType)
    {
        m_ResidentEvents.Add(eType);
    }

    /// <summary>Drops the handlers of every event that is not resident.</summary>
    public void Clear()
    {
        // The keys are copied first because removing from a dictionary while enumerating it
        // throws.
        List<EEventType> keys = new List<EEventType>(m_Events.Keys);
        for (int i = 0; i < keys.Count; i++)
        {
            if (!m_ResidentEvents.Contains(keys[i]))
            {
                m_Events.Remove(keys[i]);
            }
        }
    }

    private void Add(EEventType eType, Delegate handler)
    {
        if (handler == null)
        {
            return;
        }
        List<Delegate> cur;
        if (!m_Events.TryGetValue(eType, out cur))
        {
            cur = new List<Delegate>();
            m_Events[eType] = cur;
        }
        // Delegate equality compares both target and method, so the same method on the same object
        // is kept once, while the same method on another object counts as a different handler.
        if (!cur.Contains(handler))
        {
            cur.Add(handler);
        }
    }

    private void Remove(EEventType eType, Delegate handler)
    {
        List<Delegate> cur;
        if (handler == null || !m_Events.TryGetValue(eType, out cur))
        {
            return;
        }
        // Removes the last equal entry; since Add refuses duplicates there is at most one.
        // Removing a handler that was never registered does nothing.
        int index = cur.LastIndexOf(handler);
        if (index >= 0)
        {
            cur.RemoveAt(index);
        }
        // Empty lists are dropped, so Fire finds no key and returns early.
        if (cur.Count == 0)
        {
            m_Events.Remove(eType);
        }
    }

    private void Fire(EEventType eType, object[] args)
    {
        List<Delegate> cur;
        if (!m_Events.TryGetValue(eType, out cur))
        {
            return;
        }
        // Copies the list so that handlers which register or unregister during the call do not
        // disturb this loop; a handler removed mid-fire still runs in this pass.
        Delegate[] handlers = cur.ToArray();
        for (int i = 0; i < handlers.Length; i++)
        {
            // Reads the handler method's parameter count; e.g. firing (5, "a", true) at an
            // Action<int> passes only 5, and firing (5) at an Action<int, string> passes 5 and
            // null.
            int nParams = handlers[i].Method.GetParameters().Length;
            object[] callArgs = new object[nParams];
            for (int j = 0; j < nParams && j < args.Length; j++)
            {
                callArgs[j] = args[j];
            }
            try
            {
                handlers[i].DynamicInvoke(callArgs);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Rethrows the handler's own exception with its original stack trace instead of
                // the reflection wrapper; the handlers after it are not called in this firing.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    /// <summary>
    /// Unregistering needs a delegate equal to the registered one; a method group on the same
    /// object matches, but a lambda written separately at each call site never does.
    /// </summary>
    public void RegisterEvent(EEventType eType, Action handler) { Add(eType, handler); }
    public void UnRegisterEvent(EEventType eType, Action handler) { Remove(eType, handler); }
    public void FireEvent(EEventType eType, object sender = null)
    {
        Fire(eType, new object[0]);
    }

    public void RegisterEvent<T1>(EEventType eType, Action<T1> handler) { Add(eType, handler); }
    public void UnRegisterEvent<T1>(EEventType eType, Action<T1> handler) { Remove(eType, handler); }
    /// <summary>
    /// Omitted arguments are still sent as positions holding default(T1) and so on, so handlers
    /// always receive as many values as the overload has type arguments, up to their own parameter
    /// count.
    /// </summary>
    public void FireEvent<T1>(EEventType eType, T1 arg1 = default(T1), object sender = null)
    {
        Fire(eType, new object[] { arg1 });
    }

    public void RegisterEvent<T1, T2>(EEventType eType, Action<T1, T2> handler) { Add(eType, handler); }
    public void UnRegisterEvent<T1, T2>(EEventType eType, Action<T1, T2> handler) { Remove(eType, handler); }
    public void FireEvent<T1, T2>(EEventType eType, T1 arg1 = default(T1), T2 arg2 = default(T2), object sender = null)
    {
        Fire(eType, new object[] { arg1, arg2 });
    }

    public void RegisterEvent<T1, T2, T3>(EEventType eType, Action<T1, T2, T3> handler) { Add(eType, handler); }
    public void UnRegisterEvent<T1, T2, T3>(EEventType eType, Action<T1, T2, T3> handler) { Remove(eType, handler); }
    public void FireEvent<T1, T2, T3>(EEventType eType, T1 arg1 = default(T1), T2 arg2 = default(T2), T3 arg3 = default(T3), object sender = null)
    {
        Fire(eType, new object[] { arg1, arg2, arg3 });
    }

    public void RegisterEvent<T1, T2, T3, T4>(EEventType eType, Action<T1, T2, T3, T4> handler) { Add(eType, handler); }
    public void UnRegisterEvent<T1, T2, T3, T4>(EEventType eType, Action<T1, T2, T3, T4> handler) { Remove(eType, handler); }
    public void FireEvent<T1, T2, T3, T4>(EEventType eType, T1 arg1 = default(T1), T2 arg2 = default(T2), T3 arg3 = default(T3), T4 arg4 = default(T4), object sender = null)
    {
        Fire(eType, new object[] { arg1, arg2, arg3, arg4 });
    }

    public void RegisterEvent<T1, T2, T3, T4, T5>(EEventType eType, Action<T1, T2, T3, T4, T5> handler) { Add(eType, handler); }
    public void UnRegisterEvent<T1, T2, T3, T4, T5>(EEventType eType, Action<T1, T2, T3, T4, T5> handler) { Remove(eType, handler); }
    public void FireEvent<T1, T2, T3, T4, T5>(EEventType eType, T1 arg1 = default(T1), T2 arg2 = default(T2), T3 arg3 = default(T3), T4 arg4 = default(T4), T5 arg5 = default(T5), object sender = null)
    {
        Fire(eType, new object[] { arg1, arg2, arg3, arg4, arg5 });
    }

    public void RegisterEvent<T1, T2, T3, T4, T5, T6>(EEventType eType, Action<T1, T2, T3, T4, T5, T6> handler) { Add(eType, handler); }
    public void UnRegisterEvent<T1, T2, T3, T4, T5, T6>(EEventType eType, Action<T1, T2, T3, T4, T5, T6> handler) { Remove(eType, handler); }
    public void FireEvent<T1, T2, T3, T4, T5, T6>(EEventType eType, T1 arg1 = default(T1), T2 arg2 = default(T2), T3 arg3 = default(T3), T4 arg4 = default(T4), T5 arg5 = default(T5), T6 arg6 = default(T6), object sender = null)
    {
        Fire(eType, new object[] { arg1, arg2, arg3, arg4, arg5, arg6 });
    }

    public void RegisterEvent<T1, T2, T3, T4, T5, T6, T7>(EEventType eType, Action<T1, T2, T3, T4, T5, T6, T7> handler) { Add(eType, handler); }
    public void UnRegisterEvent<T1, T2, T3, T4, T5, T6, T7>(EEventType eType, Action<T1, T2, T3, T4, T5, T6, T7> handler) { Remove(eType, handler); }
    public void FireEvent<T1, T2, T3, T4, T5, T6, T7>(EEventType eType, T1 arg1 = default(T1), T2 arg2 = default(T2), T3 arg3 = default(T3), T4 arg4 = default(T4), T5 arg5 = default(T5), T6 arg6 = default(T6), T7 arg7 = default(T7), object sender = null)
    {
        Fire(eType, new object[] { arg1, arg2, arg3, arg4, arg5, arg6, arg7 });
    }
}
