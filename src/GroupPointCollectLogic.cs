/*
 * Shows a collect button when the show event arrives, keeps that event's callback and arguments,
 * and passes them back on click; opening a progress bar hides the button. Listening starts in
 * Awake and ends in OnDestroy, so events are heard even while the panel is disabled.
 */
using UnityEngine;

/// <summary>
/// 主界面上的采集按钮：收到 Event_ShowCollectIcon（是否点一次后隐藏、图标、点击回调、回调参数）
/// 时显示图标，点击时调用回调；Event_ProgressBarOpenNotify（开始读条）时隐藏。
/// AttributeList：物体 0 按钮，精灵 0 图标。
/// </summary>
public class GroupPointCollectLogic : ComponentBase
{
    public delegate void CollectItemClickDelegate(params object[] objects);

    private GameObject m_BtnObj;
    private UISprite m_Icon;
    private bool m_bDisableByClick = false;
    private CollectItemClickDelegate m_ClickDelegate = null;
    private object[] m_ClickParams = null;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_BtnObj = attrList.m_lstGameObj[0];
        m_Icon = attrList.m_lstSprite[0];
        UIEventListener.Get(m_BtnObj).onClick = OnCollectBtnClick;
        // The button starts hidden until a show event arrives.
        m_BtnObj.SetActive(false);
        CEventManager.Instance.RegisterEvent<bool, string, CollectItemClickDelegate, object[]>(EEventType.Event_ShowCollectIcon, ShowCollectIcon);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ProgressBarOpenNotify, HideCollectIcon);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<bool, string, CollectItemClickDelegate, object[]>(EEventType.Event_ShowCollectIcon, ShowCollectIcon);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ProgressBarOpenNotify, HideCollectIcon);
    }

    private void ShowCollectIcon(bool bDisableByClick, string iconPath, CollectItemClickDelegate clickDelegate, object[] objs)
    {
        m_bDisableByClick = bDisableByClick;
        m_ClickDelegate = clickDelegate;
        m_ClickParams = objs;
        // An empty icon path keeps the sprite from the previous show.
        if (!string.IsNullOrEmpty(iconPath))
        {
            m_Icon.spriteName = iconPath;
        }
        m_BtnObj.SetActive(true);
    }

    private void HideCollectIcon()
    {
        // Only hides the button; the stored callback stays until a later show replaces it.
        m_BtnObj.SetActive(false);
    }

    private void OnCollectBtnClick(GameObject go)
    {
        if (m_bDisableByClick)
        {
            // Hiding comes before the callback, so a callback that fires another show event can
            // bring the button back.
            m_BtnObj.SetActive(false);
        }
        if (m_ClickDelegate != null)
        {
            // The stored array is passed as the params array itself, so the callback sees the
            // objects exactly as the show event gave them.
            m_ClickDelegate(m_ClickParams);
        }
    }
}
