using Games.Item;
using Shark;

namespace Games.LogicObj
{
    /// <summary>
    /// The main player's asks that the panels make: leaving a copy scene, deleting an item,
    /// taking items out of the temporary bag, the collection equipment, the special fitting
    /// mark and team following.
    /// </summary>
    public partial class Obj_MainPlayer
    {
        private bool m_bIsSpecialFit = false;

        /// <summary>True while the special fitting panel is open.</summary>
        public bool IsSpecialFit
        {
            get { return m_bIsSpecialFit; }
            set { m_bIsSpecialFit = value; }
        }

        /// <summary>Leaves the copy scene: every move is cancelled and the server is asked to let the player out.</summary>
        public void QuitCopyScene()
        {
            CancelAllMoveOpt();
            CG_OptOnCSEnd msg = new CG_OptOnCSEnd();
            msg.OptRequest = (int)CG_OptOnCSEnd.OptRequestType.OptLeave;
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>Deletes nCount of the bag item (the whole stack at most).</summary>
        public void DeleteItem(CItem vItem, int nCount, bool bConfirmed)
        {
            if (vItem == null || !vItem.IsValid() || nCount <= 0)
                return;
            CG_Delete_ITEM msg = new CG_Delete_ITEM();
            msg.itemguid = vItem.ItemGuid;
            msg.delcount = System.Math.Min(nCount, vItem.ItemCount);
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>
        /// Puts the collection equipment in or takes it out, as wearing does; nSwapGuid names the
        /// piece it replaces (-1: the server picks).
        /// </summary>
        public void CollectionItemInBackPack(CItem vItem, long nSwapGuid)
        {
            if (vItem == null || !vItem.IsValid() || !vItem.IsCollectionEquipMent())
                return;
            CG_EQUIP_ITEM msg = new CG_EQUIP_ITEM();
            msg.EquipGuid = vItem.ItemGuid;
            if (nSwapGuid > 0)
                msg.GuidSwap = nSwapGuid;
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>Takes one item out of the temporary bag into the bag.</summary>
        public void ReceiveTmpItem(int nItemId, long lItemGuid)
        {
            if (BackPackIsFull(1, true))
                return;
            CG_ReceiveTmpItem_Ask msg = new CG_ReceiveTmpItem_Ask();
            msg.ItemGuid = lItemGuid;
            msg.ItemId = nItemId;
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>Takes every item out of the temporary bag.</summary>
        public void OnceReceiveTmpItem()
        {
            if (BackPackIsFull(1, true))
                return;
            NetworkSystem.Instance.SendMessage(new CG_OnceReceiveTmpItem_Ask());
        }

        /// <summary>A pose is played standing on the ground: alive, not moving, not flying and not mounted.</summary>
        public bool IsCanPlayPose()
        {
            return !IsDie() && !IsMoving && !IsFlying && MountID < 0;
        }

        /// <summary>Only a team member who is not the leader and is alive can follow the leader.</summary>
        public bool CanFollowLeader()
        {
            return IsInTeam() && !IsTeamLeader() && !IsDie();
        }

        /// <summary>
        /// Stops following the team member followed. With bStopMove the move that the following
        /// started is stopped too.
        /// </summary>
        public void LeaveTeamFollow(bool bStopMove)
        {
            m_nTeamFollowObjId = -1;
            m_TeamFollowTarget = null;
            isTeamFollowWaiting = false;
            if (bStopMove)
            {
                LeaveTeamFollow();
            }
        }
    }
}
