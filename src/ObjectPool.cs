using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// A pool of reusable T: Init makes the given number ahead, Alloc hands one out (a new one when
/// empty), Recycle takes one back. An item with an InitPool(ObjectPool&lt;T&gt;) method is told its
/// pool when handed out, so it can recycle itself.
/// </summary>
public class ObjectPool<T> where T : class, new()
{
    private Stack<T> m_Free = new Stack<T>();
    private static readonly MethodInfo s_InitPool = typeof(T).GetMethod("InitPool", new[] { typeof(ObjectPool<T>) });

    public void Init(int nCount)
    {
        m_Free.Clear();
        for (int i = 0; i < nCount; i++)
        {
            m_Free.Push(new T());
        }
    }

    public T Alloc()
    {
        T item = m_Free.Count > 0 ? m_Free.Pop() : new T();
        if (s_InitPool != null)
        {
            s_InitPool.Invoke(item, new object[] { this });
        }
        return item;
    }

    public void Recycle(T item)
    {
        if (item != null && !m_Free.Contains(item))
        {
            m_Free.Push(item);
        }
    }
}
