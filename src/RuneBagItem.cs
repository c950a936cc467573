/*
 * Shows one rune in a bag grid. Awake reads an item control and three labels from the attached
 * attribute list and caches a display bit number. After that, callers either fill the slot with
 * Init or blank it with InitEmety. Both methods pass the same cached bit number to the item
 * control.
 */
using Games.Item;
using Shark;
using UnityEngine;

public class RuneBagItem : ComponentBase
{
    private AttributeList m_AttrList;
    public UIItemCtrl m_ItemCtrl;
    private UILabel m_NameLab;
    private UILabel m_JieLab;
    private UILabel m_LevelLab;

    private int m_BitNum;
    
    public override void Awake()
    {
        // The bit number is looked up once here and reused for every later ChangeItem call on this
        // slot.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(3801);
        
        m_AttrList = GetAttrList();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[0], true);
        m_NameLab = m_AttrList.m_lstLabel[0];
        m_JieLab = m_AttrList.m_lstLabel[1];
        m_LevelLab = m_AttrList.m_lstLabel[2];
    }

    /// <summary>
    /// Fills every widget from the arguments. The name label is always shown. The step label is
    /// shown only when nJie is above zero. The level text is always written, even when the level
    /// label stays hidden.
    /// </summary>
    public void Init(CItem cItem, Tab_CommonItem nComItem, int nLevel, int nJie)
    {
        m_ItemCtrl.ChangeItem(cItem, m_BitNum);

        m_NameLab.gameObject.SetActive(true);
        UIManager.SetLabel(m_NameLab, nComItem.Name);
        // Items whose id is below 161000011 hide the level label. Ids from 161000011 upward show
        // it.
        if (nComItem.Id < 161000011)
        {
            m_LevelLab.gameObject.SetActive(false);
        }
        else
        {
            m_LevelLab.gameObject.SetActive(true);
        }

        UIManager.SetLabelColorByQuality(m_NameLab, nComItem.Quality);

        if (nJie > 0)
        {
            m_JieLab.gameObject.SetActive(true);
            UIManager.SetLabel(m_JieLab, Utils.GetStepName(nJie, false));
        }
        else
        {
            m_JieLab.gameObject.SetActive(false);
        }

        var sb = MyStrBuilder.Get();
        sb.Append("Lv.");
        sb.Append(nLevel);
        var ss = sb.ToString();
        MyStrBuilder.Recycle(sb);
        UIManager.SetLabel(m_LevelLab, ss);
    }

    /// <summary>
    /// Puts a null item into the control and hides all three labels, leaving the slot looking
    /// empty.
    /// </summary>
    public void InitEmety()
    {
        m_ItemCtrl.ChangeItem(null, m_BitNum);
        m_NameLab.gameObject.SetActive(false);
        m_JieLab.gameObject.SetActive(false);
        m_LevelLab.gameObject.SetActive(false);
    }
}
