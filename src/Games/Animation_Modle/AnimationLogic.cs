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
        public void InitState(GameObject animObj, EffectLogic effectLogic, bool bUIModel)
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
            if (ObjEffectLogic != null && row.StartEffectList != null)
            {
                for (int i = 0; i < row.StartEffectList.Count; i++)
                {
                    if (row.StartEffectList[i] > 0)
                    {
                        ObjEffectLogic.PlayEffect(row.StartEffectList[i], m_AnimEffectCallBack);
                    }
                }
            }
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
            if (row == null || ObjEffectLogic == null || row.StartEffectList == null)
            {
                return;
            }
            for (int i = 0; i < row.StartEffectList.Count; i++)
            {
                if (row.StartEffectList[i] > 0)
                {
                    ObjEffectLogic.StopEffect(row.StartEffectList[i]);
                }
            }
        }
    }
}
