/*
 * Drives one war-pet skill slot in a list and switches it between three looks: an unlocked skill
 * with icon and level, an empty slot that can be filled, and a locked slot that shows its required
 * level. Init must run first, because it looks up the child objects that every other method shows
 * or hides; after that, SetUnLock, SetCanUnLock or SetLock picks the look.
 */
using Shark;
using System.Text;
using UnityEngine;

public class WarPetSkillItem : ComponentBase
{
    public UISprite skillIcon;
    private UILabel level;
    private GameObject lockIcon;
    public GameObject addIcon;
    public GameObject redPoint;

    public bool isUnLock = false;

    public void Init(int index)
    {
        // Finds the Icon, Level, LockIcon, AddIcon and RedPoint children and renames the icon and
        // add-icon objects to the slot index, so both carry it as their names.
        skillIcon = transform.Find("Icon").gameObject.GetComponent<UISprite>();
        skillIcon.gameObject.name = index.ToString();
        level = transform.Find("Level").gameObject.GetComponent<UILabel>();
        lockIcon = transform.Find("LockIcon").gameObject;
        addIcon = transform.Find("AddIcon").gameObject;
        addIcon.gameObject.name = index.ToString();
        redPoint = transform.Find("RedPoint").gameObject;
    }

    public void SetUnLock(SMDWarPetSkillData data, long guid)
    {
        // isUnLock is set to true only here; SetCanUnLock and SetLock leave it as it was.
        isUnLock = true;
        skillIcon.gameObject.SetActive(true);
        addIcon.gameObject.SetActive(false);
        lockIcon.gameObject.SetActive(false);
        Tab_WarPetSkill skilldata = DataInstance<Tab_WarPetSkill>.Instance.GetDataById(data.SkillTabId);
        UIManager.SetSkillIcon(skillIcon.GetComponent<UISprite>(), skilldata.Icon);
        // For the pet currently shown, the label adds TalentAddLevel to the learned level, so
        // level 3 with 2 talent levels reads Lv.5; any other pet shows the plain level.
        if (ObjManager.GetInstance().MainPlayer.ShowWarPetId == guid)
        {
            StringBuilder builder = MyStrBuilder.Get();
            builder.Append("[DCE3EC]Lv.");
            builder.Append(data.Level + data.TalentAddLevel);
            string desc = builder.ToString();
            MyStrBuilder.Recycle(builder);
            UIManager.SetLabel(level, desc);

            if (data.Level < skilldata.MaxLevel)
            {
                // The next-level cost row has id SkillTabId * 1000 + Level + 1, so skill 12 at
                // level 3 reads row 12004. The red point lights when the backpack holds at least
                // CostItemNum of its cost item. This method only turns the red point on, never
                // off.
                Tab_WarPetSkillLevelUp tabdata = DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(data.SkillTabId * 1000 + data.Level + 1);
                if (tabdata != null)
                {
                    if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabdata.CostItemId) >= tabdata.CostItemNum)
                    {
                        redPoint.SetActive(true);
                    }
                }
            }
        }
        else
        {
            StringBuilder builder = MyStrBuilder.Get();
            builder.Append("[DCE3EC]Lv.");
            builder.Append(data.Level);
            string desc = builder.ToString();
            MyStrBuilder.Recycle(builder);
            UIManager.SetLabel(level, desc);
        }
    }

    public void SetRedPointOfLearSkillToShowWarPetId(bool b)
    {
        redPoint.SetActive(b);
    }

    public void SetCanUnLock()
    {
        skillIcon.gameObject.SetActive(false);
        addIcon.gameObject.SetActive(true);
        lockIcon.gameObject.SetActive(false);
        UIManager.SetLabel(level, StrDictionary.GetClientDictionaryString(30008023));
    }

    public void SetLock(Tab_WarPetSkillLimit warPetSkillLimit)
    {
        skillIcon.gameObject.SetActive(false);
        addIcon.gameObject.SetActive(false);
        lockIcon.gameObject.SetActive(true);
        UIManager.SetLabel(level, StrDictionary.GetClientDictionaryString(30008024, warPetSkillLimit.LimitLevel));
    }

}
