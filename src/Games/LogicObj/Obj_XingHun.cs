using Shark;
using UnityEngine;

namespace Games.LogicObj
{
    /// <summary>
    /// The xing hun (star soul beast) that follows a player: it keeps its owner's move speed and plays an attack on the owner's target.
    /// </summary>
    public class Obj_XingHun : Obj_Character
    {
        public Obj_OtherPlayer Owner = null;
        public int AttackTargetId = -1;

        public void ResetMoveSpeed()
        {
            if (Owner != null)
            {
                MoveSpeed = Owner.MoveSpeed;
            }
        }

        public void PlayAttack(int nTargetId)
        {
            AttackTargetId = nTargetId;
        }

        public float GetDeltaHeight()
        {
            Tab_CharModel model = DataInstance<Tab_CharModel>.Instance.GetDataById(ModelID);
            return model != null ? model.ModelHeight : 0f;
        }
    }
}
