using UnityEngine;

/// <summary>
/// The world boss part of the main UI's mission area: the boss selected, its effect and the
/// MoXiangYa count-down label.
/// </summary>
public class WorldBossShortCut : ComponentBase
{
    public int SelectedBossId = -1;

    public void SelectWorldBoss(int nBossId)
    {
        SelectedBossId = nBossId;
    }

    public void ClearEffect()
    {
        // Also called from the mission area's OnDisable after the component was recycled (no transform).
        Transform effect = transform != null ? transform.Find("Effect") : null;
        if (effect != null)
        {
            effect.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// nTime is the seconds left; shown as minutes:seconds.
    /// </summary>
    public void SetMoXiangYaTimeLabel(long nTime)
    {
        Transform label = transform.Find("MoXiangYaTime");
        if (label != null)
        {
            long t = System.Math.Max(0, nTime);
            UIManager.SetLabel(label.GetComponent<UILabel>(), string.Format("{0:D2}:{1:D2}", t / 60, t % 60));
        }
    }
}
