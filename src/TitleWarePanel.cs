using UnityEngine;

/// <summary>
/// Logic of the worn-titles page of the title panel.
/// </summary>
public class TitleWarePanel : ComponentBase
{
    private TitlePanel m_TitlePanel;

    public void Init(TitlePanel titlePanel = null)
    {
        m_TitlePanel = titlePanel;
    }
}
