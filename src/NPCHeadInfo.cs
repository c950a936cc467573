using UnityEngine;

/// <summary>
/// The board over an NPC's head: its name label. The board of the XianTai copy scene's NPCs is
/// marked on its prefab, and keeps the name shown when a non-friendly NPC's board would close.
/// </summary>
public class NPCHeadInfo : ComponentBase
{
    public UILabel m_LabelName;
    [SerializeField]
    private bool m_bInXianTaiFuBen = false;

    public bool InXianTaiFuBen()
    {
        return m_bInXianTaiFuBen;
    }
}
