using UnityEngine;

/// <summary>
/// A row of the friend lists (gift targets, private chat): the friend's name, level and online
/// state, and a highlight while selected. The private-chat panel reads the friend's data from
/// the row it is handed (Event_SetBaseInfoToSendMessagePanel).
/// </summary>
public class FriendItem : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_LevelLabel;
    private GameObject m_SelectObj;
    private GameObject m_OfflineObj;

    public long Guid = -1;
    public string Name = string.Empty;
    public int Level;
    public int MenPai;
    public int Sex;
    /// <summary>Relation: 0 stranger, 2 friend.</summary>
    public int FriendType;
    public int FriendPoint;
    public bool IsSelect;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_NameLabel = attrList.m_lstLabel[0];
        m_LevelLabel = attrList.m_lstLabel[1];
        m_SelectObj = attrList.m_lstGameObj[0];
        m_OfflineObj = attrList.m_lstGameObj[1];
    }

    public void SetFriendItem(FriendUnit unit)
    {
        if (unit == null)
        {
            return;
        }
        Guid = unit.Guid;
        Name = unit.Name;
        Level = unit.Level;
        MenPai = unit.Menpai;
        Sex = unit.Sex;
        FriendType = unit.Type;
        FriendPoint = unit.FriendPoint;
        IsSelect = unit.IsSelect;
        m_NameLabel.text = unit.Name;
        m_LevelLabel.text = unit.Level.ToString();
        m_OfflineObj.SetActive(!unit.IsOnline);
        UpdateIsSelectStatus();
    }

    public void UpdateIsSelectStatus()
    {
        m_SelectObj.SetActive(IsSelect);
    }
}
