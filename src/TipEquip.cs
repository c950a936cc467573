using UnityEngine;
using Games.Item;
using Shark;

/// <summary>
/// <para>文件名：装备Tip</para>
/// <para>创建日期：2021-01-27</para>
/// <para>功  能：主要用于装备Tip</para>
/// </summary>
public class TipEquip : ComponentBase
{
    private UIItemCtrl m_ItemCtrl;
    private CItem m_EquipItem;
    private ShowItem m_ShowEquip = null;
}
