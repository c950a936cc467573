/*
 * Runs a two-sided war pet inheritance panel built from NGUI widgets. Init shows the pet given by
 * guid on the left, with up to eight slots for its talents whose IsFixed is false. The select
 * button opens a list of candidate pets; a click there only marks a pending choice, and OK
 * confirms it, which fills the right side and the bound yuanbao cost label. The inherit button
 * checks the confirmed target, the left talent list and the cost against the player's bound
 * yuanbao, then sends CG_WarPetInherit, with an OK/Cancel box first when money is short. Left and
 * right update events, registered while the panel is enabled, replay staggered slot animations
 * through coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Shark;
using UnityEngine;

public class ChuanChengPanel : ComponentBase
{
    /// <summary>
    /// Read through GameManager on every access, so it always reflects the current player data pool
    /// rather than a value captured at startup.
    /// </summary>
    WarPetData WarPetData => GameManager.gameManager.PlayerDataPool.WarPetData;
     UILabel m_Name;
     UIGrid m_CurGird;
     Transform m_CurGirdTr;
     GameObject m_SkillPrefab;
     GameObject m_WarPetUnit;
     UILabel m_RightName;
     GameObject m_RightWarPetUnit;
     UIGrid m_RightGird;
     Transform m_RightGirdTr;
     UIButton m_SeletRightWarPetBtn;
    GameObject m_SelectPanel;
    UIGrid m_WarPetGrid;
    Transform m_WarPetGridTr;
    GameObject m_SelectWarPetUnit;
    UILabel m_NeedBinYuanBao;

    /// <summary>
    /// Guid of the left pet passed to Init. It is sent as OtherGuid and passed as the first
    /// argument of both candidate list queries.
    /// </summary>
    long CurSelectGuid;
    /// <summary>
    /// Talents of the left pet whose IsFixed is false, rebuilt by Init. ChuanChengBtnClick refuses
    /// to send when it is empty, and ShowResultUE_Right clears it after an inheritance result
    /// arrives.
    /// </summary>
    List<SMDWarPetTalentData> fixPetTalentDatas;
    Coroutine showLeftResultCoroutine;
    Coroutine showRightResultCoroutine;
    /// <summary>
    /// Binds widgets by fixed positions in the attribute list, so the order of objects, labels and
    /// buttons in that list must match these indexes. Buttons 1 and 2 both close the select panel.
    /// </summary>
    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_CurGird = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_CurGirdTr = m_CurGird.transform;
        m_SkillPrefab = attrList.m_lstGameObj[1];
        m_WarPetUnit = attrList.m_lstGameObj[2];

        m_RightWarPetUnit = attrList.m_lstGameObj[3];
        m_RightGird = attrList.m_lstGameObj[4].GetComponent<UIGrid>();
        m_RightGirdTr = m_RightGird.transform;

        m_SelectPanel = attrList.m_lstGameObj[5];
        m_WarPetGrid = attrList.m_lstGameObj[6].GetComponent<UIGrid>();
        m_WarPetGridTr = m_WarPetGrid.transform;
        m_SelectWarPetUnit = attrList.m_lstGameObj[7];

        m_Name = attrList.m_lstLabel[0];
        m_RightName = attrList.m_lstLabel[1];
        m_NeedBinYuanBao = attrList.m_lstLabel[2];

        m_SeletRightWarPetBtn = attrList.m_lstUIButton[0];
        m_SeletRightWarPetBtn.onClick.Add(new EventDelegate(SeletRightWarPetBtnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(CloseSelectPanel));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(CloseSelectPanel));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(SelectOkBtnClick));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(ChuanChengPanelCloseClick));
        attrList.m_lstUIButton[5].onClick.Add(new EventDelegate(ChuanChengBtnClick));

        // Registers the two update event handlers as part of Awake.
        OnEnable();

    }

    public override void OnEnable()
    {
        // Each registration here is paired with an unregistration in OnDisable, with the same
        // event type and handler.
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_UpdateLeftWarPetInherit, ShowResultUE_Left);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_UpdateRightWarPetInherit, ShowResultUE_Right);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_UpdateLeftWarPetInherit, ShowResultUE_Left);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_UpdateRightWarPetInherit, ShowResultUE_Right);
    }


    /// <summary>
    /// Resets the right side, then rebuilds the left grid as exactly eight slots. Existing children
    /// are reused by index and m_SkillPrefab is instantiated only when the grid has fewer children.
    /// For example, with three qualifying talents, slots 0 to 2 get icons and click handlers, and
    /// slots 3 to 7 are locked.
    /// </summary>
    public void Init(long guid)
    {
        CurSelectGuid = guid;
        ResetRightPanel();
        List<SMDWarPetTalentData> warPetTalentDatas = WarPetData.GetTianFuList(guid);
        fixPetTalentDatas = new List<SMDWarPetTalentData>();
        for (int i = 0; i < warPetTalentDatas.Count; i++)
        {
            if (!warPetTalentDatas[i].IsFixed)
            {
                fixPetTalentDatas.Add(warPetTalentDatas[i]);
            }
        }

        int count = 0;
        
        for (int i = 0; i < 8; i++)
        {
            GameObject itemObj = null;
            if (count < m_CurGirdTr.childCount)
            {
                itemObj = m_CurGirdTr.GetChild(count).gameObject;
            }
            else
            {
                itemObj = Instantiate(m_SkillPrefab, m_CurGirdTr);
            }

            if (itemObj != null)
            {
                itemObj.SetActive(true);
                if (i < fixPetTalentDatas.Count)
                {
                    // The slot name carries the talent table id as text, because
                    // TalentSkillClick_Left parses it back from go.name to pick the tooltip.
                    itemObj.name = fixPetTalentDatas[i].TalentTabId.ToString();
                    SetUnLockTianFuItem(itemObj, fixPetTalentDatas[i],true);
                }
                else
                {
                    SetLockTianFuItem(itemObj);
                }
            }
            count++;
        }
        m_CurGird.Reposition();
            
        Tab_WarPetBase tab = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(guid));
        // Index of the quality effect child to show: quality 4 activates child 0, and quality 6
        // activates child 2. Qualities below 4 give a negative index, so no child is shown.
        var qualitySprite = tab.Quality - 4;
        UIManager.SetLabel(m_Name,tab.Name);
        m_WarPetUnit.transform.Find("QualityIcon").GetComponent<UISprite>().spriteName = Utils.GetItemQualityContent(tab.Quality);
        UIManager.SetSprite(m_WarPetUnit.transform.Find("Icon").GetComponent<UISprite>(),tab.ItemIcon);
        var commonPart = m_WarPetUnit.transform.Find("QualityEffect/Common");
        if (commonPart != null)
        {
            commonPart.gameObject.SetActive(true);
            for (int i = 0; i < commonPart.childCount; i++)
            {
                commonPart.GetChild(i).gameObject.SetActive(qualitySprite == i ? true : false);
            }
        }
    }

    /// <summary>
    /// Returns the right side to its empty state: placeholder name, blank sprites, hidden quality
    /// effect, add-pet icon and cost "0". It also hides every right slot and removes its click
    /// handler, so stale talents of a previous target cannot be clicked.
    /// </summary>
    void ResetRightPanel()
    {
        UIManager.SetLabel(m_RightName,StrDictionary.GetClientDictionaryString(30008063));
        m_RightWarPetUnit.transform.Find("QualityIcon").GetComponent<UISprite>().spriteName = "";
        m_RightWarPetUnit.transform.Find("Icon").GetComponent<UISprite>().spriteName = "";
        m_RightWarPetUnit.transform.Find("QualityEffect").gameObject.SetActive(false); 
        m_RightWarPetUnit.transform.Find("AddWarPet/AddIcon").gameObject.GetComponent<UISprite>().spriteName = "1_public_bgPic_30";

        for (int i = 0; i < m_RightGirdTr.childCount; i++)
        {
            Transform item = m_RightGirdTr.GetChild(i);
            item.gameObject.SetActive(false);
            UIEventListener.Get(item.gameObject).onClick = null;
        }

        UIManager.SetLabel(m_NeedBinYuanBao, "0");
    }
    
    /// <summary>
    /// Stops any running left animation before starting a new one, so two coroutines never toggle
    /// the same slots at once.
    /// </summary>
    void ShowResultUE_Left(long guid)
    {
        if(showLeftResultCoroutine != null) StartCoroutineManager.inst.StopCor(showLeftResultCoroutine);
        showLeftResultCoroutine = StartCoroutineManager.inst.ProcessFun(DelayShowResult_Left());
    }

    /// <summary>
    /// Walks the eight left slots at 0.2 s each, so a full pass takes 1.6 s. Each slot loses its
    /// click handler first. A slot whose Icon is visible gets a sound and, only while the panel is
    /// active, a transfer effect, and then its Icon is hidden. It relies on the left grid already
    /// holding at least eight children, which Init guarantees.
    /// </summary>
    IEnumerator DelayShowResult_Left()
    {
        for (int i = 0; i < 8; i++)
        {
            var go = m_CurGirdTr.GetChild(i).gameObject;
            UIEventListener.Get(go).onClick = null;
            if (go.transform.Find("Icon").gameObject.activeSelf)
            {
                GameManager.Instance.SoundManager.PlaySoundEffect(21004, 1);
                if (gameObject.activeSelf)
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_ZC_chuancheng_01", go, 0, "tfxx_01", 2000);
                go.transform.Find("Icon").gameObject.SetActive(false);
            }

            yield return new WaitForSeconds(0.2f);
        }
    }
    
    void ShowResultUE_Right(long guid)
    {
        // Emptying the field makes a later inherit click report that there are no talents, until
        // Init rebuilds the list.
        fixPetTalentDatas.Clear();
        if(showRightResultCoroutine != null) StartCoroutineManager.inst.StopCor(showRightResultCoroutine);
        showRightResultCoroutine = StartCoroutineManager.inst.ProcessFun(DelayShowResult_Right(guid));
    }

    /// <summary>
    /// Rebuilds the right slots from the talents of the guid carried by the event. The local list
    /// shadows the field of the same name, so the field stays empty. All right slots are locked
    /// first, then the first n are revealed one by one with an effect and a 0.2 s wait each. It
    /// assumes the right grid has at least as many children as there are talents, which
    /// SetRightPanel provides up to eight.
    /// </summary>
    IEnumerator DelayShowResult_Right(long guid)
    {
        List<SMDWarPetTalentData> warPetTalentDatas = WarPetData.GetTianFuList(guid);
        List<SMDWarPetTalentData> fixPetTalentDatas = new List<SMDWarPetTalentData>();
        for (int i = 0; i < warPetTalentDatas.Count; i++)
        {
            if (!warPetTalentDatas[i].IsFixed)
            {
                fixPetTalentDatas.Add(warPetTalentDatas[i]);
            }
        }

        for (int i = 0; i < m_RightGirdTr.childCount; i++)
        {
            SetLockTianFuItem(m_RightGirdTr.GetChild(i).gameObject);
        }
        
        for (int i = 0; i < fixPetTalentDatas.Count; i++)
        {
            var itemGo = m_RightGirdTr.GetChild(i).gameObject;
            itemGo.name = fixPetTalentDatas[i].TalentTabId.ToString();
            var skillTr = itemGo.transform.GetChild(0);
            skillTr.gameObject.SetActive(true);
            var talentCfg = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(fixPetTalentDatas[i].TalentTabId);
            UIManager.SetSkillIcon(skillTr.GetComponent<UISprite>(),talentCfg.Icon,0);
            UIEventListener.Get(itemGo).onClick = TalentSkillClick_Right;
            if (gameObject.activeSelf)
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_ZC_chuancheng_02", itemGo, 0, "tfxx_02", 2000);
            yield return new WaitForSeconds(0.2f);
        }
    }
    /// <summary>
    /// Shows the slot's first child with the talent icon. isLeft chooses which tooltip handler is
    /// attached, and the two handlers differ only in which side the tip opens on.
    /// </summary>
    void SetUnLockTianFuItem(GameObject go,SMDWarPetTalentData data,bool isLeft)
    {
        var skillTr = go.transform.GetChild(0);
        skillTr.gameObject.SetActive(true);
        Tab_WarPetTalent tab = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(data.TalentTabId);
        UIManager.SetSkillIcon(skillTr.GetComponent<UISprite>(),tab.Icon,0);
        if (isLeft)
        {
            UIEventListener.Get(go).onClick = TalentSkillClick_Left;
        }
        else
        {
            UIEventListener.Get(go).onClick = TalentSkillClick_Right;
        }
    }

    void TalentSkillClick_Left(GameObject go)
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021, 1);
        int warPetTalentId = -1;
        if (int.TryParse(go.name, out warPetTalentId))
        {
            // Converts the slot position into the first UIRoot's local space, then shifts it 230
            // units right and 105 down so the tip sits beside the left grid instead of over it.
            var temPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
            temPos.x += 230;
            temPos.y -= 105;
            Singleton<TipsManager>.Instance.ShowWarPetSkillTips(SkillTipType.WarPetRandomSkill,temPos,warPetTalentId);
        }
    }
    
    void TalentSkillClick_Right(GameObject go)
    {
        // Ignored while the select list is open, so right slots under the overlay do not open
        // tips.
        if (m_SelectPanel.activeSelf)
            return;
        GameManager.Instance.SoundManager.PlaySoundEffect(22021, 1);
        int warPetTalentId = -1;
        if (int.TryParse(go.name, out warPetTalentId))
        {
            var temPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
            // Mirrors the left handler with a negative x offset, so the tip opens to the left of
            // the right grid.
            temPos.x -= 230;
            temPos.y -= 105;
            Singleton<TipsManager>.Instance.ShowWarPetSkillTips(SkillTipType.WarPetRandomSkill,temPos,warPetTalentId);
        }
    }

    /// <summary>
    /// A locked slot just hides its first child. Its name and click handler are left as they were.
    /// </summary>
    void SetLockTianFuItem(GameObject go)
    {
        go.transform.GetChild(0).gameObject.SetActive(false);
    }

    void SeletRightWarPetBtnClick()
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021, 1);
        // Passes 0 as the last guid only to test whether any candidate exists. The real list is
        // queried in InitWarPetListPanel with LastSelectGuid.
        var unlockList = WarPetData.GetChuanChengWarPetSeletList(CurSelectGuid, 0L);
        if (unlockList.Count <= 0)
        {
            MessageTipManager.ShowTips(30008102);
        }
        else
            InitWarPetListPanel();
    }


    /// <summary>
    /// Clears the confirmed target and last guid, so the next opening of the panel starts with no
    /// right-side pet.
    /// </summary>
    void ChuanChengPanelCloseClick()
    {
        CurSelectId = -1;
        LastSelectGuid = -1;
        GameManager.Instance.SoundManager.PlaySoundEffect(22002, 1);
        gameObject.SetActive(false);
    }
    
    void CloseSelectPanel()
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021, 1);
        m_SelectPanel.SetActive(false);    
    }
    
    /// <summary>
    /// A pending value of -1 means nothing was chosen. Otherwise the pending choice becomes the
    /// confirmed target and fills the right side.
    /// </summary>
    void SelectOkBtnClick()
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22021, 1);
        if (PendingSelectId == -1)
        {
            MessageTipManager.ShowTips(30008069);
            return;
        }
        else
        {
            m_SelectPanel.SetActive(false);
            CurSelectId = PendingSelectId;
            // The confirmed target is also the last one passed to the list query.
            LastSelectGuid = CurSelectId;
            SetRightPanel(CurSelectId);
        }
    }
    
    /// <summary>
    /// Same eight-slot fill as Init, but on the right grid with right-side tooltips. It also sets
    /// the cost label to the pet's InheritMoney, and ChuanChengBtnClick later parses that text as
    /// the required amount.
    /// </summary>
    void SetRightPanel(long guid)
    {
        List<SMDWarPetTalentData> warPetTalentDatas = WarPetData.GetTianFuList(guid);
        List<SMDWarPetTalentData> fixPetTalentDatas = new List<SMDWarPetTalentData>();
        for (int i = 0; i < warPetTalentDatas.Count; i++)
        {
            if (!warPetTalentDatas[i].IsFixed)
            {
                fixPetTalentDatas.Add(warPetTalentDatas[i]);
            }
        }
        
        int count = 0;
        for (int i = 0; i < 8; i++)
        {
            GameObject itemObj = null;
            if (count < m_RightGirdTr.childCount)
            {
                itemObj = m_RightGirdTr.GetChild(count).gameObject;
            }
            else
            {
                itemObj = Instantiate(m_SkillPrefab, m_RightGirdTr);
            }
            if (itemObj != null)
            {
                itemObj.SetActive(true);
                if (i < fixPetTalentDatas.Count)
                {
                    itemObj.name = fixPetTalentDatas[i].TalentTabId.ToString();
                    SetUnLockTianFuItem(itemObj,fixPetTalentDatas[i],false);
                }
                else
                {
                    SetLockTianFuItem(itemObj);
                }
            }
            count++;
        }  
        m_RightGird.Reposition();
        Tab_WarPetBase tabWarPet = DataInstance<Tab_WarPetBase>.Instance.GetDataById(WarPetData.GetWarPetTabIdByGuid(guid));
        UIManager.SetLabel(m_RightName,tabWarPet.Name);
        m_RightWarPetUnit.transform.Find("QualityEffect").gameObject.SetActive(true);
        m_RightWarPetUnit.transform.Find("QualityIcon").GetComponent<UISprite>().spriteName = Utils.GetItemQualityContent(tabWarPet.Quality);
        UIManager.SetSprite(m_RightWarPetUnit.transform.Find("Icon").GetComponent<UISprite>(),tabWarPet.ItemIcon);
        // Blanking the add icon hides the placeholder once a real pet is shown. ResetRightPanel
        // restores it.
        m_RightWarPetUnit.transform.Find("AddWarPet/AddIcon").gameObject.GetComponent<UISprite>().spriteName = "";
        UIManager.SetLabel(m_NeedBinYuanBao,tabWarPet.InheritMoney.ToString());
        
        var commonPart = m_RightWarPetUnit.transform.Find("QualityEffect/Common");
        if (commonPart != null)
        {
            commonPart.gameObject.SetActive(true);
            for (int i = 0; i < commonPart.childCount; i++)
            {
                commonPart.GetChild(i).gameObject.SetActive((tabWarPet.Quality - 4 == i) ? true : false);
            }
        }
    }

    /// <summary>
    /// A value of -1 in these three ids means no selection. CurSelectId is the confirmed right-side
    /// target, and PendingSelectId holds a list click until OK is pressed.
    /// </summary>
    long CurSelectId = -1;
    long LastSelectGuid = -1;
    long PendingSelectId = -1;

    List<Shark.SMDWarPetData> m_UnlockList = new List<SMDWarPetData>();

    /// <summary>
    /// Hides every list entry and clears highlights before refilling. Seeding the pending id with
    /// the current target means pressing OK without a new click keeps the existing target.
    /// </summary>
    void InitWarPetListPanel()
    {
        for (int i = 0; i < m_WarPetGridTr.childCount; i++)
        {
            m_WarPetGridTr.GetChild(i).gameObject.SetActive(false);
        }
        ClearAllWarPetButtonSelect();
        PendingSelectId = CurSelectId;
        m_UnlockList.Clear();
        m_UnlockList = WarPetData.GetChuanChengWarPetSeletList(CurSelectGuid, LastSelectGuid);
        SetWarPetListOrder(m_UnlockList);

        UIAnimationUtil.AddPopUIAnimation(UIAnimationUtil.UIShowType.POP_IN_CENTER, m_SelectPanel.gameObject);
    }

    private void ClearAllWarPetButtonSelect()
    {
        for (int i = 0; i < m_WarPetGridTr.childCount; i++)
        {
            var temTr = m_WarPetGridTr.GetChild(i);
            SetWarPetButtonSelect(temTr, false);
        }
    }
    /// <summary>
    /// A selected entry has its button disabled and its SelectIcon shown, so it cannot be clicked
    /// again until the highlights are cleared.
    /// </summary>
    private void SetWarPetButtonSelect(Transform trans, bool bSelect)
    {
        var tempButton = trans.GetComponent<UIButton>();
        if (tempButton != null)
        {
            tempButton.isEnabled = !bSelect;
        }
        Transform tran = trans.Find("SelectIcon");
        if (tran != null)
        {
            tran.gameObject.SetActive(bSelect);
        }
    }

    List<Shark.SMDWarPetData> m_CurUnlockList = new List<SMDWarPetData>();

    /// <summary>
    /// Sorts a copy, so the list passed in keeps its order. The sorted copy is stored in
    /// m_CurUnlockList and then drawn.
    /// </summary>
    void SetWarPetListOrder(List<Shark.SMDWarPetData> vList)
    {
        List<SMDWarPetData> tempVList = new List<SMDWarPetData>();
        tempVList.AddRange(vList);
        if (tempVList.Count > 0)
        {
            tempVList.Sort(
                delegate(Shark.SMDWarPetData x, Shark.SMDWarPetData y)
                {
                    return this.WarPetData.CompareUnlockUnit3(x, y);
                });
        }
        m_CurUnlockList.Clear();
        m_CurUnlockList.AddRange(tempVList);
        FillWarPetListInfo(tempVList);
    }

    /// <summary>
    /// Always prepares fifteen entries, reusing grid children and instantiating m_SelectWarPetUnit
    /// only when a child is missing. Entries past the candidate count are named "-1" with all their
    /// children hidden. Their old click handler may remain, but OnWarPetUnitBtnClick rejects
    /// negative names, so they act as empty.
    /// </summary>
    void FillWarPetListInfo(List<Shark.SMDWarPetData> vList)
    {
        int count = 0;
        for (int i = 0; i < 15; i++)
        {
            GameObject itemObj = null;
            if (count < m_WarPetGridTr.childCount)
            {
                itemObj = m_WarPetGridTr.GetChild(count).gameObject;
            }
            if (itemObj == null)
            {
                itemObj = Instantiate(m_SelectWarPetUnit, m_WarPetGrid.transform);
            }
            itemObj.SetActive(true);

            if (i < vList.Count)
            {
                // Each child that a filled entry needs is switched back on here or in
                // SetWarPetUnit, because an earlier fill may have hidden it through
                // SetItemChildHide.
                Tab_WarPetBase tab = DataInstance<Tab_WarPetBase>.Instance.GetDataById(vList[i].TabId);
                UIEventListener.Get(itemObj).onClick = OnWarPetUnitBtnClick;
                // The pet guid stored as text in the name is how a click on this entry identifies
                // its pet.
                itemObj.name = vList[i].Guid.ToString();
                SetWarPetUnit(itemObj.transform, tab);
                UILabel lvlabel = itemObj.transform.Find("Level").GetComponent<UILabel>();
                // The pooled builder must be recycled only after ToString has copied out the text.
                StringBuilder sb = MyStrBuilder.Get();
                sb.Append("Lv.");
                sb.Append(WarPetData.GetWarPetLevelByGuid(vList[i].Guid));
                string levelStr = sb.ToString();
                MyStrBuilder.Recycle(sb);
                UIManager.SetLabel(lvlabel, levelStr);
                lvlabel.gameObject.SetActive(true);
            }
            else
            {
                itemObj.name = "-1";
                SetItemChildHide(itemObj);
            }
            count++;
        }
        // Names any grid children past the fifteen filled entries "-1", so clicks on them are
        // ignored.
        for (int i = count; i < m_WarPetGridTr.childCount; i++)
        {
            var item = m_WarPetGridTr.GetChild(i);
            item.name = "-1";
        }
        m_WarPetGrid.Reposition();
    }

    void SetItemChildHide(GameObject go)
    {
        for (int i = 0; i < go.transform.childCount; i++) go.transform.GetChild(i).gameObject.SetActive(false);
    }

    /// <summary>
    /// Reads the pet guid back from the entry name. A name that is not a number, or a negative one
    /// such as "-1", leaves the pending choice unchanged.
    /// </summary>
    void OnWarPetUnitBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        
        long index = -1;
        if (!long.TryParse(go.name,out index)) return;
        
        if (index < 0)
        {
            return;
        }
        // The choice is held until OK confirms it as the current target.
        PendingSelectId = index;
        ClearAllWarPetButtonSelect();
        SetWarPetButtonSelect(go.transform, true);
    }

    /// <summary>
    /// A null table row leaves the entry untouched. Otherwise the entry's quality frame, icon and
    /// one quality effect child are shown, using the same quality minus 4 indexing as the side
    /// panels.
    /// </summary>
    void SetWarPetUnit(Transform trans, Tab_WarPetBase vData)
    {
        if (vData == null)
        {
            return;
        }
        trans.gameObject.SetActive(true);

        Transform tran = trans.Find("QualityIcon");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
            UIManager.SetSprite(tran.GetComponent<UISprite>(), Utils.GetItemQualityContent(vData.Quality));
        }

        tran = trans.Find("Icon");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
            UIManager.SetSprite(tran.GetComponent<UISprite>(), vData.ItemIcon);
        }

        tran = trans.Find("QualityEffect/Common");
        if (tran != null)
        {
            tran.gameObject.SetActive(true);
            var temQualitySprite = vData.Quality - 4;
            for (int i = 0; i < tran.childCount; i++)
            {
                tran.GetChild(i).gameObject.SetActive(temQualitySprite == i ? true : false);
            }
        }
    }
    

    // 幻灵传承
    void ChuanChengBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1);
        if (CurSelectId == -1)
        {
            MessageTipManager.ShowTips(30008069);
            return;
        }

        if (fixPetTalentDatas.Count == 0)
        {
            MessageTipManager.ShowTips(30008097);
            return;
        }

        int needBinyuanbao = 0;
        if (int.TryParse(m_NeedBinYuanBao.text, out needBinyuanbao))
        {
            // When the bound yuanbao balance is below the cost, for example 300 against a label of
            // 500, an OK/Cancel box appears instead, and its OK sends the same request through
            // ClickOk.
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao() < needBinyuanbao)
            {
                string content = StrDictionary.GetClientDictionaryString(1662401);
                
                    string title = StrDictionary.GetClientDictionaryString(30008111);
                    MessageBoxLogic.OpenOKCancelBox(title, content, ClickOk);
            }
            else
            {
                CG_WarPetInherit msg = new CG_WarPetInherit();
                // The left pet from Init goes as OtherGuid and the confirmed right-side target as
                // OwnGuid. ClickOk builds the same message.
                msg.OtherGuid = CurSelectGuid;
                msg.OwnGuid = CurSelectId;
                NetworkSystem.Instance.SendMessage(msg);
            }
        }
    }
    void ClickOk()
    {
        CG_WarPetInherit msg = new CG_WarPetInherit();
        msg.OtherGuid = CurSelectGuid;
        msg.OwnGuid = CurSelectId;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
