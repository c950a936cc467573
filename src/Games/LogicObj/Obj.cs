/*
 * Wraps a GameObject with a scene object's server id, type and model id, and caches its transform
 * when first asked. Components are created through ComponentFactory and kept in a list so
 * RemoveAllChildComponent can hand each back. PlayEffect and StopEffect are virtual and here only
 * add ids to or remove them from a set. ProcessUpdate runs the virtual Update only while the
 * object is active in the hierarchy.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;

namespace Games.LogicObj
{
    /// <summary>
    /// A light scene object made by ObjFactory on a GameObject: its server id, type, model and
    /// effects. It owns the components added through CheckAndAddComp and drops them in
    /// RemoveAllChildComponent. ObjFactory calls ProcessUpdate every frame.
    /// </summary>
    public class Obj
    {
        public GameObject gameObject;

        public Transform transform
        {
            // Returns null when there is no GameObject instead of throwing.
            get { return gameObject != null ? gameObject.transform : null; }
        }

        protected Transform m_ObjTransform = null;
        public Transform ObjTransform
        {
            // Caches the first transform found; if gameObject is later replaced, the old one is
            // kept until OnInit runs again.
            get
            {
                if (m_ObjTransform == null && gameObject != null)
                {
                    m_ObjTransform = gameObject.transform;
                }
                return m_ObjTransform;
            }
        }

        public GameDefine_Globe.OBJ_TYPE m_ObjType = GameDefine_Globe.OBJ_TYPE.OBJ;
        public GameDefine_Globe.OBJ_TYPE ObjType
        {
            get { return m_ObjType; }
            set { m_ObjType = value; }
        }

        private int m_ServerID = -1;
        public int ServerID
        {
            get { return m_ServerID; }
            set { m_ServerID = value; }
        }

        private int m_ModelID = -1;
        public virtual int ModelID
        {
            get { return m_ModelID; }
            set { m_ModelID = value; }
        }

        /// <summary>
        /// The child that carries the model ("Model"), or the object itself.
        /// </summary>
        public GameObject ModelNode
        {
            get
            {
                if (gameObject == null)
                {
                    return null;
                }
                // A plain name makes Transform.Find look only at direct children.
                Transform model = gameObject.transform.Find("Model");
                return model != null ? model.gameObject : gameObject;
            }
        }

        public EffectLogic ObjEffectLogic = null;

        public Vector3 Position
        {
            // Without a transform, reads give Vector3.zero and writes are dropped.
            get { return ObjTransform != null ? ObjTransform.position : Vector3.zero; }
            set
            {
                if (ObjTransform != null)
                {
                    ObjTransform.position = value;
                }
            }
        }

        /// <summary>
        /// Each component appears once; RemoveAllChildComponent walks this list.
        /// </summary>
        private List<ComponentBase> m_ChildComps = new List<ComponentBase>();
        /// <summary>
        /// A set, so playing the same id twice is recorded once, and one StopEffect forgets it.
        /// </summary>
        private HashSet<int> m_PlayingEffects = new HashSet<int>();

        public virtual void OnInit()
        {
            if (gameObject != null)
            {
                m_ObjTransform = gameObject.transform;
            }
        }

        public void ProcessUpdate()
        {
            // Inactive objects skip Update; LateUpdate is not gated here.
            if (gameObject == null || !gameObject.activeInHierarchy)
            {
                return;
            }
            Update();
        }

        protected virtual void Update()
        {
        }

        public virtual void LateUpdate()
        {
        }

        /// <summary>
        /// Adds (or finds) a component of type T on the owner's object and keeps it as this object's
        /// child.
        /// </summary>
        public T CheckAndAddComp<T>(Obj owner, GameObject go = null, bool needInit = true, GameObject preObj = null) where T : ComponentBase
        {
            // The target is go if given, then the owner's object, then this object's own; with
            // none of them the call returns null.
            GameObject target = go != null ? go : (owner != null ? owner.gameObject : gameObject);
            if (target == null)
            {
                return null;
            }
            T comp = ComponentFactory.Inst.CheckAndCreateComponent<T>(target, needInit, preObj);
            // The factory may return a component already on the target, so it is kept only once.
            if (!m_ChildComps.Contains(comp))
            {
                m_ChildComps.Add(comp);
            }
            return comp;
        }

        public void RemoveAllChildComponent()
        {
            // Null entries are skipped; the list and the recorded effects are then cleared
            // together.
            for (int i = 0; i < m_ChildComps.Count; i++)
            {
                if (m_ChildComps[i] != null)
                {
                    ComponentFactory.Inst.RemoveComponent(m_ChildComps[i]);
                }
            }
            m_ChildComps.Clear();
            m_PlayingEffects.Clear();
        }

        public virtual void InitEffect()
        {
            // Forgets recorded effects and turns effect display back on when an EffectLogic is
            // attached.
            m_PlayingEffects.Clear();
            if (ObjEffectLogic != null)
            {
                ObjEffectLogic.IsShowEffect = true;
            }
        }

        public virtual void PlayEffect(int nEffectId, EffectLoadTask.PlayEffectDelegate delPlayEffect = null, object param = null, float fScale = 1f)
        {
            m_PlayingEffects.Add(nEffectId);
        }

        public virtual void StopEffect(int nEffectId, bool bStopAll = true)
        {
            m_PlayingEffects.Remove(nEffectId);
        }

        public void ClearEffect()
        {
            m_PlayingEffects.Clear();
        }
    }
}
