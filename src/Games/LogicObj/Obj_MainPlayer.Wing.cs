using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

namespace Games.LogicObj
{
    /// <summary>
    /// The main player's stop range of the current move, team following, wing power and the
    /// temporary wing effect, the temporary bag's expiry, and the item that creates a monster.
    /// </summary>
    public partial class Obj_MainPlayer
    {
        // How far from the move target the current move stops.
        private float m_fStopRange = 0f;
        // Wing power regained (on the ground) or spent (in the air) per second.
        private const float WingPowerPerSecond = 1f;
        private float m_fCurWingPower = -1f;
        // Time.time at which a wing effect put on for a while is taken off; -1 when none.
        private float m_fWingEffectEndTime = -1f;
        private float m_fTmpBagCheckTime = 0f;

        public float StopRange
        {
            get { return m_fStopRange; }
            set { m_fStopRange = value; }
        }

        /// <summary>
        /// Remembers the stop range so that UpdateTargetMove stops the move within it.
        /// </summary>
        public override void MoveTo(Vector3 targetPos, GameObject target = null, float fStopRange = MoveStopDistance)
        {
            m_fStopRange = fStopRange;
            base.MoveTo(targetPos, target, fStopRange);
        }

        /// <summary>
        /// Follows the team member being followed: finds it in the scene (waiting while it is not
        /// there), matches its mount and speed-up, and moves to it when it is farther than the
        /// follow radius.
        /// </summary>
        private void TeamFollowUpdate()
        {
            if (m_nTeamFollowObjId < 0)
            {
                m_TeamFollowTarget = null;
                isTeamFollowWaiting = false;
                return;
            }
            if (m_TeamFollowTarget == null || m_TeamFollowTarget.ServerID != m_nTeamFollowObjId)
            {
                m_TeamFollowTarget = ObjManager.Instance.FindObjCharacterInScene(m_nTeamFollowObjId) as Obj_OtherPlayer;
            }
            if (m_TeamFollowTarget == null)
            {
                isTeamFollowWaiting = true;
                return;
            }
            isTeamFollowWaiting = false;
            UpdateMoveState();
            Vector3 targetPos = m_TeamFollowTarget.Position;
            if (Vector3.Distance(Position, targetPos) > m_fTestRadius
                && (!IsMoving || Vector3.Distance(m_vNextPosition, targetPos) > m_fTestRadius))
            {
                m_vNextPosition = targetPos;
                RequestMoveTo(targetPos, m_fTestRadius);
            }
        }

        #region wing
        /// <summary>
        /// The most wing power the worn wing (Tab_WingBase.WingPowerMax) gives; 0 without a wing.
        /// </summary>
        public float MaxWingPower
        {
            get
            {
                if (BaseAttr == null)
                {
                    return 0f;
                }
                Tab_WingBase tabWing = DataInstance<Tab_WingBase>.Instance.GetDataById(BaseAttr.WingId);
                return tabWing != null ? tabWing.WingPowerMax : 0f;
            }
        }

        public float CurWingPower
        {
            get { return m_fCurWingPower < 0 ? MaxWingPower : m_fCurWingPower; }
            set { m_fCurWingPower = Mathf.Clamp(value, 0f, MaxWingPower); }
        }

        /// <summary>
        /// Flying spends wing power, being on the ground gives it back, both by WingPowerPerSecond;
        /// a wing effect put on for a while is taken off when its time is up.
        /// </summary>
        private void UpdateWingPower()
        {
            float power = CurWingPower;
            if (IsFlying)
            {
                power -= WingPowerPerSecond * Time.deltaTime;
            }
            else
            {
                power += WingPowerPerSecond * Time.deltaTime;
            }
            CurWingPower = power;

            if (m_fWingEffectEndTime > 0 && Time.time >= m_fWingEffectEndTime)
            {
                StopWingEffect();
            }
        }

        /// <summary>
        /// Keeps the wing effect now shown for fDelay seconds, then the player's own wing is shown
        /// again.
        /// </summary>
        public void SetWingEffectDelay(float fDelay)
        {
            m_fWingEffectEndTime = Time.time + fDelay;
        }

        /// <summary>
        /// Takes off a wing effect put on for a while and shows the player's own wing again.
        /// </summary>
        public void StopWingEffect()
        {
            m_fWingEffectEndTime = -1f;
            ChangeWingEffect(BaseAttr != null ? BaseAttr.WingId : -1);
        }
        #endregion

        /// <summary>
        /// Once a second, drops the temporary bag's items whose time is up and tells the bag to
        /// refresh while it holds items.
        /// </summary>
        private void UpdateTmpBagRemainTime()
        {
            if (Time.time < m_fTmpBagCheckTime)
            {
                return;
            }
            m_fTmpBagCheckTime = Time.time + 1f;
            CItemContainer tmpBag = GameManager.gameManager.PlayerDataPool.TmpBackPack;
            if (tmpBag == null || tmpBag.ItemList.Count == 0)
            {
                return;
            }
            List<CItem> expired = new List<CItem>();
            for (int i = 0; i < tmpBag.ItemList.Count; i++)
            {
                CItem item = tmpBag.ItemList[i];
                if (item != null && item.DeletTime > 0 && item.GetTmpItemRemainTime() <= 0)
                {
                    expired.Add(item);
                }
            }
            for (int i = 0; i < expired.Count; i++)
            {
                tmpBag.DeleteItem(expired[i]);
            }
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTmpBagItem);
        }

        /// <summary>
        /// A card that creates a monster is used as one item; the server puts the monster in the
        /// scene.
        /// </summary>
        private void UseItemCreateMonster(CItem vItem, Tab_CommonItem vCommonItem)
        {
            SendUseItemMsg(vItem, 1, false);
        }
    }
}
