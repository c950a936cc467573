/*
 * Pressable table entry for a point. On Awake it takes two backgrounds, two name labels and an
 * item control from attribute slots 0–4, then registers press and release handlers on this
 * object's UIEventTrigger. A press shows the selected background. A release plays sound 22003 at
 * volume 1.0 and shows the unselected one. Selection lives only in the selected background's
 * active flag.
 */
using UnityEngine;

public class PeiShiPointTableItem : ComponentBase
{
    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;
    public UIItemCtrl m_itemCtrl;

    public Shark.Tab_CommonItem m_commonItem;  //某个物品的配置
    public Shark.Tab_PeiShiCompoundBase m_peiShiCompoundBase; //配饰继承类的配置

    public int EquipPoint { get; set; }
    public bool Selected
    {
        set
        {
            m_selectedBg.SetActive(value);
            m_unSelectedBg.SetActive(!value);
        }
        get
        {
            // This reads the background's active flag, so it reports whatever last set it, whether
            // a handler or outside code.
            return m_selectedBg.activeSelf;
        }
    }



    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_selectedBg = attrList.m_lstGameObj[0];
        m_unSelectedBg = attrList.m_lstGameObj[1];
        m_selectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_itemCtrl = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[4]);


        // The UIEventTrigger must already be on this same GameObject, or the two Add calls fail.
        UIEventTrigger eventTrigger = this.gameObject.GetComponent<UIEventTrigger>();
        eventTrigger.onPress.Add(new EventDelegate(this.OnPeiShiPointPress));
        eventTrigger.onRelease.Add(new EventDelegate(this.OnPeiShiPointRelease));
    }

    /// <summary>
    /// Both labels get the same text, so the name stays the same when the backgrounds swap.
    /// </summary>
    public void SetName(string sName) {
        m_selectedNameLabel.text = sName;
        m_unSelectedNameLabel.text = sName;
    }

    public void OnPeiShiPointPress()
    {
        Selected = true;
    }

    public void OnPeiShiPointRelease()
    {
        // The sound plays on every release, before the entry is deselected.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        Selected = false;
    }
}
