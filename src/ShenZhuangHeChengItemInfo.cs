using Games.Item;
using UnityEngine;

/// <summary>
/// One slot of the ShenZhuang compound: empty or holding a piece of equipment.
/// </summary>
public class ShenZhuangHeChengItemInfo : ComponentBase
{
    public enum EState
    {
        Empty = 0,
        Item = 1,
    }

    public EState State = EState.Empty;
    public CItem Equip = null;

    public void SetSate(EState state, CItem equip)
    {
        State = state;
        Equip = state == EState.Item ? equip : null;
        Transform empty = transform.Find("Empty");
        if (empty != null)
        {
            empty.gameObject.SetActive(State == EState.Empty);
        }
    }
}
