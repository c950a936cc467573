using System.Collections.Generic;
using UnityEngine;
using Games.LogicObj;

/// <summary>
/// The drops on the ground the main player may pick up (the server lists them by object id
/// with their owners). Picking walks the player to the nearest drop; reaching it takes it off
/// the list and the walk goes on to the next, until none is left.
/// </summary>
public class DropItemManager
{
    public class DropItem
    {
        public int ObjId;
        public Vector3 Position;
    }

    /// <summary>Drops the main player may take.</summary>
    public List<DropItem> DropItemsCanPickup = new List<DropItem>();

    public bool IsPicking { get; private set; }

    private DropItem m_Target;

    /// <summary>Starts walking to the nearest drop; false when there is none or no player.</summary>
    public bool BeginPickDropItem()
    {
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
        if (mainPlayer == null || DropItemsCanPickup.Count == 0)
        {
            StopPick();
            return false;
        }
        Vector3 from = mainPlayer.ObjTransform.position;
        DropItem nearest = null;
        float best = float.MaxValue;
        for (int i = 0; i < DropItemsCanPickup.Count; i++)
        {
            float d = (DropItemsCanPickup[i].Position - from).sqrMagnitude;
            if (d < best)
            {
                best = d;
                nearest = DropItemsCanPickup[i];
            }
        }
        m_Target = nearest;
        IsPicking = true;
        mainPlayer.MoveTo(nearest.Position);
        return true;
    }

    /// <summary>The player has stopped at the drop it walked to: that one is taken, and the walk goes on to the next.</summary>
    public void PickNextDropItem()
    {
        if (m_Target != null)
        {
            DropItemsCanPickup.Remove(m_Target);
            m_Target = null;
        }
        if (!BeginPickDropItem())
        {
            StopPick();
        }
    }

    public void StopPick()
    {
        IsPicking = false;
        m_Target = null;
    }
}
