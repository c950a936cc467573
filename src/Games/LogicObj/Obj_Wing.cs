/*
 * Attaches an animation driver to a wing model's dummy node and keeps the wing in step with the
 * animation of the character wearing it. Init must be given the wing row and the character before
 * Play is called, because Play reads that character's current animation.
 */
namespace Games.LogicObj
{
    using Games.Animation_Modle;
    using Games.GlobeDefine;
    using Shark;
    using UnityEngine;

    public class Obj_Wing : Obj
    {
        private Tab_CharWing m_CharWing;
        private AnimationLogic m_AnimLogic;
        private Obj_Character m_ObjCahracter;

        public void Init(Tab_CharWing vCharWing, Obj_Character vCharacter)
        {
            this.m_CharWing = vCharWing;
            this.m_ObjCahracter = vCharacter;
            // The dummy node named in the wing row must exist under this object, since its
            // GameObject receives the AnimationLogic.
            Transform child = this.ObjTransform.Find(this.m_CharWing.Dummy);
            this.m_AnimLogic = ComponentFactory.Inst.CheckAndCreateComponent<AnimationLogic>(child.gameObject, true, null);
            this.m_AnimLogic.InitState(child.gameObject, null, false);
            this.m_AnimLogic.AnimResFilePath = vCharWing.AnimPath;
            if (this.m_ObjCahracter != null)
            {
                this.Play(this.m_ObjCahracter.AnimLogic.CurAnimId);
            }
        }

        public void Play(int animId)
        {
            if (!(base.gameObject == null))
            {
                if (!base.gameObject.activeSelf)
                {
                    return;
                }
                // The wing plays only while the character's current animation passes
                // IsFlyAnimationLimit; when that animation is 210 or 0xd3 the wing plays 200
                // instead of animId.
                if (this.m_ObjCahracter.IsFlyAnimationLimit((CharacterDefine.CharacterAnimId) this.m_ObjCahracter.AnimLogic.CurAnimId))
                {
                    if ((this.m_ObjCahracter.AnimLogic.CurAnimId == 210) || (this.m_ObjCahracter.AnimLogic.CurAnimId == 0xd3))
                    {
                        animId = 200;
                    }
                    this.m_AnimLogic.Play(animId);
                }
            }
        }
    }
}
