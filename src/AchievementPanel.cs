using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// The achievements tab of the player screen: the role's achievements as the server sends them
/// (HonorData's list: the achieved ones, newest first, then the ones not yet achieved), each row
/// with its icon, name, description and points. It lists again when a new list comes.
/// </summary>
public class AchievementPanel : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[1];
        m_ItemPrefab.SetActive(false);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdatePanelByAchievementList, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdatePanelByAchievementList, Init);
    }

    public void Init()
    {
        HonorData honorData = GameManager.gameManager.PlayerDataPool.HonorData;
        List<SMDAchievementUnitData> rows = honorData.GetAchvedList();
        rows.AddRange(honorData.GetUnAchievedList());

        Transform gridTr = m_Grid.transform;
        for (int i = 0; i < rows.Count; i++)
        {
            Tab_AchievementBase tab = DataInstance<Tab_AchievementBase>.Instance.GetDataById(rows[i].Id);
            GameObject go = i < gridTr.childCount ? gridTr.GetChild(i).gameObject : NGUITools.AddChild(m_Grid.gameObject, m_ItemPrefab);
            go.SetActive(true);
            go.name = tab.ID.ToString();
            AttributeList rowAttr = go.GetComponent<AttributeList>();
            if (rowAttr != null && rowAttr.m_lstLabel.Count >= 3 && rowAttr.m_lstSprite.Count >= 1)
            {
                UIManager.SetSprite(rowAttr.m_lstSprite[0], tab.Icon);
                UIManager.SetLabel(rowAttr.m_lstLabel[0], tab.Name);
                UIManager.SetLabel(rowAttr.m_lstLabel[1], StrDictionary.GetClientDictionaryString(tab.StrDictID));
                UIManager.SetLabel(rowAttr.m_lstLabel[2], tab.AchievementPoint.ToString());
            }
        }
        for (int i = rows.Count; i < gridTr.childCount; i++)
        {
            gridTr.GetChild(i).gameObject.SetActive(false);
        }
        m_Grid.Reposition();
    }
}
