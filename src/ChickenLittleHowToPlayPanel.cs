/*
 * Help panel with an eagle tab and a chicken tab, each listing skills taken from a role base
 * attribute row: 501 for the chicken and 503 for the eagle. Awake binds the widgets, selects the
 * eagle tab and fills both skill lists once. Tab clicks swap which panel is visible. A skill click
 * reads the skill id stored in the BG node's name and opens a tip at that node's position.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;
using UnityEngine.EventSystems;

public class ChickenLittleHowToPlayPanel : ComponentBase
{
    #region 组件
    private GameObject m_eaglePanel;
    private GameObject m_chickenPanel;
    private Transform m_eagleSkillList;
    private Transform m_chickenSkillList;
    private UIButton m_eagleTab;
    private UIButton m_chickenTab;
    #endregion

    /// <summary>
    /// Ids used to look up the role rows and the skill-display ids that replace slot 0 of each
    /// role's skill list.
    /// </summary>
    private const int ChickRoleBaseAttrId = 501; //小鸡roleBaseAttrID
    private const int EagleRoleBaseAttrId = 503; //猎鹰roleBaseAttrID
    private const int ChickenPuGongShowId = 2201006; //小鸡普通技能展示ID
    private const int EaglePuGongShowId = 2202006; //猎鹰普通技能展示ID
    private void GetAttr()
    {
        AttributeList attr = GetAttrList();
        m_eaglePanel = attr.m_lstGameObj[0];
        m_chickenPanel = attr.m_lstGameObj[1];
        m_eagleSkillList = attr.m_lstGameObj[2].transform;
        m_chickenSkillList = attr.m_lstGameObj[3].transform;
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickCloseBtn));
        m_eagleTab = attr.m_lstUIButton[1];
        m_eagleTab.onClick.Add(new EventDelegate(OnClickEagleTab));
        m_chickenTab = attr.m_lstUIButton[2];
        m_chickenTab.onClick.Add(new EventDelegate(OnClickChickenTab));
    }

    public override void Awake()
    {
        GetAttr();
        InitPanel();
    }

    private void InitPanel()
    {
        SwitchEaglePanel();
        SetTargetSkills(ChickRoleBaseAttrId, m_chickenSkillList);
        SetTargetSkills(EagleRoleBaseAttrId, m_eagleSkillList);
    }

    /// <summary>
    /// Builds the display id list by skipping ids of 0 or less. The id in slot 0 is replaced by the
    /// role's show id, 2201005 becomes 2201002, and the eagle gets three fixed ids appended.
    /// Example for the chicken: [a, 2201005, 0, b] gives [2201006, 2201002, b]. If the role row is
    /// missing, nothing is changed.
    /// </summary>
    private void SetTargetSkills(int roleBaseId, Transform skillRoot)
    {
        Tab_RoleBaseAttr tabData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(roleBaseId);
        if (tabData != null)
        {
            List<int> targetSkills = new List<int>();
            for (int i = 0; i < tabData.SkillIdList.Count; i++)
            {
                if (tabData.SkillIdList[i] > 0)
                {
                    if (i == 0) //普通攻击替换为技能展示表ID
                    {
                        if (roleBaseId == EagleRoleBaseAttrId)
                        {
                            targetSkills.Add(EaglePuGongShowId);
                        }
                        else
                        {
                            targetSkills.Add(ChickenPuGongShowId);
                        }
                    }
                    else
                    {
                        if (tabData.SkillIdList[i] == 2201005)
                        {
                            targetSkills.Add(2201002);
                        }
                        else
                        {
                            targetSkills.Add(tabData.SkillIdList[i]);
                        }
                    }
                }
            }
            
            if (roleBaseId == EagleRoleBaseAttrId)
            {
                targetSkills.Add(2202002); //猎鹰蓬头垢面技能
                targetSkills.Add(2202003); //猎鹰暗之吞噬
                targetSkills.Add(2202004); //猎鹰搏击长空
            }
            
            for (int i = 0; i < skillRoot.childCount; i++)
            {
                Transform item = skillRoot.GetChild(i);
                // Children beyond the list length are hidden, and skills beyond the child count
                // are not shown. Example: 3 ids with 5 children hide the last two.
                if (i + 1 > targetSkills.Count)
                {
                    item.gameObject.SetActive(false);
                }
                else
                {
                    item.gameObject.SetActive(true);
                    Tab_SkillEx skillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(targetSkills[i]);
                    if (skillData != null)
                    {
                        Transform tempTrans = item.Find("SkillIcon");
                        if (tempTrans != null)
                        {
                            UIManager.SetSkillIcon(tempTrans.GetComponent<UISprite>(), skillData.Icon);
                        }

                        tempTrans = item.Find("Name");
                        if (tempTrans != null)
                        {
                            tempTrans.GetComponent<UILabel>().text = skillData.Name;
                        }

                        tempTrans = item.Find("BG");
                        if (tempTrans != null)
                        {
                            // Renaming BG to the skill id is how OnClickSkill learns which skill
                            // was clicked.
                            tempTrans.name = skillData.SkillExID.ToString();
                            UIEventListener.Get(tempTrans.gameObject).onClick = OnClickSkill;
                        }
                    }
                }
            }
        }
    }

    private void OnClickSkill(GameObject go)
    {
        int skillId = -1;
        // A BG name that is not numeric, such as one never renamed because its skill row was
        // missing, makes the click do nothing.
        if (!int.TryParse(go.name, out skillId))
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Converts the node's world position into the first UIRoot's local space, which is where
        // the tip is placed.
        Vector3 globalPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowChickenLittleSkillTips(SkillTipType.ChickenLittleSkill, globalPos, skillId);
    }

    private void OnClickEagleTab()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        SwitchEaglePanel();
    }

    private void SwitchEaglePanel()
    {
        m_eaglePanel.SetActive(true);
        m_chickenPanel.SetActive(false);
        // The selected tab's button is disabled and the other is enabled, so only the unselected
        // tab reacts to clicks. OnClickChickenTab does the mirror image inline.
        m_eagleTab.enabled = false;
        m_chickenTab.enabled = true;
        SetTabState(m_eagleTab.transform, true);
        SetTabState(m_chickenTab.transform, false);
    }

    private void OnClickChickenTab()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_eaglePanel.SetActive(false);
        m_chickenPanel.SetActive(true);
        m_eagleTab.enabled = true;
        m_chickenTab.enabled = false;
        SetTabState(m_eagleTab.transform, false);
        SetTabState(m_chickenTab.transform, true);
    }

    private void SetTabState(Transform targetTrans, bool isSelect)
    {
        // Normal shows for an unselected tab and Select for a selected one.
        Transform tempTrans = targetTrans.Find("Normal");
        if (tempTrans != null)
        {
            tempTrans.gameObject.SetActive(!isSelect);
        }

        tempTrans = targetTrans.Find("Select");
        if (tempTrans != null)
        {
            tempTrans.gameObject.SetActive(isSelect);
        }
    }

    private void OnClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.ChickenLittleHowToPlay);
    }
}
