// Stand-in for Unity's UnityEngine.Events (UnityEvent, UnityAction) (not the real engine): listeners kept in order and called on Invoke.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> m_Calls = new List<UnityAction>();

        public void AddListener(UnityAction call) { if (call != null) m_Calls.Add(call); }

        public void Invoke()
        {
            foreach (UnityAction a in m_Calls.ToArray()) a();
        }
    }
}
