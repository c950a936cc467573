/*
 * Drives a panel where the player picks two war pets with the same table entry, or one pet plus a
 * card item, and asks the server to evolve them. Init fills a pooled grid with eligible pets from
 * SortingWarPetItem and names each unit GameObject by its pet guid, or "LockUnit" for an empty
 * unit. Later methods such as SetHideAllState, GetSelectId, OnWarPetBtnClick and EvolveBtnClick
 * parse the guid back from that name. Clicks place units into the left and right slots held in
 * m_LeftObj and m_RightObj, and each slot panel shows the model and talents of CurId.
 * EvolveBtnClick checks the selection and the equipment total and asks for confirmation;
 * DelayScendMessage then removes the pets locally and sends the request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class CombatPetEvolveLogic : ComponentBase
{
    //选择战宠品质
    private enum SelecWarPetType
    {
        ALL = 0,
        GREEN,
        BLUE,
        PURPLE,
        ORANGE,
        RED,
        GOLDEN,
    }

    //战宠合体
    private UILabel m_PopListLabel;
    private UISprite m_PopListSign;
    private UIPanel m_PopListPanel;
    private UIGrid m_WarPetUnitList;
    private Transform m_WarPetUnitListTr;
    private UIGrid m_SkillGrid;
    private Transform m_SkillGridTr;
    private UIGrid m_SkillGrid_Right;
    private Transform m_SkillGrid_RightTr;
    private UIScrollView m_ScrollView;
    private GameObject m_WarPetUnitPrefab;
    private GameObject m_LastSelect;
    private GameObject m_RightTweenRoot;
    private GameObject m_LeftTweenRoot;
    private GameObject m_TianFuPrefab;
    private GameObject m_UseCardSelectIcon;
    /// <summary>
    /// CurId is read by UpdateLeftPanel, UpdateRightPanel and SetSelectItemState, so OnCenterSelect
    /// must set it before those run. CurSelectId is reused by OnPanelOnEnable when the cached info
    /// carries no unit, and LeftSelectId is set by UpdateLeftPanel for card mode.
    /// </summary>
    private int CurId = -1;     //当前查看的选中Unit
    private int CurSelectId = -1;   //选中左面得战宠Unit     
    private int LeftSelectId = -1;  //合体的战宠ID

    /// <summary>
    /// Binds the view first, because the OnEnable setup below walks the grid transform and scroll
    /// view that InitBing assigns. The slide-in tweens on both side roots play afterwards.
    /// </summary>
    public override void Awake()
    {
        InitBing();
        OnEnable();

        UIAnimationUtil.Animation_6(m_RightTweenRoot, 280f, 0.3f);
        UIAnimationUtil.Animation_6(m_LeftTweenRoot, -200f, 0.3f);
    }

    public override void OnEnable()
    {
        // Registering here and unregistering in OnDisable keeps Init hooked to the refresh event
        // only while the panel is enabled. Init(true) then rebuilds the grid and rebinds every
        // unit's click handler.
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateEvolvePanel, Init);
        Init(true);

        // Runs after Init so that the unit names it searches for already exist in the grid.
        OnPanelOnEnable();
        UIManager.AddCacheUIInfoToUI(EUISign.Combat_PetEvolve);
    
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateEvolvePanel, Init);
        // The effects are hidden so that a panel closed mid-animation does not reopen with them
        // showing.
        if(m_SuccessEffect != null) m_SuccessEffect.SetActive(false);
        if(m_SuccessEffectMask != null) m_SuccessEffectMask.SetActive(false);
    }

    /// <summary>
    /// Reads child references by fixed index from the AttributeList, so the order of m_lstGameObj,
    /// m_lstLabel and m_lstUIButton on the prefab must match these indices. The pop list starts
    /// hidden.
    /// </summary>
    private void InitBing()
    {
        m_attrlist = GetAttrList();

        m_WarPetUnitList = m_attrlist.m_lstGameObj[0].GetComponent<UIGrid>();
        m_WarPetUnitListTr = m_WarPetUnitList.transform;

        m_WarPetUnitPrefab = m_attrlist.m_lstGameObj[1];
        m_ScrollView = m_attrlist.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_RightTweenRoot = m_attrlist.m_lstGameObj[3];
        m_LeftTweenRoot = m_attrlist.m_lstGameObj[4];

        m_PopListPanel = m_attrlist.m_lstGameObj[5].GetComponent<UIPanel>();
        m_PopListPanel.gameObject.SetActive(false);
        m_PopListSign = m_attrlist.m_lstGameObj[6].GetComponent<UISprite>();

        m_SkillGrid = m_attrlist.m_lstGameObj[7].GetComponent<UIGrid>();
        m_SkillGridTr = m_SkillGrid.transform;
        m_TianFuPrefab = m_attrlist.m_lstGameObj[8];

        m_SkillGrid_Right = m_attrlist.m_lstGameObj[9].GetComponent<UIGrid>();
        m_SkillGrid_RightTr = m_SkillGrid_Right.transform;
        m_UseCardSelectIcon = m_attrlist.m_lstGameObj[10];

        m_LeftTips = m_attrlist.m_lstGameObj[11];
        m_RightTips = m_attrlist.m_lstGameObj[12];
        m_SelectTips = m_attrlist.m_lstGameObj[13];

        m_LeftObjModel = CheckAndAddComp<UIModel>(m_attrlist.m_lstGameObj[14]);
        m_RightObjModel = CheckAndAddComp<UIModel>(m_attrlist.m_lstGameObj[15]);

        m_SuccessEffect = m_attrlist.m_lstGameObj[16];
        m_SuccessEffectMask = m_attrlist.m_lstGameObj[17];
          

        m_PopListLabel= m_attrlist.m_lstLabel[0];
        // Buttons 0 to 5 pick the filters ALL, GOLDEN, RED, ORANGE, PURPLE and BLUE in that order,
        // and GREEN has no button here. Buttons 6 and 7 both toggle the pop list, button 9 starts
        // the evolve and button 10 toggles card use.
        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(() => { OnSelectListClick1(); }));
        m_attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(() => { OnSelectListClick2(); }));
        m_attrlist.m_lstUIButton[2].onClick.Add(new EventDelegate(() => { OnSelectListClick3(); }));
        m_attrlist.m_lstUIButton[3].onClick.Add(new EventDelegate(() => { OnSelectListClick4(); }));
        m_attrlist.m_lstUIButton[4].onClick.Add(new EventDelegate(() => { OnSelectListClick5(); }));
        m_attrlist.m_lstUIButton[5].onClick.Add(new EventDelegate(() => { OnSelectListClick6(); }));
        m_attrlist.m_lstUIButton[6].onClick.Add(new EventDelegate(() => { OnSelectListClick0(); }));//关闭
        m_attrlist.m_lstUIButton[7].onClick.Add(new EventDelegate(() => { OnSelectListClick0(); }));
        m_attrlist.m_lstUIButton[9].onClick.Add(new EventDelegate(() => { EvolveBtnClick(); }));
        m_attrlist.m_lstUIButton[10].onClick.Add(new EventDelegate(() => { UseCardSelectBtnClick(); }));
    }

    public void OnSelectListClick1()
    {
        OnSelectListClick((int)SelecWarPetType.ALL);
    }

    public void OnSelectListClick2()
    {
        OnSelectListClick((int)SelecWarPetType.GOLDEN);
    }

    public void OnSelectListClick3()
    {
        OnSelectListClick((int)SelecWarPetType.RED);
    }

    public void OnSelectListClick4()
    {
        OnSelectListClick((int)SelecWarPetType.ORANGE);
    }

    public void OnSelectListClick5()
    {
        OnSelectListClick((int)SelecWarPetType.PURPLE);
    }

    public void OnSelectListClick6()
    {
        OnSelectListClick((int)SelecWarPetType.BLUE);
    }

    /// <summary>
    /// Toggles the filter pop list and turns the arrow sprite 180 degrees while the list is open.
    /// It also sets the sprite colour of button 1 to white.
    /// </summary>
    public void OnSelectListClick0()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SE.UISE_ClickFade1);
        m_PopListPanel.gameObject.SetActive(!m_PopListPanel.gameObject.activeSelf);
        m_PopListSign.transform.localRotation = m_PopListPanel.gameObject.activeSelf ? Quaternion.Euler(0, 0, 180) : Quaternion.Euler(0, 0, 0);
        GetAttrList().m_lstUIButton[1].GetComponent<UISprite>().color = Color.white;
    }

    /// <summary>
    /// Applies a filter, then always closes the pop list and resets the arrow, whatever state they
    /// were in.
    /// </summary>
    private void OnSelectListClick(int index)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SE.UISE_ClickFade1);
        SelectFunction(index);
        m_PopListPanel.gameObject.SetActive(false);
        m_PopListSign.transform.localRotation = Quaternion.Euler(0, 0, 0);
    }

    /// <summary>
    /// Sets the pop list caption from the client string table for the chosen filter; an index
    /// outside the enum leaves strId at -1. It then hides non-matching units, repositions the grid
    /// after the visibility change and lets ChoseBtn scroll to a default unit.
    /// </summary>
    private void SelectFunction(int index)
    {
        int strId = -1;
        SelecWarPetType filterType = (SelecWarPetType)index;
        switch (filterType)
        {
            case SelecWarPetType.ALL:
                strId = 2001040;
                break;
            case SelecWarPetType.GOLDEN:
                strId = 2001041;
                break;
            case SelecWarPetType.RED:
                strId = 2001042;
                break;
            case SelecWarPetType.ORANGE:
                strId = 2001043;
                break;
            case SelecWarPetType.PURPLE:
                strId = 2001044;
                break;
            case SelecWarPetType.BLUE:
                strId = 2001045;
                break;
            case SelecWarPetType.GREEN:
                strId = 2001046;
                break;
            default:
                break;
        }
        UIManager.SetLabel(m_PopListLabel, StrDictionary.GetClientDictionaryString(strId));
        SetHideAllState(index);
        m_WarPetUnitList.Reposition();
        ChoseBtn();
    }

    /// <summary>
    /// Rebuilds the whole selection state. Both slot panels and slot references are cleared, units
    /// are refilled from the sorted list, and m_SelectTips shows only when no pet qualifies.
    /// OnEnable passes true, and event callbacks pass the event's bool.
    /// </summary>
    private void Init(bool isInit = false)
    {
        // All units are hidden, deselected and marked as empty first. Existing children are reused
        // in order, and new ones are instantiated only when the list is longer than the pool.
        for(int i = 0; i < m_WarPetUnitListTr.childCount; ++i)
        {
            Transform unitTrans = m_WarPetUnitListTr.GetChild(i);
            unitTrans.gameObject.SetActive(false);
            unitTrans.name = "LockUnit";
            unitTrans.transform.Find("IsSelect").gameObject.SetActive(false);
        }

        //初始化左右2侧
        UpdateLeftPanel(false);
        UpdateRightPanel(false);
        // Slots and the last selection are dropped on every rebuild, because the units they point
        // to may now hold other pets or be hidden.
        m_LastSelect = null;
        m_LeftObj = null;
        m_RightObj = null;
        List<SMDWarPetData> list = SortingWarPetItem();
        m_SelectTips.SetActive(list.Count == 0);
        int dataIndex = 0;
        int curUnlockCount = 0;
        for (int i = 0; i < list.Count; ++i)
        {
            GameObject iconPrefab = null;
            bool isNewUnit = false;
            if(dataIndex < m_WarPetUnitListTr.childCount)
            {
                iconPrefab = m_WarPetUnitListTr.GetChild(dataIndex).gameObject;
                iconPrefab.SetActive(true);
            }
            else
            {
                // New units are parented to the grid transform, so later rebuilds find them as
                // ordinary pooled children.
                iconPrefab = GameObject.Instantiate(m_WarPetUnitPrefab, m_WarPetUnitListTr) as GameObject;
                isNewUnit = true;
            }
            // Click handlers are rebound only on a full init or for new units, since reused units
            // keep their earlier delegate.
            if (isInit || isNewUnit)
            {
                UIButton btn = iconPrefab.GetComponent<UIButton>();
                btn.onClick.Clear();
                btn.onClick.Add(new EventDelegate(OnWarPetBtnClick, iconPrefab));
            }
            if(i < list.Count)
            {
                // The unit's name becomes the guid string, and most handlers in this class recover
                // the guid by parsing this name.
                iconPrefab.name = list[i].Guid.ToString();
                bool isUnlock = ResetUnit(iconPrefab.transform, list[i].Guid);
                if(isUnlock)
                {
                    //解锁的战宠
                    ++curUnlockCount;
                }
            }
            else
            {
                iconPrefab.name = "LockUnit";
                ResetLockUnit(iconPrefab.transform);
            }           
            ++dataIndex;
        }

        // SetSelectItemState styles labels relative to CurId, which keeps its value across the
        // rebuild even though the slots were cleared.
        SetSelectItemState();
        // The scroll view jumps back to the top on a full init, or on a partial refresh when the
        // unlock count from ResetUnit differs from the stored UnlockCount. Otherwise the player's
        // scroll position is kept.
        if(isInit)
        {
            UnlockCount = curUnlockCount;
            m_ScrollView.ResetPosition();
        }
        else if(UnlockCount != curUnlockCount)
        {
            UnlockCount = curUnlockCount;
            m_ScrollView.ResetPosition();
        }
        m_WarPetUnitList.Reposition();
    }

    private void SetHideAllState(int quality)
    {
        // Quality 0 matches the ALL entry of SelecWarPetType and shows every unit that holds a pet.
        if(quality == 0)
        {
            for(int i = 0; i < m_WarPetUnitListTr.childCount; ++i)
            {
                // In this branch, a name that does not parse as a number, such as "LockUnit",
                // hides the unit.
                m_WarPetUnitListTr.GetChild(i).gameObject.SetActive(long.TryParse(m_WarPetUnitListTr.GetChild(i).name, out long _));
            }
        }
        else
        {
            for(int i = 0; i < m_WarPetUnitListTr.childCount; ++i)
            {
                Transform unitTrans = m_WarPetUnitListTr.GetChild(i);
                int id = -1;
                // In the quality branch such units are skipped instead, so they keep whatever
                // active state they had.
                if(!int.TryParse(unitTrans.name, out id))
                {
                    continue;
                }
                Tab_WarPetBase tabBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(id));
                // The unit is shown only on an exact match. For example, filter 3 against a pet
                // whose table Quality is 4 hides that unit.
                if (quality == tabBase.Quality)
                {
                    unitTrans.gameObject.SetActive(true);
                }else
                {
                    unitTrans.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Decodes the cached UI info that OnCenterSelect writes as guid * 100 + 1: the last two digits
    /// are a tag and the rest is the guid. For example, a cached 3701 gives info 1 and index 37, so
    /// unit 37 is focused. Any other tag falls back to CurSelectId if a unit was chosen earlier,
    /// else -1 lets GetSelectId decide.
    /// </summary>
    private void OnPanelOnEnable()
    {
        int cacheInfo = UIManager.GetCacheUIInfo();
        int info = cacheInfo % 100;
        // Mathf.Max clamps a negative quotient to 0.
        int index = Mathf.Max(0, cacheInfo / 100);
        int needSelect = -1;
        if (info == 1)
        {
            needSelect = index;
        }
        else if (CurSelectId != -1)
        {
            needSelect = CurSelectId;
        }
        ChoseBtn(needSelect);
    }

    /// <summary>
    /// Resolves the unit to focus through GetSelectId and only scrolls to it; neither slot nor
    /// CurId is changed.
    /// </summary>
    private void ChoseBtn(int nId = -1)
    {
        long selectId = GetSelectId(nId);
        ReSetScrollViewPos(selectId);            
    }

    /// <summary>
    /// Resets the scroll view, then springs the panel toward the unit named with this id, if that
    /// unit exists, is active and lies more than three rows down. curLine is the unit's row taken
    /// from its grid y position, and totalCount counts active children.
    /// </summary>
    private void ReSetScrollViewPos(long id)
    {
        m_ScrollView.ResetPosition();
        Transform transform = m_WarPetUnitListTr.Find(id.ToString());
        if (transform == null)
        {
            return;
        }
        int curLine = Mathf.RoundToInt(-transform.transform.localPosition.y / m_WarPetUnitList.cellHeight);
        int totalCount = 0;
        for(int i = 0; i < m_WarPetUnitListTr.childCount; ++i)
        {
            if(m_WarPetUnitListTr.GetChild(i).gameObject.activeSelf)
            {
                totalCount++;
            }
        }
        if (curLine > 3 && transform.gameObject.activeSelf)
        {
            Vector3 myPosition = transform.transform.localPosition;
            var line = totalCount - curLine;
            if (line > 3)
            {
                myPosition.y = (curLine - 2) * m_WarPetUnitList.cellHeight;
            }
            else
            {
                myPosition.y = (totalCount - 5) * m_WarPetUnitList.cellHeight + 11;
            }          
            SpringPanel.Begin(m_ScrollView.gameObject, myPosition, 10f);
        }
    }

    /// <summary>
    /// Chooses the guid to focus. A positive needId wins. Otherwise the scan yields the last unit
    /// whose level lookup is below zero and that CanWarPetUnitLevelUp accepts. Failing that,
    /// WarPetData.SelectId is used if positive, else -1.
    /// </summary>
    private long GetSelectId(int needId = -1)
    {

        int temp1Id = -1;
        int levelCanUpGradeTempId = -1;
        int canUpGrade = -1;
        long lastSelectId = -1;
        int firstUnlockId = -1;

        lastSelectId = WarPetData.SelectId;
        for (int i = 0; i < m_WarPetUnitListTr.childCount; ++i)
        {
            GameObject worldBtn = m_WarPetUnitListTr.GetChild(i).gameObject;          
            // A name that does not parse, such as "LockUnit", leaves id at 0 for the lookups
            // below.
            int.TryParse(worldBtn.name, out int id);
            if (WarPetData.GetWarPetLevelByGuid(id) < 0)
            {
                if (WarPetData.CanWarPetUnitLevelUp(id))
                {
                    levelCanUpGradeTempId = id;
                }
            }
        }

        if(needId > 0)
        {
            return needId;
        }
        else if(temp1Id > 0)
        {
            return temp1Id;
        }
        else if(levelCanUpGradeTempId > 0)
        {
            return levelCanUpGradeTempId;
        }
        else if(canUpGrade > 0)
        {
            return canUpGrade;
        }
        else if(lastSelectId > 0)
        {
            return lastSelectId;
        }
        else
        {
            return firstUnlockId;
        }
    }

    /// <summary>
    /// Handles a click on a grid unit and assigns it to a slot. Both slots must hold pets with the
    /// same Tab_WarPetBase ID. Clicking a third unit while both slots are full is refused with a
    /// tip.
    /// </summary>
    public void OnWarPetBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SE.UISE_ClickButton);
        //先判断下选择的战宠和存储的战宠TAb是否一样
        if (m_LastSelect != null)
        {
            int lastSelectId = -1;
            if (int.TryParse(m_LastSelect.name, out lastSelectId))
            {
                int currSelectId = -1;
                if (int.TryParse(go.name, out currSelectId))
                {
                    if (lastSelectId != currSelectId && m_LeftObj != null)
                    {
                        //两个选择的战宠不一样
                        Tab_WarPetBase tabWarPetLSBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(lastSelectId));
                        Tab_WarPetBase tabWarPetCSBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(currSelectId));
                        if (tabWarPetLSBase.ID != tabWarPetCSBase.ID)
                        {
                            MessageTipManager.ShowTips(30008136);
                            return;
                        }
                    }
                }
            }
        }
   
        if (m_LeftObj != null && m_RightObj != null && m_RightObj != go && m_LeftObj != go)
        {
            MessageTipManager.ShowTips(30008144);
            return;
        }

        // OnCenterSelect sets CurId before any slot panel refreshes, because those panels read
        // CurId for the model and talents.
        OnCenterSelect(go);
      
        //存在左侧本体，并且没有右侧本体
        if (m_LeftObj != null && m_RightObj == null)
        {
            if (go == m_LeftObj)
            {
                UpdateLeftPanel(true);
                UpdateRightPanel(false);
            }
            else
            {
                m_RightObj = go;
                m_RightObj.transform.Find("IsSelect").gameObject.SetActive(true);
                UpdateRightPanel(true);
                if (m_UseCardSelectIcon.activeSelf) m_UseCardSelectIcon.SetActive(false);
            }

        }
        else if (m_RightObj == go)
        {
            //取消右侧本体
            m_RightObj.transform.Find("IsSelect").gameObject.SetActive(false);
            m_RightObj = null;
            UpdateRightPanel(false);
        }

        //设置左侧
        if (m_LeftObj == null)
        {
            if (m_RightObj != null)
            {
                long.TryParse(go.name, out long goId);
                long.TryParse(m_RightObj.name, out long rightId);

                if (DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(goId)).ID != DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(rightId)).ID)
                {
                    MessageTipManager.ShowTips(30008136);
                    return;
                }

            }

            m_LeftObj = go;
            m_LeftObj.transform.Find("IsSelect").gameObject.SetActive(true);
            UpdateLeftPanel(true);
        }
        else if (m_LeftObj == go)
        {
            //取消左侧本体
            m_LeftObj.transform.Find("IsSelect").gameObject.SetActive(false);
            m_LeftObj = null;
            UpdateLeftPanel(false);
        }

        // Updated even when a slot was cleared, so the next click is compared against this unit.
        m_LastSelect = go;
        SetSelectItemState();
    }

    /// <summary>
    /// Restyles every pet unit. The CurId unit shows string 2001059 in its Level label when its
    /// level lookup is not positive, and its MaxLevel label gets a dark colour. Other units get
    /// white Level and Star labels when their level is positive, otherwise string 2001051. Every
    /// pet unit's button is re-enabled.
    /// </summary>
    private void SetSelectItemState()
    {
        for (int i = 0; i < m_WarPetUnitListTr.childCount; ++i)
        {
            Transform unitTransform = m_WarPetUnitListTr.GetChild(i);
            int id = -1;
            if (!int.TryParse(unitTransform.name, out id))
            {
                continue;
            }

            if (id == CurId)
            {
                Transform tr = unitTransform.transform.Find("Level");
                if(tr != null)
                {
                    if (WarPetData.GetWarPetLevelByGuid(id) > 0)
                    {

                    }
                    else
                    {
                        UIManager.SetLabel(tr.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2001059));
                    }
                }
                Transform trNumIcon = unitTransform.transform.Find("MaxLevel");
                if (trNumIcon != null)
                {
                    UIManager.SetLabelColor(trNumIcon.GetComponent<UILabel>(), "[2d303cff]");
                }
            }
            else
            {
                Transform tr = unitTransform.transform.Find("Level");
                if (tr != null)
                {
                    if (WarPetData.GetWarPetLevelByGuid(id) > 0)
                    {
                        UIManager.SetLabelColor(tr.GetComponent<UILabel>(), "[FBFFFFFF]");                 
                        UIManager.SetLabelColor(unitTransform.transform.Find("Star").GetComponent<UILabel>(), "[FBFFFFFF]");
                    }
                    else
                    {                       
                        UIManager.SetLabel(tr.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2001051));
                    }
                }
            }
            unitTransform.GetComponent<UIButton>().isEnabled = true;
        }
    }

    /// <summary>
    /// Shows or hides the left model and tip. When shown, it draws the model for CurId, stores
    /// CurId as LeftSelectId for card mode and fills eight talent slots. Slots are reused from grid
    /// children and instantiated only when fewer than eight exist. For example, three random
    /// talents give three icons named by talent id and five empty frames without click handlers.
    /// </summary>
    private void UpdateLeftPanel(bool isSelect)
    {
        m_LeftObjModel.gameObject.SetActive(isSelect);
        m_LeftTips.SetActive(!isSelect);

        for (int i = 0; i < m_SkillGridTr.childCount; ++i)
        {
            m_SkillGridTr.GetChild(i).gameObject.SetActive(false);
        }

        if (!isSelect)
        {
            return;
        }

        UpdateObjModel(m_LeftObjModel, WarPetData.GetWarPetTabIdByGuid(CurId));
        LeftSelectId = CurId;
        List<SMDWarPetTalentData> tianfus = WarPetData.GetTianFuList(CurId);
        List<SMDWarPetTalentData> randTalents = new List<SMDWarPetTalentData>();
        // Fixed talents are left out, so only the non-fixed ones fill the slots, in list order.
        for (int i = 0; i < tianfus.Count; ++i)
        {
            if (!tianfus[i].IsFixed)
            {
                randTalents.Add(tianfus[i]);
            }
        }
        GameObject talentGo = null;
        int lastActiveIndex = 0;
        for (int i = 0; i < 8; ++i)
        {
            talentGo = null;
            if(lastActiveIndex < m_SkillGridTr.childCount)
            {
                talentGo = m_SkillGridTr.GetChild(lastActiveIndex).gameObject;
            }
            else
            {
                talentGo = GameObject.Instantiate(m_TianFuPrefab, m_SkillGridTr) as GameObject;
            }

            if (talentGo != null)
            {
                talentGo.SetActive(true);
                if (i < randTalents.Count)
                {
                    talentGo.transform.Find("Icon").gameObject.SetActive(true);
                    talentGo.transform.Find("bg").gameObject.SetActive(false);
                    // The slot name carries the talent table id, which TalentSkillClick parses to
                    // show the tip.
                    talentGo.name = randTalents[i].TalentTabId.ToString();                                                 
                    Tab_WarPetTalent talentTab = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(randTalents[i].TalentTabId);
                    UIManager.SetSprite(talentGo.transform.Find("Icon").GetComponent<UISprite>(), talentTab.Icon);              
                    UIEventListener.Get(talentGo).onClick = TalentSkillClick;
                }
                else
                {
                    talentGo.transform.Find("Icon").gameObject.SetActive(false);
                    talentGo.transform.Find("bg").gameObject.SetActive(true);
                    UIEventListener.Get(talentGo).onClick = null;
                }
            }
            ++lastActiveIndex;        
        }
        m_SkillGrid.Reposition();
    }

    /// <summary>
    /// Lays out the right slot the same way as UpdateLeftPanel. The model always comes from CurId,
    /// but a positive leftId takes the talents from that pet instead. UseCardSelectBtnClick passes
    /// LeftSelectId, so card mode previews the left pet's talents. Hiding the panel also turns card
    /// mode off.
    /// </summary>
    private void UpdateRightPanel(bool isSelect,int leftId = -1)
    {
        m_RightTips.SetActive(!isSelect);
        m_RightObjModel.gameObject.SetActive(isSelect);
        for (int i = 0; i < m_SkillGrid_RightTr.childCount; ++i)
        {
            m_SkillGrid_RightTr.GetChild(i).gameObject.SetActive(false);
        }
        if (!isSelect)
        {
            m_UseCardSelectIcon.SetActive(false);
            return;
        }

        UpdateObjModel(m_RightObjModel, WarPetData.GetWarPetTabIdByGuid(CurId));
        List<SMDWarPetTalentData> tianfus;
        if (leftId > 0)
        {
            tianfus = WarPetData.GetTianFuList(leftId);
        }
        else
        {
            tianfus = WarPetData.GetTianFuList(CurId);
        }

        List<SMDWarPetTalentData> randTalents = new List<SMDWarPetTalentData>();
        for (int i = 0; i < tianfus.Count; ++i)
        {
            if (!tianfus[i].IsFixed)
            {
                randTalents.Add(tianfus[i]);
            }
        }
        GameObject talentGo = null;
        int lastActiveIndex = 0;
        for (int i = 0; i < 8; ++i)
        {
            talentGo = null;
            if (lastActiveIndex < m_SkillGrid_RightTr.childCount)
            {
                talentGo = m_SkillGrid_RightTr.GetChild(lastActiveIndex).gameObject;
            }
            else
            {
                talentGo = GameObject.Instantiate(m_TianFuPrefab, m_SkillGrid_RightTr) as GameObject;
            }
 
            if (talentGo != null)
            {
                talentGo.SetActive(true);
                if (i < randTalents.Count)
                {
                    talentGo.transform.Find("Icon").gameObject.SetActive(true);
                    talentGo.transform.Find("bg").gameObject.SetActive(false);
                    talentGo.name = randTalents[i].TalentTabId.ToString();
                    Tab_WarPetTalent talentTab = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(randTalents[i].TalentTabId);
                    UIManager.SetSprite(talentGo.transform.Find("Icon").GetComponent<UISprite>(), talentTab.Icon);
                    UIEventListener.Get(talentGo).onClick = RightTalentSkillClick;               
                }
                else
                {
                    talentGo.transform.Find("Icon").gameObject.SetActive(false);
                    talentGo.transform.Find("bg").gameObject.SetActive(true);
                    UIEventListener.Get(talentGo).onClick = null;
                }
            }
            ++lastActiveIndex;
        }
        m_SkillGrid_Right.Reposition();
    }

    /// <summary>
    /// Resolves the display model through three tables: the pet row's FakeObjId gives a
    /// Tab_FakeObject, whose CharModelId gives the Tab_CharModel resource path. No model is shown
    /// when that char model row is missing.
    /// </summary>
    private void UpdateObjModel(UIModel model,int curTabId)
    {
        Tab_WarPetBase currentUnitBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(curTabId);
        Tab_FakeObject fakeObj = DataInstance<Tab_FakeObject>.Instance.GetDataById(currentUnitBase.FakeObjId);
        var charModel = DataInstance<Tab_CharModel>.Instance.GetDataById(fakeObj.CharModelId);
        if (charModel != null)
        {
            model.ShowUIModel(charModel.ResPath, fakeObj.CharModelId);
        }
    }

    /// <summary>
    /// 使用宠物卡选择
    /// </summary>
    private void UseCardSelectBtnClick()
    {
        // Card mode needs a pet in the left slot, an empty right slot and at least one item
        // 109200003 in the backpack. Each failed check shows its own tip.
        if(m_LeftObj == null)
        {
            MessageTipManager.ShowTips(30008137);
            return;
        }

        if(m_LeftObj != null && m_RightObj != null)
        {
            MessageTipManager.ShowTips(30008236);
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(109200003) == 0)
        {
            MessageTipManager.ShowTips(30008138);
            return;
        }

        // Toggles the card icon, then shows the right panel with the left pet's talents or hides
        // it, depending on the new icon state.
        m_UseCardSelectIcon.SetActive(!m_UseCardSelectIcon.activeSelf);
        UpdateRightPanel(m_UseCardSelectIcon.activeSelf, LeftSelectId);
    }

    /// <summary>
    /// Shows the random talent tip for the slot's talent id, placed 230 units right of and 70 below
    /// the slot in UIRoot space. RightTalentSkillClick uses the mirrored offset of 230 units to the
    /// left.
    /// </summary>
    private void TalentSkillClick(GameObject go)
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(SE.UISE_ClickBugle);

        int randTalentId = -1;
        if(int.TryParse(go.name, out randTalentId))
        {
            Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
            pos.x += 230;
            pos.y -= 70;
            TipsManager.Instance.ShowWarPetSkillTips(SkillTipType.WarPetRandomSkill, pos, randTalentId, -1, 1, false);
        }
    }

    private void RightTalentSkillClick(GameObject go)
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(SE.UISE_ClickBugle);

        int randTalentId = -1;
        if (int.TryParse(go.name, out randTalentId))
        {
            Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
            pos.x -= 230;
            pos.y -= 70;
            TipsManager.Instance.ShowWarPetSkillTips(SkillTipType.WarPetRandomSkill, pos, randTalentId, -1, 1, false);
        }
    }

    /// <summary>
    /// Stores the clicked guid as CurId and CurSelectId and caches guid * 100 + 1 for
    /// OnPanelOnEnable; for example, guid 37 caches 3701. A unit whose name is not an int changes
    /// nothing.
    /// </summary>
    public void OnCenterSelect(GameObject go)
    {
        int guid = -1;
        if (!int.TryParse(go.name, out guid))
        {
            return;
        }
        CurId = guid;
        CurSelectId = guid;
        //存储UI信息
        int index = guid * 100 + 1;
        UIManager.AddCacheUIInfo(index);
    }

    /// <summary>
    /// A reused list that SortingWarPetItem clears and refills on each call; Init works on the same
    /// instance it returns.
    /// </summary>
    private List<SMDWarPetData> UnlockWarPetList = new List<SMDWarPetData>();
    /// <summary>
    /// Keeps pets at level 50 or above that are not the main player's shown pet and not in the
    /// tactical list, and whose table row has Quality 3 or 4 and Generation 1. The result is then
    /// sorted with CompareUnlockUnit.
    /// </summary>
    private List<SMDWarPetData> SortingWarPetItem()
    {
        List<long> tacticalIds = WarPetData.GetWarPetTacticalStateData();
        UnlockWarPetList.Clear();
        for (int i = 0; i < WarPetData.WarPetList.Count; ++i)
        {
            if(WarPetData.WarPetList[i].Level >= 50 && WarPetData.WarPetList[i].Guid != Singleton<ObjManager>.GetInstance().MainPlayer.ShowWarPetId && !tacticalIds.Contains(WarPetData.WarPetList[i].Guid))
            {
                Tab_WarPetBase tabWarPetBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.WarPetList[i].TabId);
                if (tabWarPetBase.Quality == 3 || tabWarPetBase.Quality == 4)
                {
                    if(tabWarPetBase.Generation == 1)
                        UnlockWarPetList.Add(WarPetData.WarPetList[i]);
                }
            }
        }
        UnlockWarPetList.Sort((x, y) => CompareUnlockUnit(x, y));
        return UnlockWarPetList;
    }

    /// <summary>
    /// Orders pets in descending order, first by level lookup, then by table Quality, then by table
    /// ID. For example, levels 60 and 55 put the level-60 pet first, and equal levels with
    /// qualities 4 and 3 put the quality-4 pet first. The sign of the difference is what List.Sort
    /// uses.
    /// </summary>
    public int CompareUnlockUnit(SMDWarPetData x, SMDWarPetData y)
    {
        Tab_WarPetBase tabWarPetBaseX = DataInstance<Tab_WarPetBase>.Instance.GetDataById(x.TabId);
        Tab_WarPetBase tabWarPetBaseY = DataInstance<Tab_WarPetBase>.Instance.GetDataById(y.TabId);

        int xInPetLevel = WarPetData.GetWarPetLevelByGuid(x.Guid);
        int yInPetLevel = WarPetData.GetWarPetLevelByGuid(y.Guid);
        if(xInPetLevel != yInPetLevel)
        {
            return yInPetLevel - xInPetLevel;
        }
        else if(tabWarPetBaseX.Quality != tabWarPetBaseY.Quality)
        {
            return tabWarPetBaseY.Quality - tabWarPetBaseX.Quality;
        }
        else
        {
            return tabWarPetBaseY.ID - tabWarPetBaseX.ID;
        } 
    }

    /// <summary>
    /// Turns a unit into an empty placeholder: the icon, level, star, select and border parts are
    /// hidden, and the add sprite, add tip and a dictionary caption are shown.
    /// </summary>
    private void ResetLockUnit(Transform trans)
    {
        Transform getIcon = trans.Find("Name");
        if(getIcon != null)
        {
            getIcon.gameObject.SetActive(false);
        }
        getIcon = trans.Find("AddSprite");
        if (getIcon != null)
        {
            getIcon.gameObject.SetActive(true);
        }
        getIcon = trans.Find("NameLabel");
        if (getIcon != null)
        {
            getIcon.gameObject.SetActive(true);
            UIManager.SetLabel(getIcon.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(30008013));
            UIManager.SetLabelColor(getIcon.GetComponent<UILabel>(), "[FBFFFFFF]");
        }
        getIcon = trans.Find("Level");
        if (getIcon != null)
        {
            getIcon.gameObject.SetActive(false);
        }
        getIcon = trans.Find("Star");
        if (getIcon != null)
        {
            getIcon.gameObject.SetActive(false);
        }
        getIcon = trans.Find("Select");
        if (getIcon != null)
        {
            getIcon.gameObject.SetActive(false);
        }
        getIcon = trans.Find("Boader");
        if (getIcon != null)
        {
            getIcon.gameObject.SetActive(false);
        }
        getIcon = trans.Find("AddTips");
        if (getIcon != null)
        {
            getIcon.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Fills a unit for the pet with this guid: icon, name coloured by quality, level and a quality
    /// border sprite, while the placeholder parts are hidden. The level number is set after the
    /// dictionary string, so the number is what remains in the Level label. The returned flag feeds
    /// Init's unlock count and is false here.
    /// </summary>
    private bool ResetUnit(Transform trans, long dataId)
    {
        Tab_WarPetBase tabWarPetBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(dataId));
        Transform getIcon = trans.Find("Name");
        if (getIcon != null)
        {
            getIcon.gameObject.SetActive(true);
            UIManager.SetSprite(getIcon.GetComponent<UISprite>(), tabWarPetBase.ItemIcon);
        }
        getIcon = trans.Find("AddSprite");
        if (getIcon != null)
        {
            getIcon.gameObject.SetActive(false);
        }
        getIcon = trans.Find("NameLabel");
        if (getIcon != null)
        {
            getIcon.gameObject.SetActive(true);
            UIManager.SetLabel(getIcon.GetComponent<UILabel>(), tabWarPetBase.Name);
            UIManager.SetLabelColorByQuality(getIcon.GetComponent<UILabel>(), tabWarPetBase.Quality);
        }
        getIcon = trans.Find("Level");
        if (getIcon != null)
        {         
            UIManager.SetLabel(getIcon.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2001051));
            UIManager.SetLabel(getIcon.GetComponent<UILabel>(), WarPetData.GetWarPetLevelByGuid(dataId).ToString());
        }
        getIcon = trans.Find("UnLock");
        if (getIcon != null)
        {
            getIcon.gameObject.SetActive(false);
        }
        getIcon = trans.Find("Select");
        if (getIcon != null)
        {
            getIcon.gameObject.SetActive(false);
        }
        getIcon = trans.Find("Boader");
        if (getIcon != null)
        {
            getIcon.gameObject.SetActive(true);
            string infoStr = Utils.GetItemQualityContent(tabWarPetBase.Quality);
            UIManager.SetSprite(getIcon.GetComponent<UISprite>(), infoStr);
        }
        getIcon = trans.Find("AddTips");
        if (getIcon != null)
        {
            getIcon.gameObject.SetActive(false);
        }
        return false;
    }

    /// <summary>
    /// Outside card mode both slots must be filled. The equipment on the pets being consumed, plus
    /// WarPetData.BagEquipList.Count, must not exceed 500, or a tip is shown. Passing both checks
    /// opens an OK/Cancel box that calls ClickOk on confirm.
    /// </summary>
    private void EvolveBtnClick()
    {
        if (!m_UseCardSelectIcon.activeSelf)
        {
            //没有选择宠物合体石情况下，判断下2个战宠选择情况
            if (m_LeftObj == null || m_RightObj == null)
            {
                MessageTipManager.ShowTips(30008140);
                return;
            }
        }

        int leftTabId = -1;
        int rightTabId = -1;
        int equipCount = 0;
        // The values parsed here are pet guids taken from unit names, despite the variable names.
        if (int.TryParse(m_LeftObj.name, out leftTabId))
        {
            SMDWarPetData leftData = WarPetData.GetWarPetUnitByGuid(leftTabId);
            if(leftData != null)
            {
                equipCount += leftData.EquipedList.Count;
            }
        }
        // In card mode only the left pet's equipment is counted.
        if (!m_UseCardSelectIcon.activeSelf)
        {
            if (int.TryParse(m_RightObj.name, out rightTabId))
            {
                SMDWarPetData rightData = WarPetData.GetWarPetUnitByGuid(rightTabId);
                if (rightData != null)
                {
                    equipCount += rightData.EquipedList.Count;
                }
            }
        }

        if((equipCount + WarPetData.BagEquipList.Count) > 500)
        {
            MessageTipManager.ShowTips(30010051);
            return;
        }

        var cancelStr = StrDictionary.GetClientDictionaryString(10446);
        var tipStr = StrDictionary.GetClientDictionaryString(30008141);
        MessageBoxLogic.OpenOKCancelBox(tipStr, cancelStr, ClickOk);
    }

    /// <summary>
    /// Hides both models and restarts the success effect. Turning it off first makes Unity run its
    /// enable logic again even if it is still active from an earlier run. The request itself goes
    /// out after a delay in DelayScendMessage.
    /// </summary>
    private void ClickOk()
    {
        WarPetData.SelectLeftId = 0;
        
        m_LeftObjModel.gameObject.SetActive(false);
        m_RightObjModel.gameObject.SetActive(false);
        m_SuccessEffect.SetActive(false);
        m_SuccessEffect.SetActive(true);
        m_SuccessEffectMask.SetActive(true);
        
        AddAndProcessCoroutine(DelayScendMessage());
    }

    /// <summary>
    /// Waits one second for the effect, then removes the left pet locally and sends
    /// CG_WarPetEvolutionAsk with its guid. In card mode IsUseCard is set; otherwise the right
    /// pet's guid is added and that pet is removed as well. The slots are read after the wait, so
    /// they must still point at the chosen units. The effect and mask are hidden 2.4 seconds later.
    /// </summary>
    IEnumerator DelayScendMessage()
    {
        yield return new WaitForSeconds(1f);
        
        int leftId = -1;
        int.TryParse(m_LeftObj.name, out leftId);
        WarPetData.RemoveWarPetData(leftId);
        CG_WarPetEvolutionAsk vMsg = new CG_WarPetEvolutionAsk();
        vMsg.TabIdList.Add(leftId);
        if (m_UseCardSelectIcon.activeSelf)
        {
            vMsg.IsUseCard = true;
        }
        else
        {
            int rightId = -1;
            int.TryParse(m_RightObj.name, out rightId);
            vMsg.TabIdList.Add(rightId);
            WarPetData.RemoveWarPetData(rightId);
        }
        NetworkSystem.Instance.SendMessage(vMsg);
        
        yield return new WaitForSeconds(2.4f);
        
        m_SuccessEffect.SetActive(false);
        m_SuccessEffectMask.SetActive(false);
    }


    /// <summary>
    /// Unlock count from the last refresh; Init compares against it to decide whether to reset the
    /// scroll position.
    /// </summary>
    private int UnlockCount = 0;
    UIModel m_LeftObjModel = null;
    UIModel m_RightObjModel = null;

    /// <summary>
    /// Grid unit GameObjects placed in the two slots, null when a slot is empty. Their names hold
    /// the pet guids.
    /// </summary>
    private GameObject m_LeftObj;//"左侧本体栏"
    private GameObject m_RightObj;//"右侧本体栏"
    private GameObject m_LeftTips;
    private GameObject m_RightTips;
    private GameObject m_SelectTips;
    private GameObject m_SuccessEffect;
    private GameObject m_SuccessEffectMask;
 
    /// <summary>
    /// Reads through GameManager on every access, so it always reflects the player's current data
    /// pool.
    /// </summary>
    private WarPetData WarPetData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WarPetData;
        }
    }

    private AttributeList m_attrlist;
}
