/*
 * Holds the SectionItem passed to Init and exposes it through a read-only property.
 */
using UnityEngine;

public class NpcSectionItem : ComponentBase{
    private SectionItem m_SectionItem;
    public SectionItem SectionItem {
        get {
            return m_SectionItem;
        }
    }

    public void Init(SectionItem vSectionItem) {
        m_SectionItem = vSectionItem;
    }


}
