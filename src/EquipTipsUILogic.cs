using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Games.Item;
using Shark;

/// <summary>
/// The body of an equipment tooltip: the piece's name in its quality colour, whether it is
/// worn, and its base attributes (for player equipment, the attributes asked for first). The
/// height of the filled background (BGHeight) lets the tooltip frame place itself. Armour
/// (ZhanJia), divine-beast and war-pet pieces show their name and worn state.
/// </summary>
public class EquipTipsUILogic : ComponentBase
{
    private const int BaseHeight = 160;
    private const int LineHeight = 26;

    private UILabel m_NameLabel;
    private UILabel m_AttrLabel;
    private GameObject m_EquipedMark;
    private UIWidget m_Bg;

    public int BGHeight { get; private set; }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_NameLabel = attrList.m_lstLabel[0];
        m_AttrLabel = attrList.m_lstLabel[1];
        m_EquipedMark = attrList.m_lstGameObj[0];
        m_Bg = attrList.m_lstGameObj[1].GetComponent<UIWidget>();
    }

    private void SetName(int nItemId)
    {
        Tab_CommonItem tab = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        if (tab == null)
        {
            m_NameLabel.text = string.Empty;
            return;
        }
        string color = tab.Quality >= 0 && tab.Quality < ColorManager.ItemQualityColor.Length ? ColorManager.ItemQualityColor[tab.Quality] : string.Empty;
        m_NameLabel.text = color + tab.Name;
    }

    private void SetLines(List<string> lines)
    {
        m_AttrLabel.text = string.Join("\n", lines.ToArray());
        BGHeight = BaseHeight + lines.Count * LineHeight;
        if (m_Bg != null)
        {
            m_Bg.height = BGHeight;
        }
    }

    /// <summary>
    /// Player equipment: nAttrTypeList names the attributes to list first (others follow).
    /// For another player's piece the shown item (vOther) stands in when vEquip is null.
    /// </summary>
    public void Init(List<int> nAttrTypeList, CItem vEquip, bool bIsCompose, bool bIsOther, ShowItem vOther, bool bIsOnlyShow, bool bIsCollect)
    {
        CItem item = vEquip ?? (vOther != null ? vOther.Equip : null);
        if (item == null)
        {
            SetLines(new List<string>());
            return;
        }
        SetName(item.ItemId);
        m_EquipedMark.SetActive(!bIsOther && !bIsCompose && !bIsCollect && item.IsMyEquip()
            && GameManager.gameManager.PlayerDataPool.EquipPack.GetItemByGuid(item.ItemGuid) != null);

        List<string> lines = new List<string>();
        Tab_EquipAttr attr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(item.ItemId);
        if (attr != null)
        {
            int[] ids = { attr.Attribute0ID, attr.Attribute1ID, attr.Attribute2ID, attr.Attribute3ID, attr.Attribute4ID, attr.Attribute5ID };
            int[] values = { attr.Attribute0Value, attr.Attribute1Value, attr.Attribute2Value, attr.Attribute3Value, attr.Attribute4Value, attr.Attribute5Value };
            List<int> order = new List<int>();
            if (nAttrTypeList != null)
            {
                for (int i = 0; i < nAttrTypeList.Count; i++)
                {
                    int index = System.Array.IndexOf(ids, nAttrTypeList[i]);
                    if (index >= 0 && !order.Contains(index)) order.Add(index);
                }
            }
            for (int i = 0; i < ids.Length; i++)
            {
                if (!order.Contains(i)) order.Add(i);
            }
            for (int k = 0; k < order.Count; k++)
            {
                int i = order[k];
                if (ids[i] < 0 || values[i] == 0) continue;
                lines.Add(UIManager.GetAttrNameById(ids[i]) + " +" + UIManager.GetAttrValueTxt(values[i], (EPropertyType)ids[i]));
            }
        }
        SetLines(lines);
    }

    public void InitZhanJia(bool bIsEquiped, SMDShenWangEquip vItem, bool bIsOther)
    {
        m_EquipedMark.SetActive(bIsEquiped);
        if (vItem != null) SetName(vItem.TabId);
        SetLines(new List<string>());
    }

    public void InitZhanJiaOnlyShow(bool bIsEquiped, SMDShenWangEquip vItem, bool bIsOther)
    {
        InitZhanJia(bIsEquiped, vItem, bIsOther);
    }

    public void InitShenShou(bool bIsEquiped, int nUnitId, SMDShenShouItem vItem, bool bIsOther)
    {
        m_EquipedMark.SetActive(bIsEquiped);
        if (vItem != null) SetName(vItem.Id);
        SetLines(new List<string>());
    }

    public void InitWarPetEquip(bool bIsEquiped, int nUnitId, SMDWarPetEquipData vItem, bool bIsHeCheng)
    {
        m_EquipedMark.SetActive(bIsEquiped && !bIsHeCheng);
        List<string> lines = new List<string>();
        if (vItem != null)
        {
            SetName(vItem.TabId);
            lines.Add("★" + vItem.StarLevel);
            lines.Add("+" + vItem.StrengthenLevel);
        }
        SetLines(lines);
    }

    /// <summary>Whether the piece has a model the tooltip can preview next to it.</summary>
    public bool TipsPreview(int nItemId)
    {
        Tab_EquipAttr attr = DataInstance<Tab_EquipAttr>.Instance.GetDataById(nItemId);
        return attr != null && attr.ModelId > 0;
    }
}
