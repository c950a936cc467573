using System;
using System.Collections.Generic;

namespace pools
{
    /// <summary>
    /// A pool of reusable T: Get hands one out (a new one when empty) after onGet, Recycle takes one
    /// back after onRecycle.
    /// </summary>
    public class ObjectPool<T> where T : new()
    {
        private readonly Stack<T> m_Stack = new Stack<T>();
        private readonly Action<T> m_OnGet;
        private readonly Action<T> m_OnRecycle;

        public ObjectPool(Action<T> onGet, Action<T> onRecycle)
        {
            m_OnGet = onGet;
            m_OnRecycle = onRecycle;
        }

        public T Get()
        {
            T item = m_Stack.Count > 0 ? m_Stack.Pop() : new T();
            if (m_OnGet != null)
            {
                m_OnGet(item);
            }
            return item;
        }

        public void Recycle(T item)
        {
            if (m_OnRecycle != null)
            {
                m_OnRecycle(item);
            }
            m_Stack.Push(item);
        }
    }
}
