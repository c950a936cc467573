/*
 * Switches between two panels on tab button clicks, showing one and hiding the other.
 */
using UnityEngine;
public class SetupTabBtnLogic : MonoBehaviour
{
    public GameObject m_AutoCombatPanel;
    public GameObject m_SetupPanel;
    public GameObject m_AutoCombatBtn;
    public GameObject m_SetupBtn;
    public void AutoCombatBtnOnClick()
    {
        // Acts only when the setup panel is shown and the auto combat panel is hidden, so a
        // repeated click changes nothing.
        if (null != m_AutoCombatBtn && !m_AutoCombatPanel.activeSelf && m_SetupPanel.activeSelf)
        {
            m_AutoCombatPanel.SetActive(true);
            m_SetupPanel.SetActive(false);
        }
    }
    public void SetupBtnOnClick()
    {
        if (null != m_SetupBtn && m_AutoCombatPanel.activeSelf && !m_SetupPanel.activeSelf)
        {
            m_AutoCombatPanel.SetActive(false);
            m_SetupPanel.SetActive(true);
        }
    }
}
