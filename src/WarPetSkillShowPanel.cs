/*
 * Builds a war pet skill catalogue from every Tab_WarPetSkill row, putting Type 1 skills in the
 * active grid and Type 2 in the passive grid and skipping other types. Clicking an item shows its
 * name and two descriptions, one formatted with its level 1 parameters and one with its MaxLevel
 * parameters. The two tab handlers swap which scroll view is visible and select the first item of
 * that grid.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;


public class WarPetSkillShowPanel : ComponentBase
{ 
    /// <summary>
    /// Set by Init; Init instantiates new items on every call without reusing existing children.
    /// </summary>
    public bool AlreadyInit = false;
    
    private GameObject m_ActiveTabBtn1;
    private GameObject m_ActiveTabBtn2;
    private GameObject m_PassiveBtn1;
    private GameObject m_PassiveBtn2;

    private UIScrollView m_ActiveSc;
    private UIGrid m_ActiveGird;
    private UIScrollView m_PassiveSc;
    private UIGrid m_PassiveGird;

    private GameObject m_SkillPrefab;
    
    private UILabel m_SkillName;
    private UILabel m_SkillDesc1;
    private UILabel m_SkillDesc2;

    public override void Awake()
    {
        AttributeList attributeList = GetAttrList();
        
        m_ActiveTabBtn1 = attributeList.m_lstGameObj[0];
        m_ActiveTabBtn2 = attributeList.m_lstGameObj[1];
        m_PassiveBtn1 = attributeList.m_lstGameObj[2];
        m_PassiveBtn2 = attributeList.m_lstGameObj[3];

        m_ActiveSc = attributeList.m_lstGameObj[4].GetComponent<UIScrollView>();
        m_ActiveGird = attributeList.m_lstGameObj[5].GetComponent<UIGrid>();
        m_PassiveSc = attributeList.m_lstGameObj[6].GetComponent<UIScrollView>();
        m_PassiveGird = attributeList.m_lstGameObj[7].GetComponent<UIGrid>();
        
        m_SkillPrefab = attributeList.m_lstGameObj[8];
        
        m_SkillName = attributeList.m_lstLabel[0];
        m_SkillDesc1 = attributeList.m_lstLabel[1];
        m_SkillDesc2 = attributeList.m_lstLabel[2];

        // Button 0 opens the active tab and button 1 the passive tab.
        attributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(ActiveTabBtn1OnClick));
        attributeList.m_lstUIButton[1].onClick.Add(new EventDelegate(PassiveTabBtnOnClick));

    }

    public void Init()
    {
        AlreadyInit = true;
        List<Tab_WarPetSkill> datas = DataInstance<Tab_WarPetSkill>.Instance.ListData;
        GameObject createItem = null;
        for (int i = 0; i < datas.Count; i++)
        {
            createItem = null;
            switch (datas[i].Type)
            {
                case 1:
                    createItem = Object.Instantiate(m_SkillPrefab, m_ActiveGird.transform);
                    break;
                case 2:
                    createItem = Object.Instantiate(m_SkillPrefab, m_PassiveGird.transform);
                    break;
            }

            if (createItem != null)
            {
                // The item name is the skill id, which ShowSkillIconClick parses back.
                createItem.name = datas[i].ID.ToString();
                createItem.SetActive(true);
                SetSkillItem(createItem, datas[i]);
            }
        }
        
        m_ActiveGird.Reposition();
        m_PassiveGird.Reposition();

        ShowDefaultSkill();
    }

    public void ShowDefaultSkill()
    {
        // ActiveTabBtn1OnClick already selects the first active item when there is one; the call
        // below selects it again.
        ActiveTabBtn1OnClick();
        if (m_ActiveGird.transform.childCount > 0)
        {
            ShowSkillIconClick(m_ActiveGird.transform.GetChild(0).gameObject);
        }
    }

    public void SetSkillItem(GameObject item, Tab_WarPetSkill warPetSkill)
    {
        if (item.GetComponent<UIDragScrollView>() == null)
        {
            item.AddComponent<UIDragScrollView>();
        }

        // Drags on each item scroll the view of its own tab.
        switch (warPetSkill.Type)
        {
            case 1:
                item.GetComponent<UIDragScrollView>().scrollView = m_ActiveSc;
                break;
            case 2:
                item.GetComponent<UIDragScrollView>().scrollView = m_PassiveSc;
                break;
        }

        UIManager.SetSkillIcon(item.transform.Find("Icon").GetComponent<UISprite>(), warPetSkill.Icon, 0);
        UIButton btn = item.GetComponent<UIButton>();
        // Cleared first so an item passed in twice keeps one click handler, registered with the
        // item itself.
        btn.onClick.Clear();
        item.GetComponent<UIButtonScale>().enabled = true;
        btn.onClick.Add(new EventDelegate(ShowSkillIconClick, item));
    }

    private GameObject m_LastSelect;
    
    private void ShowSkillIconClick(GameObject go)
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021, 1);

        int skillId;
        // Items whose name does not parse as an int are ignored.
        if (int.TryParse(go.name, out skillId))
        {
            if (m_LastSelect != null)
            {
                m_LastSelect.gameObject.transform.Find("Select").gameObject.SetActive(false);
            }
            
            go.transform.Find("Select").gameObject.SetActive(true);
            
            Tab_WarPetSkill warPetSkill = DataInstance<Tab_WarPetSkill>.Instance.GetDataById(skillId);
            UIManager.SetLabel(m_SkillName, warPetSkill.Name);

            // Level rows are keyed as skillId * 1000 + level: skill 12 gives 12001 for level 1
            // and, with MaxLevel 5, 12005 for the top level.
            Tab_WarPetSkillLevelUp firstLevel =
                DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(skillId * 1000 + 1);
            // Entries not equal to -1 are counted, then that many leading entries are passed in
            // order; [30, 5, -1] gives 2 and formats with 30 and 5. A count of 0 or above 3 leaves
            // the description empty.
            int firstValideParamCount = 0;
            for (int j = 0; j < firstLevel.DescParamList.Count; j++)
            {
                if (firstLevel.DescParamList[j] != -1)
                {
                    firstValideParamCount ++;
                }
            }

            string firstDesc = "";
            switch (firstValideParamCount)
            {
                case 1:
                    firstDesc = StrDictionary.GetClientDictionaryString(warPetSkill.SkillDesc, firstLevel.DescParamList[0]);
                    break;
                case 2:
                    firstDesc = StrDictionary.GetClientDictionaryString(warPetSkill.SkillDesc, firstLevel.DescParamList[0], firstLevel.DescParamList[1]);
                    break;
                case 3:
                    firstDesc = StrDictionary.GetClientDictionaryString(warPetSkill.SkillDesc, firstLevel.DescParamList[0], firstLevel.DescParamList[1], firstLevel.DescParamList[2]);
                    break;
            }

            // Same formatting as above, using the MaxLevel row.
            Tab_WarPetSkillLevelUp lastLevel =
                DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(skillId * 1000 + warPetSkill.MaxLevel);
            int lastValideParamCount = 0;
            for (int j = 0; j < lastLevel.DescParamList.Count; j++)
            {
                if (lastLevel.DescParamList[j] != -1)
                {
                    lastValideParamCount ++;
                }
            }

            string lastDesc = "";
            switch (lastValideParamCount)
            {
                case 1:
                    lastDesc = StrDictionary.GetClientDictionaryString(warPetSkill.SkillDesc, lastLevel.DescParamList[0]);
                    break;
                case 2:
                    lastDesc = StrDictionary.GetClientDictionaryString(warPetSkill.SkillDesc, lastLevel.DescParamList[0], lastLevel.DescParamList[1]);
                    break;
                case 3:
                    lastDesc = StrDictionary.GetClientDictionaryString(warPetSkill.SkillDesc, lastLevel.DescParamList[0], lastLevel.DescParamList[1], lastLevel.DescParamList[2]);
                    break;
            }
            UIManager.SetLabel(m_SkillDesc1, firstDesc);
            UIManager.SetLabel(m_SkillDesc2, lastDesc);

            m_LastSelect = go;
        }
    }
    
    /// <summary>
    /// Hides ActiveTabBtn1, shows ActiveTabBtn2 and the reverse for the passive pair, shows only
    /// the active scroll view, then selects its first item.
    /// </summary>
    public void ActiveTabBtn1OnClick()
    {
        m_ActiveTabBtn1.SetActive(false);
        m_ActiveTabBtn2.SetActive(true);
        m_PassiveBtn1.SetActive(true);
        m_PassiveBtn2.SetActive(false);
        
        m_ActiveSc.gameObject.SetActive(true);
        m_PassiveSc.gameObject.SetActive(false);

        if (m_ActiveGird.transform.childCount > 0)
        {
            ShowSkillIconClick(m_ActiveGird.GetChild(0).gameObject);
        }
    }

    public void PassiveTabBtnOnClick()
    {
        m_ActiveTabBtn1.SetActive(true);
        m_ActiveTabBtn2.SetActive(false);
        m_PassiveBtn1.SetActive(false);
        m_PassiveBtn2.SetActive(true);
        
        m_ActiveSc.gameObject.SetActive(false);
        m_PassiveSc.gameObject.SetActive(true);

        if (m_PassiveGird.transform.childCount > 0)
        {
            ShowSkillIconClick(m_PassiveGird.GetChild(0).gameObject);
        }
    }
}
