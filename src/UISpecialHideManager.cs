/*
 * Runs timed hide-and-reshow sequences for the main UI or the role-creation UI from a
 * Tab_UISpecialHide row, as coroutines on StartCoroutineManager. Times in the row are in
 * milliseconds and are divided by 1000 before the wait.
 */
using UnityEngine;
using System.Collections;
using GfxModule;
using Shark;

public class UISpecialHideManager
{
    private static UISpecialHideManager m_Instance;
    /// <summary>
    /// Created lazily on first access.
    /// </summary>
    public static UISpecialHideManager Instacne
    {
        get
        {
            if (m_Instance == null)
            {
                return m_Instance = new UISpecialHideManager();
            }
            return m_Instance;
        }
    }

    private Coroutine coroutine;
    public bool isDoing = false;
    private Tab_UISpecialHide m_Data;
    public void CloseUI(Tab_UISpecialHide Data)
    {
        if (Data == null)
            return;
        m_Data = Data;
        StartCoroutineManager.inst.StartCoroutine(UIActiceEffect());
    }

    /// <summary>
    /// Skipped in demo mode. A sequence that is already running is stopped first, so only the
    /// latest one reshows the UI.
    /// </summary>
    public void CloseUIForCreateRole(Tab_UISpecialHide Data)
    {
        if (GfxLogicBrige.IsInDemo) return;
        if (isDoing)
        {
            if (coroutine != null)
                StartCoroutineManager.inst.StopCor(coroutine);
            isDoing = false;
        }
        if (Data == null)
            return;
        m_Data = Data;
        coroutine = StartCoroutineManager.inst.StartCoroutine(UIActiceEffectSpecial());
    }

    IEnumerator UIActiceEffect()
    {
        // Keeps this run's row so the reshow after the wait uses it even if another call has
        // replaced m_Data.
        Tab_UISpecialHide data = m_Data;
        UIManager.CloseMainUI(m_Data.HideTime);
        yield return new WaitForSeconds(m_Data.ShowStartTime/1000.0f);
        //  还需要判断是否有弹窗
        if (!UIManager.IsHavePopUI())
        {
            // The main UI stays hidden if a popup is open when the wait ends.
            UIManager.ShowMainUI(data.ShowTime);
        }
        m_Data = null;
    }

    IEnumerator UIActiceEffectSpecial()
    {
        isDoing = true;

        UIManager.CloseCreateRoleUI(m_Data.HideTime);
        yield return new WaitForSeconds(m_Data.ShowStartTime / 1000.0f);
        UIManager.ShowCreateRoleUI(m_Data.ShowTime);
        isDoing = false;
    }
}
