using System.Collections.Generic;
using Shark;
using UnityEngine;

namespace Games.Animation_Modle
{
    /// <summary>
    /// Plays a model's animations by Tab_Animation id: the clip named by the row is played on the
    /// model's Animation and the row's start effects through the model's effect logic (the
    /// callback set by SetAnimEffectCallBack gets each effect made). CurAnimId is the animation
    /// playing, -1 when none.
    /// </summary>
    public class AnimationLogic : ComponentBase
    {
        public string AnimResFilePath = string.Empty;
        public EffectLogic ObjEffectLogic = null;
        public bool IsUIModel = false;
        /// <summary>The Tab_CharModel row of the model, -1 when not set.</summary>
        public int CharModelId = -1;

        private Animation m_Animation = null;
        private int m_CurAnimId = -1;
        private EffectLoadTask.PlayEffectDelegate m_AnimEffectCallBack = null;

        public Animation Animation
        {
            get { return m_Animation; }
        }

        public int CurAnimId
        {
            get { return m_CurAnimId; }
        }

        /// <summary>Binds to the model's Animation and effect logic (made on the model when none is given).</summary>
        public void InitState(GameObject animObj, EffectLogic effectLogic = null, bool bUIModel = false)
        {
            IsUIModel = bUIModel;
            if (animObj != null)
            {
                m_Animation = animObj.GetComponent<Animation>();
                if (m_Animation == null)
                {
                    m_Animation = animObj.AddComponent<Animation>();
                }
            }
            ObjEffectLogic = effectLogic != null ? effectLogic : (animObj != null ? CheckAndAddComp<EffectLogic>(animObj) : null);
            m_CurAnimId = -1;
        }

        public void SetAnimEffectCallBack(EffectLoadTask.PlayEffectDelegate callBack)
        {
            m_AnimEffectCallBack = callBack;
        }

        public void Play(int nAnimId)
        {
            Tab_Animation row = DataInstance<Tab_Animation>.Instance.GetDataById(nAnimId);
            if (row == null)
            {
                return;
            }
            m_CurAnimId = nAnimId;
            if (m_Animation != null && !string.IsNullOrEmpty(row.AinmName))
            {
                m_Animation.Play(row.AinmName);
            }
            if (ObjEffectLogic != null)
            {
                List<int> effects = GetStartEffects(row);
                for (int i = 0; i < effects.Count; i++)
                {
                    ObjEffectLogic.PlayEffect(effects[i], m_AnimEffectCallBack);
                }
            }
        }

        /// <summary>The row's start effect ids: the positive numbers in its StartEffectList column.</summary>
        private static List<int> GetStartEffects(Tab_Animation row)
        {
            List<int> list = new List<int>();
            if (row.StartEffectList == null)
            {
                return list;
            }
            foreach (int id in row.StartEffectList)
            {
                if (id > 0)
                {
                    list.Add(id);
                }
            }
            return list;
        }

        public void StopAnimation(int nAnimId)
        {
            if (m_CurAnimId != nAnimId)
            {
                return;
            }
            if (m_Animation != null)
            {
                m_Animation.Stop();
            }
            m_CurAnimId = -1;
        }

        public void StopAnimEffect(Tab_Animation row)
        {
            if (row == null || ObjEffectLogic == null)
            {
                return;
            }
            List<int> effects = GetStartEffects(row);
            for (int i = 0; i < effects.Count; i++)
            {
                ObjEffectLogic.StopEffect(effects[i]);
            }
        }
    }
}
