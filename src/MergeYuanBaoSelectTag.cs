/*
 * Represents one selectable currency option. InitItem sets its index and shows the option's cost,
 * and clicking it fires Event_SelectYuanBao with that index for listeners to handle.
 */
using Games.Item;
using Shark;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class MergeYuanBaoSelectTag : ComponentBase
{
    public int Index = 1;
    public UILabel m_YuanBaoLabel;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_YuanBaoLabel = attr.m_lstLabel[0];

        UIEventListener.Get(attr.m_lstGameObj[0]).onClick = SelectOnClick;
    }

    public void InitItem(Tab_MergeTouZiType vShopInfo,int index)
    {
        AttributeList attr = GetAttrList();
        List<UILabel> labels = attr.m_lstLabel;
        m_YuanBaoLabel = labels[0];
        // Click binding goes on the label's parent object, which replaces the handler Awake bound
        // from the first slot object.
        UIEventListener.Get(m_YuanBaoLabel.transform.parent.gameObject).onClick = SelectOnClick;
        Index = index;

        // With null info the index is still stored, but the label keeps its old text.
        if (vShopInfo == null)
        {
            return;
        }

        m_YuanBaoLabel.text = vShopInfo.MoneyConsum.ToString();
    }

    public void SelectOnClick(GameObject vObj)
    {
        CEventManager.Instance.FireEvent<int>(EEventType.Event_SelectYuanBao, Index);
    }
}
