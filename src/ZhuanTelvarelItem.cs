using Shark;
using UnityEngine;

/// <summary>
/// One node of the XingHun specialisation (ZhuanTelvarel) tree: its icon, level "cur/max", the
/// lock mask while its prerequisites are not met, the plus mark while it can be raised, the
/// selection frame and the level-up effect. A click selects it (Event_SetSelectZhuanTelvarelItem).
/// Children used: Icon, Level, Lock, Add, Select, EffectRoot.
/// </summary>
public class ZhuanTelvarelItem : ComponentBase
{
    private Tab_XingHunZhuanTelvarelBase m_Data = null;
    private UISprite m_Icon;
    private UILabel m_Level;
    private GameObject m_Lock;
    private GameObject m_Add;
    private GameObject m_Select;
    private GameObject m_EffectRoot;
    private bool m_bInited = false;

    /// <summary>Tab_XingHunZhuanTelvarelBase id of the node, -1 while empty.</summary>
    public int ID
    {
        get { return m_Data != null ? m_Data.ID : -1; }
    }

    private GameObject FindChild(string name)
    {
        Transform t = transform.Find(name);
        return t != null ? t.gameObject : null;
    }

    private void InitWidgets()
    {
        if (m_bInited)
        {
            return;
        }
        m_bInited = true;
        GameObject icon = FindChild("Icon");
        m_Icon = icon != null ? icon.GetComponent<UISprite>() : null;
        GameObject level = FindChild("Level");
        m_Level = level != null ? level.GetComponent<UILabel>() : null;
        m_Lock = FindChild("Lock");
        m_Add = FindChild("Add");
        m_Select = FindChild("Select");
        m_EffectRoot = FindChild("EffectRoot");
        UIEventListener.Get(gameObject).onClick = go => ItemBtnOnClick();
    }

    public void InitItem(Tab_XingHunZhuanTelvarelBase vData)
    {
        InitWidgets();
        m_Data = vData;
        if (m_Icon != null && vData != null)
        {
            m_Icon.spriteName = vData.Icon;
        }
        SetSelect(false);
        if (m_EffectRoot != null)
        {
            m_EffectRoot.SetActive(false);
        }
        UpdateZhuanTelvarel();
        UpdateAdd();
    }

    /// <summary>Level text and lock mask from the player's specialisation data.</summary>
    public void UpdateZhuanTelvarel()
    {
        if (m_Data == null)
        {
            return;
        }
        InitWidgets();
        int level = GameManager.gameManager.PlayerDataPool.XingHunData.GetZhuanTelvarelLvl(m_Data.ID);
        if (m_Level != null)
        {
            m_Level.text = level + "/" + m_Data.MaxLevel;
        }
        if (m_Lock != null)
        {
            m_Lock.SetActive(!XingHunData.CheckLastSkillLimit(m_Data));
        }
    }

    /// <summary>The plus mark: unlocked, below max level and there are points to spend.</summary>
    public void UpdateAdd()
    {
        if (m_Data == null || m_Add == null)
        {
            return;
        }
        XingHunData data = GameManager.gameManager.PlayerDataPool.XingHunData;
        bool bCanAdd = data.ZhuanTelvarelPoint > 0
            && data.GetZhuanTelvarelLvl(m_Data.ID) < m_Data.MaxLevel
            && XingHunData.CheckLastSkillLimit(m_Data);
        m_Add.SetActive(bCanAdd);
    }

    /// <summary>Replays the level-up effect.</summary>
    public void PlayerEffect()
    {
        if (m_EffectRoot == null)
        {
            return;
        }
        m_EffectRoot.SetActive(false);
        m_EffectRoot.SetActive(true);
    }

    public void SetSelect(bool bSelect)
    {
        InitWidgets();
        if (m_Select != null)
        {
            m_Select.SetActive(bSelect);
        }
    }

    /// <summary>Selects this node: the others are cleared by the tree, then this one is marked.</summary>
    public void ItemBtnOnClick()
    {
        if (m_Data == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent<Tab_XingHunZhuanTelvarelBase>(EEventType.Event_SetSelectZhuanTelvarelItem, m_Data);
        SetSelect(true);
    }
}
