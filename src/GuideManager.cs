using System.Collections.Generic;
using Games.GlobeDefine;

/// <summary>
/// The new-player guide: which guide runs now (ActiveGuide, null when none) and which guides
/// have been unlocked by level or by a function opening. A guide waiting for its UI is shown
/// later (DelayShow).
/// </summary>
public class GuideManager
{
    /// <summary>One running guide: the step it is on.</summary>
    public class GuideInfo
    {
        public int Step;
    }

    private GuideInfo m_ActiveGuide = null;
    private HashSet<int> m_OpenFunctions = new HashSet<int>();
    private int m_LimitLevel = 0;

    public bool DelayShow = false;

    public GuideInfo ActiveGuide
    {
        get { return m_ActiveGuide; }
    }

    public void InitGuide()
    {
        m_ActiveGuide = null;
        m_OpenFunctions.Clear();
        m_LimitLevel = 0;
        DelayShow = false;
    }

    /// <summary>Records that a guide limit changed: a level reached or a function (id) opened.</summary>
    public void OnGuideLimitChange(GameDefine_Globe.EGuideActiveType eType, int nId)
    {
        if (eType == GameDefine_Globe.EGuideActiveType.GuideActive_Fuction)
        {
            m_OpenFunctions.Add(nId);
        }
        else if (nId > m_LimitLevel)
        {
            m_LimitLevel = nId;
        }
    }

    /// <summary>True when the UI a guide needs may be shown now: no guide is waiting for it.</summary>
    public bool ShowNeedUI()
    {
        return !DelayShow;
    }
}
