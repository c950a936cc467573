/*
 * A tab button with selected and unselected objects, a name label and a red point. Init stores the
 * name and resets both states, and relies on Awake having filled the references first.
 * SetSelectState rebuilds the label text with an NGUI color prefix, [523030] when selected and
 * [FFFFFF] otherwise, using a pooled StringBuilder.
 */
using System.Text;
using UnityEngine;
using Shark;

public class ChongJiTabItem : ComponentBase {
    private GameObject m_select;
    private GameObject m_unSelect;
    private GameObject m_redPoint;
    private UILabel m_tabName;
    private string m_name;

    /// <summary>
    /// 初始化组件
    /// </summary>
    private void InitInspector() {
        AttributeList attr_list = GetAttrList();
        m_select = attr_list.m_lstGameObj[0];
        m_unSelect = attr_list.m_lstGameObj[1];
        m_tabName = attr_list.m_lstGameObj[2].GetComponent<UILabel>();
        m_redPoint = attr_list.m_lstGameObj[3];
    }

    public override void OnEnable() {
    }

    public override void OnDisable() {
    }

    public override void Awake() {
        InitInspector();
        OnEnable();
    }

    public void Init(string name) {
        m_name = name;
        SetSelectState(false);
        SetRedPoint(false);
    }

    /// <summary>
    /// 设置选中状态
    /// </summary>
    public void SetSelectState(bool isSelect) {
        m_select.SetActive(isSelect);
        m_unSelect.SetActive(!isSelect);
        StringBuilder builder = MyStrBuilder.Get();
        if (isSelect) {
            builder.Append("[523030]");
        } else {
            builder.Append("[FFFFFF]");
        }
        // The label effect is cleared on every state change.
        m_tabName.effectStyle = UILabel.Effect.None;
        builder.Append(m_name);
        string text = builder.ToString();
        // ToString runs before the builder goes back to the pool, so the text is kept.
        MyStrBuilder.Recycle(builder);
        m_tabName.text = text;
    }

    public void SetRedPoint(bool isActive) {
        m_redPoint.SetActive(isActive);
    }
}
