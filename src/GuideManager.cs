using Games.GlobeDefine;

/// <summary>
/// The new-player guide: which guide runs now (ActiveGuide, null when none). A guide waiting for
/// its UI is shown later (DelayShow).
/// </summary>
public class GuideManager
{
    /// <summary>One running guide.</summary>
    public class GuideInfo
    {
    }

    private GuideInfo m_ActiveGuide = null;

    public bool DelayShow = false;

    public GuideInfo ActiveGuide
    {
        get { return m_ActiveGuide; }
    }

    public void InitGuide()
    {
        m_ActiveGuide = null;
        DelayShow = false;
    }

    /// <summary>A guide limit changed (a level reached or a function opened): no guide starts from it here.</summary>
    public void OnGuideLimitChange(GameDefine_Globe.EGuideActiveType eType, int nId)
    {
    }

    /// <summary>True when the UI a guide needs may be shown now: no guide is waiting for it.</summary>
    public bool ShowNeedUI()
    {
        return !DelayShow;
    }
}
