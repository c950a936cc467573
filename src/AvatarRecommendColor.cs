/*
 * Builds a grid of colour swatches. Awake takes the grid and the swatch prefab from the attribute
 * list, and Init must follow with the dye logic and the part; Init reuses existing grid children
 * before cloning new ones. A click writes the chosen colour id and the changed state into the
 * shared part. It then drives the dye logic in a fixed order: clear the saved selection, set the
 * colour, then the lock text, then the cost.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// The recommended colours of the dye screen: every colour of the skin colour table as a
/// swatch (locked ones marked). Picking one dyes the part with it, marks the part's colour as
/// changed, and shows its cost and unlock condition.
/// </summary>
public class AvatarRecommendColor : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private FittingDyeLogic m_DyeLogic;
    private AvatarPartUnit m_Part;
    private readonly List<AvatarColorItem> m_Items = new List<AvatarColorItem>();

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        // The prefab is only a template for NGUITools.AddChild, so it is hidden and never shown
        // itself.
        m_ItemPrefab.SetActive(false);
    }

    public void Init(FittingDyeLogic dyeLogic, AvatarPartUnit part)
    {
        m_DyeLogic = dyeLogic;
        m_Part = part;
        List<Tab_PlayerSkinColor> colors = DataInstance<Tab_PlayerSkinColor>.Instance.ListData;
        Transform gridTr = m_Grid.transform;
        m_Items.Clear();
        for (int i = 0; i < colors.Count; i++)
        {
            // Reuses grid child i when there is one, so running Init again does not pile up
            // swatches; e.g. 10 colours and 6 children reuses 6 and clones 4.
            GameObject go = i < gridTr.childCount ? gridTr.GetChild(i).gameObject : NGUITools.AddChild(m_Grid.gameObject, m_ItemPrefab);
            go.SetActive(true);
            AvatarColorItem item = CheckAndAddComp<AvatarColorItem>(go);
            item.Id = colors[i].Id;
            item.SetColor(colors[i].RGB);
            item.HideLabel();
            item.SetLock(!FittingTool.CheckColorUnLocked(colors[i].Id));
            // Only a part whose colour was already changed to this id starts selected; a null part
            // selects nothing.
            item.SetSelect(part != null && part.ColorOpt == EColorOptType.ColorChanged && part.ColorId == colors[i].Id);
            UIEventListener.Get(go).onClick = OnColorClick;
            m_Items.Add(item);
        }
        // Children left over from a longer earlier list are hidden, not destroyed.
        for (int i = colors.Count; i < gridTr.childCount; i++)
        {
            gridTr.GetChild(i).gameObject.SetActive(false);
        }
        m_Grid.Reposition();
    }

    private void OnColorClick(GameObject go)
    {
        AvatarColorItem item = ComponentFactory.Inst.GetComponent<AvatarColorItem>(go);
        // A click before Init, with no part or dye logic set, does nothing.
        if (item == null || m_Part == null || m_DyeLogic == null)
        {
            return;
        }
        Tab_PlayerSkinColor data = DataInstance<Tab_PlayerSkinColor>.Instance.GetDataById(item.Id);
        if (data == null)
        {
            return;
        }
        // Clears every swatch first so that only the clicked one stays selected.
        ClearSelect();
        item.SetSelect(true);
        m_Part.ColorId = data.Id;
        m_Part.ColorOpt = EColorOptType.ColorChanged;
        m_DyeLogic.ClearColorSavedSelect();
        m_DyeLogic.SetPartColor(data.RGB);
        m_DyeLogic.SetColorLockText(data.Id);
        m_DyeLogic.SetPartCost(data.Id);
    }

    public void ClearSelect()
    {
        for (int i = 0; i < m_Items.Count; i++)
        {
            m_Items[i].SetSelect(false);
        }
    }
}
