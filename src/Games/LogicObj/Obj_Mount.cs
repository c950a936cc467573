namespace Games.LogicObj
{
    using UnityEngine;

    /// <summary>
    /// A mount's object under its rider: which mount it is and who rides it. Effects meant for a
    /// mounted player are placed on this object (Utils.GetPlayerGo).
    /// </summary>
    public class Obj_Mount : ComponentBase
    {
        public int MountID { get; private set; }
        public Obj_Character Rider { get; private set; }

        public Obj_Mount()
        {
            MountID = -1;
        }

        public void Init(int nMountId, Obj_Character vRider)
        {
            MountID = nMountId;
            Rider = vRider;
        }
    }
}
