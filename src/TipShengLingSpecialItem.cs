/*
 * Panel that lists ShengLing special stages in a scroll grid. It registers for
 * Event_InitShengLingSpecial in OnEnable, which Awake also calls. Each event fills the grid's
 * existing children from Tab_ShengLingLevelUp, hides the children not needed and re-lays out the
 * grid.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Shark;

public class TipShengLingSpecialItem : ComponentBase
{
    int m_BitNum = 0;
    private UIScrollView m_SkillScrollView;
    private UIGrid m_SkillGrid;


    private void InitInspector()
    {
        // Show-type bits for the centre tip, passed to each item icon through ChangeItem.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(ItemList.TYPE_CENTERTIP);
        AttributeList uiList = transform.GetComponent<AttributeList>();
        List<GameObject> List = uiList.m_lstGameObj;
        m_SkillScrollView = List[0].GetComponent<UIScrollView>();
        m_SkillGrid = List[1].GetComponent<UIGrid>();
        uiList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
    }

    public override void Awake()
    {
        this.InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<int>>(EEventType.Event_InitShengLingSpecial, InitShengLingSpecial);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<int>>(EEventType.Event_InitShengLingSpecial, InitShengLingSpecial);
    }


    public void InitShengLingSpecial(List<int> vList)
    {
        // Entries equal to -1 are dropped; only as many ids are shown as the grid has children,
        // and the rest are ignored.
        List<int> kList = GetSkillList(vList);

        for (int i = 0; i < m_SkillGrid.transform.childCount; i++)
        {
            Transform ChildTransform = m_SkillGrid.transform.GetChild(i);
            if (i < kList.Count)
            {
                ChildTransform.gameObject.SetActive(true);
                Tab_ShengLingLevelUp kData = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(kList[i]);
                // A missing table row leaves the child active with whatever it showed before.
                if (kData == null)
                {
                    continue;
                }

                //初始化图标
                Games.Item.CItem kItem = new Games.Item.CItem();
                kItem.ItemId = kData.ItemId;
                kItem.ItemCount = kData.ItemCount;
                kItem.ItemShowGetPath = false;
                UIItemCtrl kUIItemCtrl = CheckAndAddComp<UIItemCtrl>(ChildTransform.Find("SquareItemBig").gameObject);
                kUIItemCtrl.ChangeItem(kItem, m_BitNum);
                kUIItemCtrl.SetBtnOnClickNoneBtn();
                // The stage number is the last three digits of the row id, e.g. id 12003 gives 3.
                int nSkillStage = kData.Id % 1000;

                // 初始化技能名
                UILabel kLabel = ChildTransform.Find("Label").GetComponent<UILabel>();
                kLabel.text = StrDictionary.GetClientDictionaryString(1662365) + nSkillStage + StrDictionary.GetClientDictionaryString(1662366);
            }
            else
            {
                ChildTransform.gameObject.SetActive(false);
            }
        }

        // Repositions after toggling children so hidden ones leave no gaps, then resets the scroll
        // view to its start.
        m_SkillGrid.Reposition();
        m_SkillScrollView.ResetPosition();
    }

    private List<int> GetSkillList(List<int> vList)
    {
        List<int> kList = new List<int>();
        for (int i = 0; i < vList.Count; i++)
        {
            if (vList[i] != -1)
            {
                kList.Add(vList[i]);
            }
        }

        return kList;
    }



    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.TipShengLingSpecialSkillItem, true);
    }
}
