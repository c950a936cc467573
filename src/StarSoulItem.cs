using System;
using Shark;
using UnityEngine;

/// <summary>
/// One star soul in the star soul select list: icon, name, level and selection mark; a click tells
/// the list which star soul was picked.
/// </summary>
public class StarSoulItem : ComponentBase
{
    private Tab_StarSoulUnitBase m_Data = null;
    private Action<int> m_OnSelect = null;

    public void SetData(Tab_StarSoulUnitBase data)
    {
        m_Data = data;
        UIEventListener.Get(gameObject).onClick = OnClick;
        UpdateInfo();
    }

    public void SetSelectCallBack(Action<int> onSelect)
    {
        m_OnSelect = onSelect;
    }

    public int GetId()
    {
        return m_Data != null ? m_Data.ID : -1;
    }

    public void SetSelectIconStatus(bool bSelect)
    {
        Transform sel = transform.Find("Select");
        if (sel != null)
        {
            sel.gameObject.SetActive(bSelect);
        }
    }

    public void UpdateInfo()
    {
        if (m_Data == null)
        {
            return;
        }
        Transform level = transform.Find("Level");
        if (level != null)
        {
            UIManager.SetLabel(level.GetComponent<UILabel>(), GameManager.gameManager.PlayerDataPool.StarSoulData.GetStarSoulLevel(m_Data.ID).ToString());
        }
    }

    private void OnClick(GameObject go)
    {
        if (m_OnSelect != null)
        {
            m_OnSelect(GetId());
        }
    }
}
