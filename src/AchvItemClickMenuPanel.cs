/*
 * Shows a detail popup for one achievement. The panel subscribes to the share-achievement event as
 * soon as it wakes. Whenever that event delivers an AchieveParams, it fills the icon, name,
 * description, owner and time widgets from the matching achievement table row. Two buttons close
 * it. Subscribing in Awake is paired with unsubscribing in OnDestroy, so the handler is removed
 * when the panel is destroyed.
 */
using UnityEngine;
using Shark;
using System;

[UIElement(EUIID.UI_AchvItemClickMebu, "UI/UIPrefab/UI_AchvItemClickMebu", 0)]
public class AchvItemClickMenuPanel : ComponentBase
{
    private UISprite m_achvIcon;
    private UILabel m_achvNameLabel;
    private UILabel m_achvContentLabel;
    private UILabel m_ownerLabel;
    private UILabel m_timeLabel;

    public override void Awake()
    {
        SetAttributes();
        OnEnable();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    /// <summary>
    /// Slots 0–4 of the prefab's attribute list hold the display widgets, and slots 6 and 7 both
    /// hold buttons wired to the same close handler, so the prefab's object order must match these
    /// indices.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList Attr = GetAttrList();
		m_achvIcon = Attr.m_lstGameObj[0].GetComponent<UISprite>();
		m_achvNameLabel = Attr.m_lstGameObj[1].GetComponent<UILabel>();
		m_achvContentLabel = Attr.m_lstGameObj[2].GetComponent<UILabel>();
		m_ownerLabel = Attr.m_lstGameObj[3].GetComponent<UILabel>();
		m_timeLabel = Attr.m_lstGameObj[4].GetComponent<UILabel>();

		Attr.m_lstGameObj[6].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseBtnOnClick));
		Attr.m_lstGameObj[7].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseBtnOnClick));
    }

    public void Init(AchieveParams achvItemData)
    {
        Tab_AchievementBase data = DataInstance<Tab_AchievementBase>.Instance.GetDataById(achvItemData.Id);

        if (null == data)
            return;

        UIManager.SetSprite(m_achvIcon, data.Icon);
        UIManager.SetLabel(m_achvNameLabel, data.Name);
        UIManager.SetLabel(m_achvContentLabel, StrDictionary.GetClientDictionaryString(data.StrDictID));
        UIManager.SetLabel(m_ownerLabel, achvItemData.OwnerName);

        // AchvedTime is multiplied by 10000 to turn milliseconds into DateTime ticks of 100 ns:
        // 1500 becomes 15,000,000 ticks, or 1.5 s past the DateTime start. The display format
        // comes from dictionary entry 2003018.
        DateTime time = new DateTime(achvItemData.AchvedTime * 10000);
        UIManager.SetLabel(m_timeLabel, time.ToString(StrDictionary.GetClientDictionaryString(2003018)));
    }

    public void CloseBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.AchvItemClickMenu);
    }

    private void ShowAchvItemClickMenu(AchieveParams param)
    {
        Init(param);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<AchieveParams>(EEventType.Event_ShareAchievement, ShowAchvItemClickMenu);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<AchieveParams>(EEventType.Event_ShareAchievement, ShowAchvItemClickMenu);
    }
}
