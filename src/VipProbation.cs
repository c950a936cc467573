/*
 * Shows a list of text rows and a ten-second countdown that ends by sending CG_VipProbation and
 * closing the VipDesInfo UI; either of the two buttons sends the same request at once. Awake wires
 * the attribute-list objects, creates itemRoot01 and then calls Init. Init fills the grid from a
 * range of string ids and starts a repeating timer whose callback decrements the shared counter.
 * OnDestroy removes that timer through the stored nTimeId.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class VipProbation:ComponentBase
{
    UIScrollView m_ScrollView;
    UIGrid m_Grid;
    GameObject m_LabelObj;
    GameObject m_Label;
    private UILabel leftTimeLabel;
    private GameObject itemRoot01;
    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> objs = attrList.m_lstGameObj;
        // The indices are fixed: 0 scroll view, 1 grid, 2 row template, 3 label moved at the end,
        // 4 countdown label.
        m_ScrollView = objs[0].GetComponent<UIScrollView>();
        m_Grid = objs[1].GetComponent<UIGrid>();
        m_LabelObj = objs[2];
        m_Label = objs[3];
        leftTimeLabel = objs[4].GetComponent<UILabel>();
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickActive));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickActive));

        // itemRoot01 must exist before Init, which passes it to HideChildren and GetChild.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);

        Init();
    }
    public override void OnDestroy()
    {
        RemoveTimer(nTimeId);
    }

    public void Init()
    {
        UIManager.CloseUI(UIInfo.UIHelper);
        NGUITools.HideChildren(m_Grid, itemRoot01);
        Tab_VIPPower data = DataInstance<Tab_VIPPower>.Instance.GetDataById(1);
        // Both ends of the range are included, so ActivateStartStrID 10 and ActivateEndStrID 12
        // give three rows.
        for (int i = data.ActivateStartStrID; i <= data.ActivateEndStrID; ++i)
        {   
            string tip = StrDictionary.GetClientDictionaryString(i);
            GameObject obj = NGUITools.GetChild(m_Grid.gameObject,itemRoot01, m_LabelObj);
            obj.SetActive(true);
            // A string "A|B" puts A in the row's own label and B in its Label2 child, and any text
            // after a second bar is dropped. Without a bar, Label2 is set to empty.
            if (tip.Contains("|"))
            {
                string[] splits = tip.Split('|');
                obj.GetComponent<UILabel>().text = splits[0];
                obj.transform.Find("Label2").GetComponent<UILabel>().text = splits[1];
            }
            else
            {
                obj.GetComponent<UILabel>().text = tip;
                obj.transform.Find("Label2").GetComponent<UILabel>().text = string.Empty;
            }
        }
        m_Grid.Reposition();

        // The counter is decremented before it is shown, so the first tick shows 9. After ten
        // ticks the counter reaches 0 and activation fires.
        counter = 10;
        nTimeId = CreateAndAddTimer(0, 1, -1, false, UpdateBtnCountDownTxt);
    }

    public void OnClickActive()
    {
        CG_VipProbation cgprop = new CG_VipProbation();
        NetworkSystem.Instance.SendMessage(cgprop);
        UIManager.CloseUI(UIInfo.VipDesInfo);
    }

    int nTimeId = -1;
    int counter = -1;
    private void UpdateBtnCountDownTxt(object o)
    {
        //倒数
        --counter;
        UIManager.SetLabel(leftTimeLabel, string.Format("{0}秒後自動使用", counter));
        if (counter == 0)
        {
            leftTimeLabel.gameObject.SetActive(false);
            // m_Label is moved to its local origin once the countdown label is hidden.
            m_Label.transform.localPosition = new Vector3(0, 0, 0);
            OnClickActive();
        }

    }
}
