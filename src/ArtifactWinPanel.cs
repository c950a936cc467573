using Shark;

/// <summary>
/// The win panel of the artifact (ShenQi) copy scene. It shows the experience gained and how long the run took (GC_ArtifactCopySceneEnd),
/// counts down to leaving, and leaves on a click of the mask or at the end of the count.
/// </summary>
public class ArtifactWinPanel : CopyEndBasePanel
{
    private UILabel m_ExpLabel;
    private UILabel m_TimeLabel;
    private UILabel m_ExitLabel;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_ExpLabel = attr.m_lstLabel[0];
        m_TimeLabel = attr.m_lstLabel[1];
        m_ExitLabel = attr.m_lstLabel[2];
    }

    public override void Init(PveCopyEndUI vParent, object vObjMsg)
    {
        GC_ArtifactCopySceneEnd vMsg = vObjMsg as GC_ArtifactCopySceneEnd;
        if (vMsg == null)
        {
            return;
        }
        m_parent = vParent;
        UIManager.SetLabel(m_ExpLabel, Utils.GetExpString(vMsg.Exp));
        UIManager.SetLabel(m_TimeLabel, (vMsg.Duration / 60).ToString("00") + ":" + (vMsg.Duration % 60).ToString("00"));
        if (m_parent != null)
        {
            m_parent.StartCountDown();
        }
    }

    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(m_ExitLabel, StrDictionary.GetClientDictionaryString(50403, counter));
    }

    public override void CountDownEnd()
    {
        MaskOnClck();
    }

    public override void MaskOnClck()
    {
        if (m_parent != null)
        {
            m_parent.ClosePanel();
        }
    }
}
