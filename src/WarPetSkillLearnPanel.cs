/*
 * Lists the war-pet skills a pet has not yet learned for one slot, shows the selected skill's
 * level-1 effect and cost, and sends the learn request. InitSkillItems filters the skill table and
 * lays the matches into low, middle and high quality grids. It reuses existing children before
 * instantiating the prefab and names each item with its skill ID. A click calls
 * OnAddSkillIconClick, which parses that name back into CurSelectSkillId. LearnBtnClick then sends
 * that ID with the pet guid and slot index stored by InitSkillItems.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class WarPetSkillLearnPanel : ComponentBase
{

    private WarPetData WarPetData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WarPetData;
        }
    }
    private UIGrid m_LowGrid;
    private UIGrid m_MiddleGrid;
    private UIGrid m_HighGrid;
    private GameObject m_SkillPrefab;
    private UIScrollView m_ScrollView;

    private UILabel m_SkillItemName;
    private UILabel m_SkillDesc;

    private GameObject m_SquareItem;
    private GameObject m_CanNotBtn;
    private GameObject m_LastSelectObj;
    private long CurSelectWarPetId;
    private int CurSelectSkillId;
    private int CurSelectIndex;
    private int m_BitNum;
    public override void Awake()
    {
        AttributeList list = GetAttrList();
        m_LowGrid = list.m_lstGameObj[0].GetComponent<UIGrid>();
        m_MiddleGrid = list.m_lstGameObj[1].GetComponent<UIGrid>();
        m_HighGrid = list.m_lstGameObj[2].GetComponent<UIGrid>();
        m_SkillPrefab = list.m_lstGameObj[3];
        m_ScrollView = list.m_lstGameObj[4].GetComponent<UIScrollView>();
        m_SquareItem = list.m_lstGameObj[5];
        m_CanNotBtn = list.m_lstGameObj[6];
        m_SkillItemName = list.m_lstLabel[0];
        m_SkillDesc = list.m_lstLabel[1];
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(LearnBtnClick));
        // m_BitNum is computed once here and passed to every UIItemCtrl.ChangeItem call for the
        // cost item.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11000);
    }

    public void InitSkillItems(long CurWarPetId,int Index)
    {
        // Hides every existing child first, so items left over from a longer earlier list stay
        // hidden; only the children reused below are turned back on.
        HideAllSkillItems();
        CurSelectWarPetId = CurWarPetId;
        CurSelectIndex = Index;
        List<Tab_WarPetSkill> AllSkills = DataInstance<Tab_WarPetSkill>.Instance.ListData;
        List<Tab_WarPetSkill> LeftShowSkills = new List<Tab_WarPetSkill>();
        //小技能过滤
        if (Index == 0)
        {
            // A level lookup of zero or more means the pet already has the skill, so it is
            // skipped. Index 0 keeps unlearned Type 1 skills, and any other Index keeps Type 2
            // skills.
            for (int i = 0; i < AllSkills.Count; ++i)
            {
                if (WarPetData.GetWarPetSkillLevelBySkillId(CurSelectWarPetId, AllSkills[i].ID) >= 0)
                {
                    //已经学过了的技能
                    continue;
                }

                if (AllSkills[i].Type == 1)
                {
                    LeftShowSkills.Add(AllSkills[i]);
                }
            }
        }
        else
        {
            for (int i = 0; i < AllSkills.Count; ++i)
            {
                if (WarPetData.GetWarPetSkillLevelBySkillId(CurSelectWarPetId, AllSkills[i].ID) >= 0)
                {
                    //已经学过了的技能
                    continue;
                }

                if (AllSkills[i].Type == 2)
                {
                    LeftShowSkills.Add(AllSkills[i]);
                }

            }
        }

        int m_LowLevelIndex = 0;
        int m_MidLevelIndex = 0;
        int m_HighLevelIndex = 0;
        GameObject skillItem = null;
        //创建技能Item
        for (int i = 0; i < LeftShowSkills.Count; ++i)
        {
            skillItem = null;
            // Quality 1, 2 and 3 map to the low, middle and high grids. Each grid's counter picks
            // the next child to reuse and also counts the items placed. A skill with any other
            // Quality gets no item and is not shown.
            switch (LeftShowSkills[i].Quality)
            {
                case 1:
                    if (m_LowLevelIndex < m_LowGrid.transform.childCount)
                    {
                        skillItem = m_LowGrid.transform.GetChild(m_LowLevelIndex).gameObject;
                    }
                    else
                    {
                        skillItem = GameObject.Instantiate(m_SkillPrefab, m_LowGrid.transform);
                    }
                    ++m_LowLevelIndex;
                    break;
                case 2:
                    if (m_MidLevelIndex < m_MiddleGrid.transform.childCount)
                    {
                        skillItem = m_MiddleGrid.transform.GetChild(m_MidLevelIndex).gameObject;
                    }
                    else
                    {
                        skillItem = GameObject.Instantiate(m_SkillPrefab, m_MiddleGrid.transform);
                    }
                    ++m_MidLevelIndex;
                    break;
                case 3:
                    if (m_HighLevelIndex < m_HighGrid.transform.childCount)
                    {
                        skillItem = m_HighGrid.transform.GetChild(m_HighLevelIndex).gameObject;
                    }
                    else
                    {
                        skillItem = GameObject.Instantiate(m_SkillPrefab, m_HighGrid.transform);
                    }
                    ++m_HighLevelIndex;
                    break;
            }

            if (skillItem != null)
            {
                // The item's name is the skill ID, which OnAddSkillIconClick parses back on click.
                skillItem.name = LeftShowSkills[i].ID.ToString();
                skillItem.SetActive(true);
                SetSkillItem(skillItem, LeftShowSkills[i]);
            }
        }
        
        int lowCount = m_LowLevelIndex;
        int midCount = m_MidLevelIndex;

        m_LowGrid.Reposition();
        m_MiddleGrid.Reposition();
        m_HighGrid.Reposition();



        // Each grid's parent sits below the one above it by ceil(count / 4) * 80 + 70. For
        // example, 5 low-quality items give ceil(1.25) = 2, so the middle grid sits 230 units
        // below the low grid's parent. The high grid is offset from the middle grid's new
        // position, so the middle grid must be placed first.
        m_MiddleGrid.transform.parent.localPosition = new Vector3(-140F, m_LowGrid.transform.parent.localPosition.y - (float)Math.Ceiling((lowCount / 4d)) * 80 -70, 0F);
        m_HighGrid.transform.parent.localPosition = new Vector3(-140F, m_MiddleGrid.transform.parent.localPosition.y - (float)Math.Ceiling((midCount / 4d)) * 80 - 70, 0F);

        // Selects the first listed child by default, looking at the low, middle and high grids in
        // that order. With none listed, no skill is selected, so the learn button sends no earlier
        // skill's id.
        if (lowCount > 0)
        {
            OnAddSkillIconClick(m_LowGrid.transform.GetChild(0).gameObject);
        }
        else if (midCount > 0)
        {
            OnAddSkillIconClick(m_MiddleGrid.transform.GetChild(0).gameObject);
        }
        else if (m_HighLevelIndex > 0)
        {
            OnAddSkillIconClick(m_HighGrid.transform.GetChild(0).gameObject);
        }
        else
        {
            CurSelectSkillId = -1;
        }
    }

    /// <summary>
    /// Items may be reused with components and handlers left from earlier calls. The drag component
    /// is therefore added only when missing, and onClick is cleared before adding the one handler;
    /// without the clear, each call would stack another handler.
    /// </summary>
    private void SetSkillItem(GameObject item,Tab_WarPetSkill warPetSkill)
    {
        if (item.GetComponent<UIDragScrollView>() == null)
        {
            item.AddComponent<UIDragScrollView>();
        }
        item.GetComponent<UIDragScrollView>().scrollView = m_ScrollView;
        UIButton button = item.GetComponent<UIButton>();
        button.onClick.Clear();
        button.onClick.Add(new EventDelegate(OnAddSkillIconClick, item));
        item.transform.Find("Mask").gameObject.SetActive(false);
        UIManager.SetSkillIcon(item.transform.Find("Icon").GetComponent<UISprite>(), warPetSkill.Icon);
        int skillId = WarPetData.GetWarPetSkillLevelBySkillId(CurSelectWarPetId, warPetSkill.ID);
        bool b = WarPetData.HaveSkillBook(warPetSkill.ID);
        // The mask is hidden first and shown again when the level lookup is not -1 or the player
        // holds no skill book for this skill.
        if (skillId != -1 || !b)
        {
            item.transform.Find("Mask").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Runs on a click and also from InitSkillItems for the default choice. A name that does not
    /// parse as an int leaves the selection and text unchanged, though the sound still plays.
    /// </summary>
    public void OnAddSkillIconClick(GameObject go)
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021, 1.0F);
        int SkillId = -1;
        if (int.TryParse(go.name, out SkillId))
        {
            if (m_LastSelectObj != null)
            {
                m_LastSelectObj.transform.Find("Select").gameObject.SetActive(false);
            }
            // Moves the Select highlight from the previous item to this one. m_LastSelectObj is
            // updated only at the end, after the text and cost are filled in.
            go.transform.Find("Select").gameObject.SetActive(true);
            CurSelectSkillId = SkillId;
            Tab_WarPetSkill skill = DataInstance<Tab_WarPetSkill>.Instance.GetDataById(SkillId);
            UIManager.SetLabel(m_SkillItemName, skill.Name + "  Lv.1");
            // The description uses the level-1 row, id SkillId * 1000 + 1. Parameters equal to -1
            // are not counted, and the count sets how many leading entries fill the format: a list
            // of 15, 30, -1 counts 2 and fills in 15 and 30. A count of 0 or above 3 leaves the
            // description empty.
            Tab_WarPetSkillLevelUp LevelUp1 = DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(SkillId * 1000 + 1);
            int MaxLevel = 0;
            for (int i = 0; i < LevelUp1.DescParamList.Count; ++i)
            {
                if (LevelUp1.DescParamList[i] != -1)
                {
                    ++MaxLevel;
                }
            }

            string descText = "";
            switch (MaxLevel)
            {
                case 1:

                    descText = StrDictionary.GetClientDictionaryString(skill.SkillDesc,  LevelUp1.DescParamList[0]);
                    break;
                case 2:
                    descText = StrDictionary.GetClientDictionaryString(skill.SkillDesc, LevelUp1.DescParamList[0], LevelUp1.DescParamList[1]);
                    break;
                case 3:
                    descText = StrDictionary.GetClientDictionaryString(skill.SkillDesc, LevelUp1.DescParamList[0], LevelUp1.DescParamList[1], LevelUp1.DescParamList[2]);
                    break;
            }

            UIManager.SetLabel(m_SkillDesc, descText);

            Games.Item.CItem HaveItem = new Games.Item.CItem();
            HaveItem.ItemId = LevelUp1.CostItemId;

            UIItemCtrl saleItemCtrl = CheckAndAddComp<UIItemCtrl>(m_SquareItem, true);
            saleItemCtrl.ChangeItem(HaveItem, m_BitNum);
            saleItemCtrl.SetBtnOnClickNoneBtn();

            // The can-not button is hidden here and shown again, together with the add sprite,
            // only when the backpack holds fewer than CostItemNum of the cost item. The count
            // label uses a different dictionary string in each case.
            m_CanNotBtn.SetActive(false);

            int haveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(LevelUp1.CostItemId);
            if (haveCount >= LevelUp1.CostItemNum)
            {
                saleItemCtrl.m_AddSprite.SetActive(false);
                UIManager.SetLabel(saleItemCtrl.m_ItemCount, StrDictionary.GetClientDictionaryString(30008033, haveCount, LevelUp1.CostItemNum));

            }
            else
            {
                m_CanNotBtn.SetActive(true);
                saleItemCtrl.m_AddSprite.SetActive(true);
                UIManager.SetLabel(saleItemCtrl.m_ItemCount, StrDictionary.GetClientDictionaryString(30008034, haveCount, LevelUp1.CostItemNum));
            }
            m_LastSelectObj = go;

        }
    }

    /// <summary>
    /// Deactivates the children of all three grids without destroying them, so InitSkillItems can
    /// reuse them.
    /// </summary>
    public void HideAllSkillItems()
    {
        for (int i = 0; i < m_HighGrid.transform.childCount; ++i)
        {
            m_HighGrid.transform.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < m_MiddleGrid.transform.childCount; ++i)
        {
            m_MiddleGrid.transform.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < m_LowGrid.transform.childCount; ++i)
        {
            m_LowGrid.transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    void LearnBtnClick()
    {
        // Learning is refused with a tip when the selected pet is the one currently shown.
        if (ObjManager.GetInstance().MainPlayer.ShowWarPetId == CurSelectWarPetId)
        {
            MessageTipManager.ShowTips(30008088);
            return;
        }

        // The request carries the pet guid, the selected skill ID and the slot index as Component,
        // and the panel closes itself right after sending.
        CG_WarPetSkillLevelUp ask = new CG_WarPetSkillLevelUp();
        ask.Guid = CurSelectWarPetId;
        ask.SkillId = CurSelectSkillId;
        ask.Component = CurSelectIndex;
        NetworkSystem.Instance.SendMessage(ask);
        this.gameObject.SetActive(false);
    }
}
