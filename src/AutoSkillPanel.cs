using UnityEngine;

/// <summary>
/// The auto-combat skill page of the skill window: one toggle per skill slot (the toggles of its
/// attribute list), saying whether auto combat may cast that slot's skill. The choice is kept in
/// the game settings (bit per slot of "AutoCombatSet").
/// </summary>
public class AutoSkillPanel : ComponentBase
{
    private UIToggle[] m_Toggles = new UIToggle[0];

    public override void Awake()
    {
        m_Toggles = gameObject.GetComponentsInChildren<UIToggle>(true);
        for (int i = 0; i < m_Toggles.Length; i++)
        {
            int slot = i;
            m_Toggles[i].onChange.Add(new EventDelegate(() => OnToggle(slot)));
        }
    }

    public override void OnEnable()
    {
        GameSettingManager settings = GameManager.gameManager.GameSettingManager;
        int bits = settings != null ? settings.GetValue("AutoCombatSet") : 0;
        for (int i = 0; i < m_Toggles.Length; i++)
        {
            m_Toggles[i].value = BitOperator.GetBitFlag(bits, i);
        }
    }

    private void OnToggle(int nSlot)
    {
        GameSettingManager settings = GameManager.gameManager.GameSettingManager;
        if (settings != null && nSlot < m_Toggles.Length)
        {
            settings.SetAutoCombatSet(nSlot, m_Toggles[nSlot].value);
        }
    }
}
