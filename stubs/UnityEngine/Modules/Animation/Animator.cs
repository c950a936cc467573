// Stand-in for Unity's UnityEngine.Animator and RuntimeAnimatorController (not the real engine): keeps the state played and the triggers set; no bones moved.
using System.Collections.Generic;

namespace UnityEngine
{
    public class RuntimeAnimatorController : Object
    {
    }

    public class Animator : Behaviour
    {
        readonly HashSet<string> m_Triggers = new HashSet<string>();
        string m_State;
        float m_StateTime;

        public Vector3 rootPosition
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        public Quaternion rootRotation
        {
            get { return transform.rotation; }
            set { transform.rotation = value; }
        }

        public void Play(string stateName) { Play(stateName, -1, 0f); }

        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            m_State = stateName;
            m_StateTime = normalizedTime;
        }

        public void SetTrigger(string name) { m_Triggers.Add(name); }
    }
}
