using UnityEngine;

/// <summary>
/// Shows the main player's level on the main UI (label 0), refreshed once a second.
/// </summary>
public class ShowExpLogic : ComponentBase
{
    private UILabel m_LevelLabel;
    private float m_fNextRefresh = 0f;

    public override void Awake()
    {
        m_LevelLabel = GetAttrList().m_lstLabel[0];
    }

    public override void Update()
    {
        if (Time.time < m_fNextRefresh)
        {
            return;
        }
        m_fNextRefresh = Time.time + 1f;
        BaseAttr attr = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr;
        if (attr != null)
        {
            UIManager.SetLabel(m_LevelLabel, attr.Level.ToString());
        }
    }
}
