/*
 * Shows a teammate marker as either the normal icon or the leader icon, or hides the marker
 * entirely. ShowIcon activates the marker and exactly one icon. GetOnShowIconSprite returns
 * whichever icon is active, checking the normal icon first, and returns null after HideAllIcon.
 */
using Games.Mission;
using UnityEngine;

public class TeamerPoint : ComponentBase
{
    public UISprite m_normalTeamerIcon;
    public UISprite m_leaderTeamerIcon;

    public override void Awake()
    {
        // The child objects must be named NormalTeamerIcon and LeaderTeamerIcon.
        m_normalTeamerIcon = transform.Find("NormalTeamerIcon").GetComponent<UISprite>();
        m_leaderTeamerIcon = transform.Find("LeaderTeamerIcon").GetComponent<UISprite>();
    }

    public void ShowIcon(bool isLeader)
    {
        gameObject.SetActive(true);
        m_normalTeamerIcon.gameObject.SetActive(!isLeader);
        m_leaderTeamerIcon.gameObject.SetActive(isLeader);
    }

    public UISprite GetOnShowIconSprite()
    {
        if (m_normalTeamerIcon.gameObject.activeSelf)
            return m_normalTeamerIcon;
        else if (m_leaderTeamerIcon.gameObject.activeSelf)
            return m_leaderTeamerIcon;
        return null;
    }

    public void HideAllIcon()
    {
        gameObject.SetActive(false);
        m_normalTeamerIcon.gameObject.SetActive(false);
        m_leaderTeamerIcon.gameObject.SetActive(false);
    }
}
