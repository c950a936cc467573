using Shark;
using UnityEngine;

/// <summary>
/// An attribute row that explains itself: clicking it opens the attribute intro tip
/// (UIInfo.TipsPropertyIntro) with the row's Tab_PropertyIntro text. When a value text is given
/// it goes to the child label "Value", and the child "Bg" shows when bShowBg is set; otherwise the
/// caller sets the row's labels itself.
/// </summary>
public class PropertyIntroItem : ComponentBase
{
    private Tab_PropertyIntro m_Data = null;
    private bool m_bIsOtherPlayer = false;

    public Tab_PropertyIntro Data { get { return m_Data; } }
    public bool IsOtherPlayer { get { return m_bIsOtherPlayer; } }

    public void Init(Tab_PropertyIntro vData, bool isOtherPlayer, string sValue = null, bool bShowBg = false)
    {
        m_Data = vData;
        m_bIsOtherPlayer = isOtherPlayer;
        if (sValue != null)
        {
            Transform valueTrans = transform.Find("Value");
            if (valueTrans != null)
            {
                UIManager.SetLabel(valueTrans.GetComponent<UILabel>(), sValue);
            }
            Transform bgTrans = transform.Find("Bg");
            if (bgTrans != null)
            {
                bgTrans.gameObject.SetActive(bShowBg);
            }
        }
        UIEventListener.Get(gameObject).onClick = OnItemClick;
    }

    private void OnItemClick(GameObject go)
    {
        if (m_Data == null)
        {
            return;
        }
        UIManager.ShowUI(UIInfo.TipsPropertyIntro, null, m_Data.ID, m_Data.Intro, m_bIsOtherPlayer);
    }
}
