/*
 * Fills a grid of child slots with the passive skills whose UnLockLevel is at most nTotalLvl,
 * ordered by ascending UnLockLevel. Each qualifying skill takes the next child and gets a
 * TeZhiSkillItem. Children beyond the skill count are hidden, and skills beyond the child count
 * are not shown.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class TeZhiSkillTip : ComponentBase
{

    GameObject m_SkillRoot;
    Transform m_SkillRootTr;

    public void InitTiZhiSkill(int nTotalLvl)
    {
        // The grid is looked up once and cached for later calls.
        if (m_SkillRoot == null)
        {
            m_SkillRoot = transform.Find("AttrList/Grid").gameObject;
            m_SkillRootTr = m_SkillRoot.transform;
        }
        List<Tab_XingHunTeZhiPassiveSkill> skillDataList = new List<Tab_XingHunTeZhiPassiveSkill>();
        List<Tab_XingHunTeZhiPassiveSkill> allSkillDataList = DataInstance<Tab_XingHunTeZhiPassiveSkill>.Instance.ListData;
        for(int i = 0;i < allSkillDataList.Count;i ++)
        {
            Tab_XingHunTeZhiPassiveSkill data = allSkillDataList[i];
            if (data.UnLockLevel > nTotalLvl)
            {
                continue;
            }
            skillDataList.Add(data);
        }
        // The comparison subtracts unlock levels, which gives ascending order. List.Sort is not
        // stable, so skills with equal levels may appear in any order.
        skillDataList.Sort((left, right) => { return left.UnLockLevel - right.UnLockLevel; });
        for (int i = 0; i < m_SkillRootTr.childCount; i++)
        {
            GameObject itemObj = m_SkillRootTr.GetChild(i).gameObject;

            if (i < skillDataList.Count)
            {
                itemObj.SetActive(true);
                TeZhiSkillItem ctrl = this.CheckAndAddComp<TeZhiSkillItem>(itemObj, true);
                ctrl.InitItem(skillDataList[i]);
            }
            else
            {
                itemObj.SetActive(false);
            }

        }

    }
}
