/*
 * A two-state tab button. Awake fills its sprites and labels from the attribute list, the Selected
 * setter swaps which background is active, and SetNameLabel writes one name into both label
 * fields.
 */
using UnityEngine;

public class PropTypeBtn : ComponentBase
{
    public UISprite m_unSelectedBg;
    public UISprite m_selectedBg;
    public UILabel m_unSelectedNameLabel;
    public UILabel m_selectedNameLabel;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList list = GetAttrList();
        m_unSelectedBg = list.m_lstGameObj[0].GetComponent<UISprite>();
        m_selectedBg = list.m_lstGameObj[1].GetComponent<UISprite>();
        m_unSelectedNameLabel = list.m_lstGameObj[2].GetComponent<UILabel>();
        m_selectedNameLabel = list.m_lstGameObj[2].GetComponent<UILabel>();

    }

    //类型ID
    public int Index { get; set; }

    public bool Selected
    {
        // No selected flag is stored. The state is read back from whether the selected background
        // is active, so code that toggles that object directly changes what Selected returns.
        get { return m_selectedBg.gameObject.activeSelf; }
        set
        {
            m_selectedBg.gameObject.SetActive(value);
            m_unSelectedBg.gameObject.SetActive(!value);
        }
    }

    public void SetNameLabel(string name)
    {
        m_unSelectedNameLabel.text = name;
        m_selectedNameLabel.text = name;
    }
}
