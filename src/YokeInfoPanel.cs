/*
 * Lists the bond entries (Tab_HunJiangJiBanBase rows) that include one star-soul unit id, split
 * into an unlocked grid and a locked grid inside one scroll view. OnShow arrives through
 * Event_SendParagmaTokeInfo while the panel is enabled and stores the id. It then collects every
 * row whose HunJiangIDList contains that id, reorders the rows into m_NewStarSoulYokeList with the
 * unlocked count in m_UnlockYokeNum, and fills both grids. SetYokeInfoUnit draws each cell's name,
 * required units, level attributes and skill icons. Grid children are reused across shows, and
 * surplus ones are hidden and renamed "-1".
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using Shark;
using Games;

class YokeInfoPanel : ComponentBase
{
    /// <summary>
    /// Matching rows in table order, rebuilt on each show.
    /// </summary>
    List<Tab_HunJiangJiBanBase> m_StarSoulYokeList = null;
    /// <summary>
    /// The same rows reordered: fully fielded unlocked rows first, then other unlocked rows, then
    /// locked rows.
    /// </summary>
    List<Tab_HunJiangJiBanBase> m_NewStarSoulYokeList = null;
    /// <summary>
    /// Number of leading unlocked entries in m_NewStarSoulYokeList; every index at or above it is a
    /// locked entry.
    /// </summary>
    int m_UnlockYokeNum = 0;

    /// <summary>
    /// Gets a new entry for each skill cell built on any show; OnCloseBtnClick scans it to see
    /// whether a tip is open.
    /// </summary>
    List<JiBanSkill> skillList = new List<JiBanSkill>();

    UIGrid m_UnlockYokeGrid = null;
    GameObject m_UnlockYokeUnit = null;
    GameObject m_LockYokeTipsLabel = null;
    UIGrid m_LockYokeGrid = null;
    GameObject m_LockYokeUnit = null;
    GameObject m_UnLockYokeTipsLabel = null;
    GameObject m_LockYokeLabel = null;
    UIScrollView m_YokeScrollView = null;
    GameObject m_UnlockYokeSkillUnit = null;

    int CurId;

    StarSoulData StarSoulData
    {
        get { return GameManager.gameManager.PlayerDataPool.StarSoulData; }
    }

    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    public override void OnEnable()
    {
        base.OnEnable();
        // Registering here and unregistering in OnDisable means the panel only reacts to the event
        // while it is active; Awake calls OnEnable itself.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SendParagmaTokeInfo, OnShow);
    }

    public override void OnDisable()
    {
        base.OnDisable();
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SendParagmaTokeInfo, OnShow);
    }

    void InitAttr()
    {
        m_StarSoulYokeList = new List<Tab_HunJiangJiBanBase>();
        m_NewStarSoulYokeList = new List<Tab_HunJiangJiBanBase>();
        AttributeList tAttrList = GetAttrList();
        List<GameObject> tGameObjArr = tAttrList.m_lstGameObj;

        // These indices follow the fixed order of the prefab's attribute list.
        m_YokeScrollView = tGameObjArr[0].GetComponent<UIScrollView>();
        m_LockYokeLabel = tGameObjArr[1];
        m_UnlockYokeGrid = tGameObjArr[2].GetComponent<UIGrid>();
        m_UnlockYokeUnit = tGameObjArr[3];
        m_LockYokeGrid = tGameObjArr[4].GetComponent<UIGrid>();
        m_LockYokeUnit = tGameObjArr[5];
        m_UnlockYokeSkillUnit = tGameObjArr[6];
        m_LockYokeTipsLabel = tGameObjArr[7];
        m_UnLockYokeTipsLabel = tGameObjArr[8];

        tAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    public void OnShow(int nCurId)
    {
        // The ordered list and m_UnlockYokeNum must be rebuilt before SetYokeInfoPanel reads them.
        CurId = nCurId;
        SetStarSoulYokeList();
        SetYokeInfoPanel();
    }

    void SetStarSoulYokeList()//组织位置
    {
        // With a negative id the previous lists are kept, and the panel is redrawn from them.
        if (CurId < 0)
        {
            return;
        }

        m_StarSoulYokeList.Clear();
        List<Tab_HunJiangJiBanBase> tTabHunJiangJiBanBaseList = DataInstance<Tab_HunJiangJiBanBase>.Instance.ListData;
        for (int i = 0; i < tTabHunJiangJiBanBaseList.Count; i++)
        {
            Tab_HunJiangJiBanBase tData = tTabHunJiangJiBanBaseList[i];
            for (int j = 0; j < tData.HunJiangIDList.Count; j++)
            {
                if (tData.HunJiangIDList[j] == CurId)
                {
                    m_StarSoulYokeList.Add(tData);
                    // Breaking after the first hit means a row that lists CurId twice is still
                    // added only once.
                    break;
                }
            }
        }

        SetStarSoulYokeListOrder(m_StarSoulYokeList);
    }

    void SetYokeInfoPanel()
    {
        //UnlockYokeList
        int index = 0;
        GameObject tPreUnit = null;
        for (int i = 0; i < m_UnlockYokeNum; i++)
        {
            // This guard stops the unlocked loop from indexing past the ordered list.
            if (m_UnlockYokeNum > m_NewStarSoulYokeList.Count)
            {
                return;
            }

            GameObject tUnit = null;
            Tab_HunJiangJiBanBase tData = m_NewStarSoulYokeList[i];
            // An existing grid child is reused when there is one; otherwise a copy of the template
            // is created under the grid.
            if (index < m_UnlockYokeGrid.transform.childCount)
            {
                tUnit = m_UnlockYokeGrid.transform.GetChild(i).gameObject;
            }

            if (tUnit == null)
            {
                tUnit = GameObject.Instantiate(m_UnlockYokeUnit, m_UnlockYokeGrid.transform) as GameObject;
            }

            index++;
            // Each cell is named after its row ID; hidden leftovers are named "-1" below.
            tUnit.name = tData.ID.ToString();
            tUnit.SetActive(true);
            SetYokeInfoUnit(tUnit.transform, tData);
            tPreUnit = tUnit;
        }

        // The tips label is shown only when there are no unlocked entries.
        if (index > 0)
        {
            m_LockYokeTipsLabel.gameObject.SetActive(false);
        }
        else
        {
            m_LockYokeTipsLabel.gameObject.SetActive(true);
        }

        for (int i = index; i < m_UnlockYokeGrid.transform.childCount; i++)
        {
            Transform trans = m_UnlockYokeGrid.transform.GetChild(i);
            trans.gameObject.SetActive(false);
            trans.name = "-1";
        }

        // Reposition runs after children are shown or hidden, so the grid lays out only the active
        // cells.
        m_UnlockYokeGrid.Reposition();

        //LockYokeList
        int bIndex = 0;
        // Locked entries are the tail of the ordered list, starting at m_UnlockYokeNum.
        for (int i = m_UnlockYokeNum; i < m_NewStarSoulYokeList.Count; i++)
        {
            GameObject tUnit = null;
            Tab_HunJiangJiBanBase tData = m_NewStarSoulYokeList[i];
            if (bIndex < m_LockYokeGrid.transform.childCount)
            {
                tUnit = m_LockYokeGrid.transform.GetChild(bIndex).gameObject;
            }

            if (tUnit == null)
            {
                tUnit = GameObject.Instantiate(m_LockYokeUnit, m_LockYokeGrid.transform) as GameObject;
            }

            bIndex++;
            tUnit.name = tData.ID.ToString();
            tUnit.SetActive(true);
            SetYokeInfoUnit(tUnit.transform, tData);
        }

        // Same rule as above for the locked grid's tips label.
        if (bIndex > 0)
        {
            m_UnLockYokeTipsLabel.gameObject.SetActive(false);
        }
        else
        {
            m_UnLockYokeTipsLabel.gameObject.SetActive(true);
        }

        for (int i = bIndex; i < m_LockYokeGrid.transform.childCount; i++)
        {
            Transform trans = m_LockYokeGrid.transform.GetChild(i);
            trans.gameObject.SetActive(false);
            trans.name = "-1";
        }

        m_LockYokeGrid.Reposition();

        //position
        if (tPreUnit == null)
        {
            m_LockYokeLabel.transform.localPosition = new Vector3(-204.0f, 40.0f, 0f);
        }
        else
        {
            m_LockYokeLabel.transform.localPosition = tPreUnit.transform.localPosition + new Vector3(-204.0f, -150f, 0f);
        }

        // Scroll position and clip offset are reset so every show starts at the top.
        m_YokeScrollView.ResetPosition();
        m_YokeScrollView.transform.localPosition = new Vector3(0.0f, -5.0f, 0f);
        m_YokeScrollView.gameObject.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
    }

    void SetYokeInfoUnit(Transform trans, Tab_HunJiangJiBanBase vData)
    {
        if (vData == null)
        {
            return;
        }

        UILabel tLabel = null;
        // A null unit means the player has no record for this bond; the three cases choose
        // different dictionary formats, and the two non-null cases also pass the unit's level.
        SMDHunJiangJiBanUnit unit = StarSoulData.GetYokeUnit(vData.ID);
        Transform child = trans.Find("Name");
        if (child != null)
        {
            tLabel = child.GetComponent<UILabel>();
            string strName = null;
            if (unit == null)
            {
                strName = StrDictionary.GetClientDictionaryString(2001093, ChatTool.SetTextColor(ColorManager.ItemQualityColor[vData.Quality], vData.Name));
            }
            else if (unit.IsAllIn)
            {
                strName = StrDictionary.GetClientDictionaryString(2001094, ChatTool.SetTextColor(ColorManager.ItemQualityColor[vData.Quality], vData.Name), unit.Level);
            }
            else
            {
                strName = StrDictionary.GetClientDictionaryString(2001095, ChatTool.SetTextColor(ColorManager.ItemQualityColor[vData.Quality], vData.Name), unit.Level);
            }

            UIManager.SetLabel(tLabel, strName);
        }

        child = trans.Find("Need");
        if (child != null)
        {
            tLabel = child.GetComponent<UILabel>();
            StringBuilder tStr = new StringBuilder();
            Tab_StarSoulUnitBase tStarSoulUnitBase = null;
            int tKey = -1;

            // Only positive ids are listed. Unit qualities 1 to 6 each choose a dictionary key
            // that wraps the unit name, and each name is followed by a separator.
            for (int i = 0; i < vData.HunJiangIDList.Count; i++)
            {
                if (vData.HunJiangIDList[i] > 0)
                {
                    tStarSoulUnitBase = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(vData.HunJiangIDList[i]);
                    if (tStarSoulUnitBase == null)
                    {
                        continue;
                    }

                    switch (tStarSoulUnitBase.Quality)
                    {
                        case 1: tKey = 2001201; break;
                        case 2: tKey = 2001202; break;
                        case 3: tKey = 2001203; break;
                        case 4: tKey = 2001204; break;
                        case 5: tKey = 2001205; break;
                        case 6: tKey = 2001206; break;
                    }

                    tStr.Append(StrDictionary.GetClientDictionaryString(tKey, tStarSoulUnitBase.Name) + "、");
                }
            }

            // Drops the trailing separator added after the last name.
            tStr.Remove(tStr.Length - 1, 1);
            UIManager.SetLabel(tLabel, StrDictionary.GetClientDictionaryString(2001096, tStr.ToString()));
        }

        child = trans.Find("Attr");
        if (child != null)
        {
            // Without a player unit, the level 1 attributes are shown.
            int tLevel = 1;
            bool bIsAllin = false;
            if (unit != null)
            {
                if (unit.IsAllIn)
                {
                    bIsAllin = true;
                }
                tLevel = unit.Level;
            }

            // The level-up row id combines bond ID and level; for example, bond 12 at level 3
            // reads row 1203.
            Tab_HunJiangJiBanLevelUp tData = DataInstance<Tab_HunJiangJiBanLevelUp>.Instance.GetDataById(vData.ID * 100 + tLevel);
            if (tData == null)
            {
                return;
            }

            Transform tAttrTrans = null;
            // Each attribute child i is paired with AttrIdList[i], so that list needs at least as
            // many entries as there are children.
            for (int i = 0; i < child.childCount; i++)
            {
                tAttrTrans = child.GetChild(i);
                tLabel = tAttrTrans.GetComponent<UILabel>();
                // A negative attribute id hides that row.
                if (tData.AttrIdList[i] < 0)
                {
                    tAttrTrans.gameObject.SetActive(false);
                    continue;
                }

                tAttrTrans.gameObject.SetActive(true);
                UIManager.SetLabel(tLabel, UITool.GetFormatAttrName(tData.AttrIdList[i], true));
                int tTingNum = 0;
                tTingNum = tData.AttrValueList[i];
                // For a fully fielded bond, the bonus value is added unless it is -1; for example,
                // a base of 100 with a bonus of 20 shows "+120".
                if (bIsAllin)
                {
                    if (vData.ShangZhenAttrValList[i] != -1)
                        tTingNum += vData.ShangZhenAttrValList[i];
                }
                string strValue = UIManager.GetAttrValueTxt(tTingNum, (EPropertyType)tData.AttrIdList[i], 0);
                UIManager.SetLabel(tAttrTrans.GetChild(0).gameObject.GetComponent<UILabel>(), "+" + strValue);
            }
        }

        child = trans.Find("Skill/grid");
        if (child != null)
        {
            GameObject tUnit = null;
            // Cells from the previous show are destroyed first; Unity's Destroy takes effect at
            // the end of the frame.
            if (child.transform.childCount > 0)
            {
                for (int i = 0; i < child.transform.childCount; i++)
                {
                    GameObject.Destroy(child.transform.GetChild(i).gameObject);
                }
            }

            for (int i = 0; i < vData.SkillIDList.Count; i++)
            {
                // A -1 marks an empty skill slot and is skipped.
                if (vData.SkillIDList[i] == -1)
                {
                    continue;
                }

                tUnit = GameObject.Instantiate(m_UnlockYokeSkillUnit, child.transform) as GameObject;
                tUnit.name = vData.SkillIDList[i].ToString();
                // Lets a drag on a skill icon scroll the whole panel.
                tUnit.AddComponent<UIDragScrollView>().scrollView = m_YokeScrollView;
                //stareSoul skill
                Tab_HunJiangJiBanSkill tSkillData = DataInstance<Tab_HunJiangJiBanSkill>.Instance.GetDataById(vData.SkillIDList[i]);
                // A missing skill or passive-skill row ends SetYokeInfoUnit entirely, leaving the
                // cell just created without a JiBanSkill.
                if (tSkillData == null)
                {
                    return;
                }

                Tab_PassiveSkillBase tPassSkill = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tSkillData.PassiveSkillID);
                if (tPassSkill == null)
                {
                    return;
                }

                SMDHunJiangJiBanUnit yokeUnit = StarSoulData.GetYokeUnit(vData.ID);
                // For example, a level 3 unit gives 8 when fully fielded and 3 otherwise; no unit
                // gives 0. Values of 0 or less make InitSkill's second argument true.
                int tIsEnable = 0;
                if (yokeUnit != null)
                {
                    if (yokeUnit.IsAllIn)
                    {
                        tIsEnable = yokeUnit.Level + 5;
                    }
                    else
                    {
                        tIsEnable = yokeUnit.Level;
                    }
                }

                JiBanSkill tSkill = CheckAndAddComp<JiBanSkill>(tUnit, true);
                skillList.Add(tSkill);
                tSkill.InitSkill(tPassSkill.Icon, tIsEnable <= 0, vData.ID, tPassSkill.Name, tIsEnable);
            }
        }
    }

    void SetStarSoulYokeListOrder(List<Tab_HunJiangJiBanBase> vList)
    {
        m_NewStarSoulYokeList.Clear();
        m_UnlockYokeNum = 0;

        List<Tab_HunJiangJiBanBase> unlockMax = new List<Tab_HunJiangJiBanBase>();
        List<Tab_HunJiangJiBanBase> unlock = new List<Tab_HunJiangJiBanBase>();
        List<Tab_HunJiangJiBanBase> lockList = new List<Tab_HunJiangJiBanBase>();
        for (int i = 0; i < vList.Count; i++)
        {
            int num = 0;//缘分里所有sS的总数
            bool bIsOnYoke = false;
            int battleNum = 0;//缘分里上阵魂将的总数
            // Scanning stops at the first negative id. Only positive ids add to num, while every
            // id scanned is checked for being on battle.
            for (int j = 0; j < vList[i].HunJiangIDList.Count; j++)
            {
                if (vList[i].HunJiangIDList[j] < 0)
                {
                    break;
                }

                if (vList[i].HunJiangIDList[j] > 0)
                {
                    num += 1;
                }

                if (StarSoulData.IsHunJiangOnBattle(vList[i].HunJiangIDList[j]) != -1)
                {
                    battleNum += 1;
                }
            }

            if (StarSoulData.GetYokeUnit(vList[i].ID) != null)
            {
                bIsOnYoke = true;
            }

            // A bond with a player unit whose fielded count equals its member count is fully
            // unlocked; for example, 3 of 3 fielded. With 2 of 3 fielded it falls into the second
            // group, and with no unit it is locked.
            if (num == battleNum && bIsOnYoke)
            {
                unlockMax.Add(vList[i]);
                m_UnlockYokeNum += 1;
            }
            else if (bIsOnYoke)
            {
                unlock.Add(vList[i]);
                m_UnlockYokeNum += 1;
            }
            else
            {
                lockList.Add(vList[i]);
            }
        }

        // Each group is sorted on its own with CompareYokeUnit and then appended, so the groups
        // never mix.
        if (unlockMax.Count > 0)
        {
            unlockMax.Sort((x, y) => { return StarSoulData.CompareYokeUnit(x, y); });
            m_NewStarSoulYokeList.AddRange(unlockMax);
        }

        if (unlock.Count > 0)
        {
            unlock.Sort((x, y) => { return StarSoulData.CompareYokeUnit(x, y); });
            m_NewStarSoulYokeList.AddRange(unlock);
        }

        if (lockList.Count > 0)
        {
            lockList.Sort((x, y) => { return StarSoulData.CompareYokeUnit(x, y); });
            m_NewStarSoulYokeList.AddRange(lockList);
        }
    }

    void OnCloseBtnClick()
    {
        // The close click is ignored while any skill tip is showing.
        for (int i = 0; i < skillList.Count; i++)
        {
            if (skillList[i].IsShowSkillTips)
                return;
        }

        // The closing animation ends by deactivating the panel, which triggers OnDisable and
        // removes the event listener.
        UIAnimationUtil.CommonCloseUI(gameObject, CloseYokeInfoPanel);
    }

    void CloseYokeInfoPanel()
    {
        gameObject.SetActive(false);
    }
}
