using UnityEngine;
using Shark;

/// <summary>
/// One side of the BenYuan equipment compare tips: the item it shows and whether its buttons show.
/// </summary>
public class TipBenYuanEquip : ComponentBase
{
    public SMDBenYuanItemUnit Item = null;
    public bool IsShowBtn = false;
    public bool IsCompare = false;

    public void Init_Compare(SMDBenYuanItemUnit vItem, bool bIsShowBtn = false, bool bIsCompare = false)
    {
        Item = vItem;
        IsShowBtn = bIsShowBtn;
        IsCompare = bIsCompare;
    }
}
