/*
 * Drives the star sky skill screen. It builds one list button for each skill skin row that has a
 * skill entry for the player's MenPai, and keeps the chosen button's id in CurSelectId. Choosing a
 * button refreshes the right side, the activate buttons and a preview model rendered to a texture.
 * Unlock, level-up and select requests go to the server, and the replies come back as
 * CEventManager events that are registered in OnEnable and removed in OnDisable. Each reply
 * handler redraws the list and panels from StarSoulData and the player data pool.
 */
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class StarSkyUILogic : ComponentBase
{
    #region SkillAttr
    private AttributeList m_AttriList;
    private const string ActiveName = "Active";
    private const string LockName = "Lock";
    private const int GODSKILLINDEX = 4;
    private GameObject SkillListItem = null;
    private Transform Table = null;
    //button
    private UIButton ActiveBtn = null;
    private UIButton NotActiveBtn = null;
    //right panel skill panel
    private UILabel SkillDesc = null;
    //right ningju panel
    private GameObject NingJu = null;
    private Transform NingJuDesc = null;
    private UIItemCtrl NingJuItem = null;
    private UILabel ItemName = null;
    //   right levelup panel
    private GameObject LevelUp = null;
    private Transform CurDesc = null;
    private Transform NextDesc = null;
    private UIItemCtrl ItemCtrl = null;
    private UILabel ItemCtrlName = null;
    private UILabel PayGold = null;
    //max level panel
    private GameObject MaxLevel = null;
    private Transform MaxDesc = null;
    //show skill panel
    private GameObject ShowSkillPanel = null;
    private UISprite ShowSkillNameSprite = null;

    private GameObject GoldItem = null;
    private UITexture m_TexFakeObj = null;

    /// <summary>
    /// Suppresses the click sound for the first selection, which OnStarSkyEnable makes by itself
    /// when the screen opens rather than the player making it.
    /// </summary>
    private bool IsFirst = true;
    private FakeObject FakeObj = null;
    private int MenPai = -1;
    /// <summary>
    /// Skill skin id of the selected list button, parsed from the button's name; -1 means nothing
    /// has been chosen yet, so OnStarSkyEnable picks a button.
    /// </summary>
    private int CurSelectId = -1;
    /// <summary>
    /// Added to the real skill level inside SetSkillDesc; UpdateLevelUpPanel sets it to 1 only
    /// while drawing the next-level text, and every other caller relies on it being 0.
    /// </summary>
    private int m_DescLevelOffset = 0;
    #endregion

    #region Data
    /// <summary>
    /// These properties read from GameManager on each access, so they always reflect the latest
    /// server data and hold no copy here.
    /// </summary>
    private OwnSkillData[] SkillData => GameManager.gameManager.PlayerDataPool.OwnSkillInfo;
    /// <summary>
    /// The skill selection confirmed by the server; UpdateShowButton compares it with CurSelectId
    /// to decide which activate button to show.
    /// </summary>
    private int SelStarSkyIndex
    {
        get { return GameManager.gameManager.PlayerDataPool.SelStarSkyIndex; }
        set { GameManager.gameManager.PlayerDataPool.SelStarSkyIndex = value; }
    }
    private StarSoulData StarSoulData => GameManager.gameManager.PlayerDataPool.StarSoulData;
    #endregion
    /// <summary>
    /// InitAttr must run first because every widget field, including m_TexFakeObj used just below,
    /// is assigned there; InitSkillList must fill Table before OnEnable, because OnStarSkyEnable
    /// may fall back to Table's first child.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        MenPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        // Shows the fake-object camera's render target in the UI texture, so the preview model set
        // up in ResetFakeObj appears inside this screen.
        m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        IsShowSkill = false;
        InitSkillList();

        // OnEnable is called directly so that events are registered and an initial selection is
        // made once the list exists.
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    /// <summary>
    /// Binds widgets by fixed positions in the attribute lists, so reordering entries in the
    /// prefab's AttributeList silently rebinds fields.
    /// </summary>
    private void InitAttr()
    {
        m_AttriList = GetAttrList();


        SkillListItem = m_AttriList.m_lstGameObj[0];
        Table = m_AttriList.m_lstGameObj[1].transform;

        ActiveBtn = m_AttriList.m_lstUIButton[0];
        ActiveBtn.onClick.Add(new EventDelegate(OnActiveBtnClick));
        NotActiveBtn = m_AttriList.m_lstUIButton[1];
        NotActiveBtn.onClick.Add(new EventDelegate(OnNotActiveBtnClick));

        SkillDesc = m_AttriList.m_lstLabel[0];

        NingJu = m_AttriList.m_lstGameObj[2];
        NingJuDesc = m_AttriList.m_lstGameObj[3].transform;
        NingJuItem = this.CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[4]);
        ItemName = m_AttriList.m_lstLabel[1];

        LevelUp = m_AttriList.m_lstGameObj[5];
        CurDesc = m_AttriList.m_lstGameObj[6].GetComponent<Transform>();
        NextDesc = m_AttriList.m_lstGameObj[7].GetComponent<Transform>();
        ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[8]);
        ItemCtrlName = m_AttriList.m_lstLabel[2];
        PayGold = m_AttriList.m_lstLabel[3];

        MaxLevel = m_AttriList.m_lstGameObj[9];
        MaxDesc = m_AttriList.m_lstGameObj[10].transform;

        ShowSkillPanel = m_AttriList.m_lstGameObj[11];

        ShowSkillNameSprite = m_AttriList.m_lstSprite[0];

        GoldItem = m_AttriList.m_lstGameObj[12];

        m_TexFakeObj = m_AttriList.m_lstTexture[0];

        m_AttriList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnHelpBtnClikc));
        // Buttons 3 and 4 share one handler; CanLevelUp reads the cost row for the current level,
        // so the same path serves unlocking at level 0 and upgrading later.
        m_AttriList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
        m_AttriList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
        m_AttriList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnShowSkillBtnClick));

    }
    public override void OnEnable()
    {
        // The level-up reply carries the skill ex id, which UpdateLevelUpReselt uses for its tip;
        // item changes redraw the unlock panel so the owned count stays current.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateSTLevelUpItem, UpdateLevelUpReselt);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SelectStarSkyIndex, ChangeSelectIndex);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBindGold, OnMoneyChanged);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateNingJuPanel);
        

        // Selects or redraws each time the component is enabled, so returning to the screen shows
        // data changed while it was hidden.
        OnStarSkyEnable();
    }
    public override void Update()
    {
        UpdateFakeObj();
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateSTLevelUpItem, UpdateLevelUpReselt);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SelectStarSkyIndex, ChangeSelectIndex);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBindGold, OnMoneyChanged);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateNingJuPanel);
    }
    public override void OnDestroy()
    {
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
        }
    }
    /// <summary>
    /// Button names have the form "Active_007" or "Lock_007"; the part after '_' is parsed back
    /// into the skin id, so a name without '_' or a number is ignored.
    /// </summary>
    public void OnSkillItemBtnClick(GameObject go)
    {
        // IsFirst is cleared before parsing, so even a failed first parse uses up the silent first
        // click.
        if (!IsFirst)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        }
        IsFirst = false;
        string[] str = go.name.Split('_');
        if (str.Length < 2) return;
        if (!int.TryParse(str[1], out CurSelectId)) return;
        // Re-enabling every button and then disabling only the clicked one leaves the current
        // selection as the single non-clickable entry.
        ClearAllBtn();
        UIButton but = go.GetComponent<UIButton>();
        if (but != null) but.isEnabled = false;
        UpdateShowPanel();
        UpdateRightPanel();
        ResetFakeObj();

        // Caches 4000 + id so GetSelectButton can restore this choice later; for example id 12 is
        // stored as 4012, and 4012 / 1000 = 4, 4012 % 1000 = 12. The round trip holds only for ids
        // below 1000.
        int index = 4000 + CurSelectId;
        UIManager.AddCacheUIInfo(index);
    }
    /// <summary>
    /// Asks the server to select the current skill, but only once it has been unlocked (level above
    /// 0).
    /// </summary>
    public void OnNotActiveBtnClick()
    {
        if (StarSoulData.GetSkillLevel(CurSelectId, MenPai) <= 0) return;
        CG_SelectStarSkyIndex_Ask ask = new CG_SelectStarSkyIndex_Ask();
        ask.Index = CurSelectId;
        NetworkSystem.Instance.SendMessage(ask);
    }
    /// <summary>
    /// Sends index -1; this button is shown only when the current skill is already the selected
    /// one, see UpdateShowButton.
    /// </summary>
    public void OnActiveBtnClick()
    {
        CG_SelectStarSkyIndex_Ask ask = new CG_SelectStarSkyIndex_Ask();
        ask.Index = -1;
        NetworkSystem.Instance.SendMessage(ask);
    }
    /// <summary>
    /// The server answers through Event_UpdateSTLevelUpItem, which UpdateLevelUpReselt handles;
    /// nothing is redrawn here.
    /// </summary>
    public void OnLevelUpBtnClick()
    {
        int nSkillExId = StarSoulData.GetSkillExId(CurSelectId, MenPai);
        if (!CanLevelUp(nSkillExId)) return;
        StarSkyLevelUp(nSkillExId);
    }
    /// <summary>
    /// Dictionary string 4302 is passed as the first argument and 4301 as the second.
    /// </summary>
    public void OnHelpBtnClikc()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        string str = StrDictionary.GetClientDictionaryString(4301);
        string strTmp = StrDictionary.GetClientDictionaryString(4302);
        HelpTipsUI.OpenWaitBox(strTmp, str);
    }
    public void OnShowSkillBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        ShowSkill();
    }
    public void OnCloseShowSkillPanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        HideSkill();
    }

    #region Public
    /// <summary>
    /// The first enable picks the cached button or else the first list child, which requires
    /// InitSkillList to have created at least one; later enables keep CurSelectId and only redraw.
    /// </summary>
    public void OnStarSkyEnable()
    {
        if (CurSelectId < 0)
        {
            GameObject go = GetSelectButton();
            OnSkillItemBtnClick(go == null ? Table.GetChild(0).gameObject : go);
        }
        else
        {
            UpdateShowPanel();
            UpdateRightPanel();
        }
    }
    /// <summary>
    /// Returns null unless the cached value is in the 4000 range written by OnSkillItemBtnClick;
    /// otherwise it finds the child whose name suffix parses to the cached id.
    /// </summary>
    private GameObject GetSelectButton()
    {
        int index = UIManager.GetCacheUIInfo();
        int sIndex = index / 1000;
        if (sIndex != 4) { return null; }
        index = Mathf.Max(0, index % 1000);
        for (int i = 0; i < Table.childCount; i++)
        {
            GameObject go = Table.GetChild(i).gameObject;
            string[] str = go.name.Split('_');
            if (str.Length < 2) continue;
            int cfgIndex = -1;
            if (!int.TryParse(str[1], out cfgIndex)) continue;
            if (index == cfgIndex)
                return go;
        }
        return null;
    }

    /// <summary>
    /// Reached after the server confirms a level-up; a level of exactly 1 means the skill was just
    /// unlocked, so the unlock tip and sound are used instead of the plain level-up sound.
    /// </summary>
    private void UpdateLevelUpReselt(int nSkillExId)
    {
        // Uses CurSelectId rather than the id in the event, so the check assumes the selection has
        // not changed since the request was sent.
        if (StarSoulData.GetSkillLevel(CurSelectId, MenPai) == 1)
        {
            Tab_SkillEx tab = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillExId);
            if (tab != null)
            {
                MessageTipManager.ShowTips(4303, tab.Name);
                GameManager.gameManager.SoundManager.PlaySoundEffect(21008, 1f);
            }
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(21009, 1f);
        }
        UpdateButton();
        UpdateRightPanel();
        UpdateShowButton();
    }
    /// <summary>
    /// A gold change can flip the affordability colour and red points, so the same three refreshes
    /// as after a level-up are run.
    /// </summary>
    private void OnMoneyChanged()
    {
        UpdateButton();
        UpdateRightPanel();
        UpdateShowButton();
    }
    #endregion
    #region 界面逻辑
    /// <summary>
    /// Each skin row needs a skill ex entry for this MenPai to get a button. Existing Table
    /// children are reused by position (sindex), and the template SkillListItem is cloned only when
    /// the table runs out of children.
    /// </summary>
    private void InitSkillList()
    {
        if (Table == null) return;
        GameObject go = null;
        Transform trans = null;
        Transform child = null;
        UISprite sprite = null;
        UILabel label = null;
        UIButton btn = null;
        Tab_SkillSkinBase tab = null;
        Tab_SkillEx ex = null;

        List<Tab_SkillSkinBase> tabList = DataInstance<Tab_SkillSkinBase>.Instance.ListData;
        int sindex = 0;
        for (int i = 0; i < tabList.Count; i++)
        {
            tab = tabList[i];
            if (tab == null) continue;
            // Rows without an ex entry are skipped without advancing sindex, so buttons stay
            // packed with no gaps.
            ex = DataInstance<Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(tabList[i].Id, MenPai));
            if (ex == null) continue;
            go = null;
            if (sindex < Table.childCount)
                go = Table.GetChild(sindex).gameObject;
            if (go == null)
                go = GameObject.Instantiate(SkillListItem) as GameObject;
            trans = go.transform;
            child = trans.Find("Icon");
            if (child != null)
            {
                sprite = child.GetComponent<UISprite>();
                UIManager.SetSkillIcon(sprite, ex.Icon);
            }
            child = trans.Find("Name");
            if (child != null)
            {
                label = child.GetComponent<UILabel>();
                UIManager.SetLabel(label, ex.Name);
            }
            int nLevel = StarSoulData.GetSkillLevel(tabList[i].Id, MenPai);
            // The Active or Lock prefix follows the level, and the zero-padded id after '_' is
            // what every click and lookup parses back.
            go.name = (nLevel > 0 ? ActiveName : LockName) + "_" + GetIndexName(tabList[i].Id);
            child = trans.Find("Mask");
            if (child != null)
            {
                child.gameObject.SetActive(nLevel <= 0);
            }
            child = trans.Find("Level");
            if (child != null)
            {
                child.gameObject.SetActive(nLevel > 0);
                if (nLevel > 0)
                {
                    label = child.GetComponent<UILabel>();
                    int nSkillExId = StarSoulData.GetSkillExId(tabList[i].Id, MenPai);
                    // Shows the level as "current/max", for example "3/10", with the max taken
                    // from StarSoulData for the current level.
                    UIManager.SetLabel(label, nLevel + "/" + StarSoulData.GetStarSkySkillMaxLevel(tabList[i].Id, nLevel, MenPai));
                }
            }
            child = trans.Find("RedPoint");
            if (child != null)
            {
                child.gameObject.SetActive(StarSoulData.CanShowButtonStarSkyRedPoint(tabList[i].Id, MenPai));
            }

            btn = go.GetComponent<UIButton>();
            if (btn != null)
            {
                GameObject itemGo = go;
                // itemGo is a fresh local on each pass, so every lambda captures its own button
                // rather than the shared go variable.
                btn.onClick.Add(new EventDelegate(() => OnSkillItemBtnClick(itemGo)));
            }
            trans.parent = Table;
            trans.localPosition = Vector3.zero;
            trans.localRotation = Quaternion.identity;
            trans.localScale = Vector3.one;

            sindex++;
        }
    }
    /// <summary>
    /// Only the selected button is ever disabled, and this restores all of them before a new one is
    /// disabled.
    /// </summary>
    private void ClearAllBtn()
    {
        UIButton but = null;
        for (int i = 0; i < Table.childCount; i++)
        {
            but = Table.GetChild(i).GetComponent<UIButton>();
            if (but == null) continue;
            but.isEnabled = true;
        }
    }

    /// <summary>
    /// Redraws the existing buttons in place by reading each id from the name suffix, without
    /// rebuilding from the tables.
    /// </summary>
    private void UpdateButton()
    {
        Transform trans = null;
        string[] str = null;
        int index = -1;
        Transform tmpTrans = null;
        for (int i = 0; i < Table.childCount; i++)
        {
            trans = Table.GetChild(i);
            str = trans.name.Split('_');
            if (str.Length < 2) continue;
            if (!int.TryParse(str[1], out index)) continue;
            int nLevel = StarSoulData.GetSkillLevel(index, MenPai);
            tmpTrans = trans.Find("Mask");
            if (tmpTrans != null)
            {
                tmpTrans.gameObject.SetActive(nLevel <= 0);
            }
            // Renaming keeps the Active or Lock prefix in step with the new level while preserving
            // the padded id suffix.
            trans.name = (nLevel > 0 ? ActiveName : LockName) + "_" + GetIndexName(index);

            tmpTrans = trans.Find("Level");
            if (tmpTrans != null)
            {
                tmpTrans.gameObject.SetActive(nLevel > 0);
                UILabel label = tmpTrans.GetComponent<UILabel>();
                int nSkillExId = StarSoulData.GetSkillExId(index, MenPai);
                UIManager.SetLabel(label, nLevel + "/" + StarSoulData.GetStarSkySkillMaxLevel(index, nLevel, MenPai));
            }

            tmpTrans = trans.Find("RedPoint");
            if (tmpTrans != null)
            {
                tmpTrans.gameObject.SetActive(StarSoulData.CanShowButtonStarSkyRedPoint(index, MenPai));
            }
        }
    }
    /// <summary>
    /// Shows the preview root every time, but updates the activate buttons only when the selected
    /// skin has a skill ex entry for this MenPai.
    /// </summary>
    private void UpdateShowPanel()
    {
        GameManager.gameManager.ActiveScene.ShowFakeObj();
        Tab_SkillEx ex = DataInstance<Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(CurSelectId, MenPai));
        if (ex == null) return;

        UpdateShowButton();
    }

    /// <summary>
    /// Reuses one FakeObject across selections. The model id is picked by MenPai / 10 - 1, for
    /// example MenPai 20 gives list index 1, so MenPai must be at least 10.
    /// </summary>
    private void ResetFakeObj()
    {
        Tab_SkillSkinBase tmpTab = DataInstance<Tab_SkillSkinBase>.Instance.GetDataById(CurSelectId);
        if (tmpTab == null) return;
        UIManager.SetSprite(ShowSkillNameSprite, tmpTab.NameSprite);
        if (FakeObj == null)
        {
            FakeObj = new FakeObject();
        }
        FakeObj.initFakeObject(tmpTab.FakeObjIDList[(MenPai / 10) - 1], GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer,
                                                -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1,
                                                MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);

    }

    /// <summary>
    /// Three states: a locked skill shows NotActiveBtn disabled; the server-selected skill shows
    /// ActiveBtn, whose click clears the selection; any other unlocked skill shows NotActiveBtn
    /// enabled for selecting it.
    /// </summary>
    private void UpdateShowButton()
    {
        bool bActive= StarSoulData.GetSkillLevel(CurSelectId, MenPai) > 0; 
        if (!bActive)
        {
            ActiveBtn.gameObject.SetActive(false);
            NotActiveBtn.gameObject.SetActive(true);
            NotActiveBtn.isEnabled = false;
        }
        else if (SelStarSkyIndex == CurSelectId)
        {
            ActiveBtn.gameObject.SetActive(true);
            NotActiveBtn.gameObject.SetActive(false);
        }
        else
        {
            ActiveBtn.gameObject.SetActive(false);
            NotActiveBtn.gameObject.SetActive(true);
            NotActiveBtn.isEnabled = true;
        }
    }

    /// <summary>
    /// Hides all three panels first so that exactly one is shown: unlock at level 0 or below,
    /// level-up below max, and max-level otherwise.
    /// </summary>
    private void UpdateRightPanel()
    {
        Tab_SkillEx pTabExSkill = DataInstance<Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(CurSelectId, MenPai));
        if (pTabExSkill == null) return;
        UIManager.SetLabel(SkillDesc, pTabExSkill.SkillType);
        SetAllPanelFalse();
        int nLevel = StarSoulData.GetSkillLevel(CurSelectId, MenPai);
        if (nLevel <= 0)
        {
            NingJu.SetActive(true);
            UpdateNingJuPanel();
        }
        else if (!StarSoulData.IsSkillMaxLevel(CurSelectId, MenPai, nLevel))
        {
            LevelUp.SetActive(true);
            UpdateLevelUpPanel();
        }
        else
        {
            MaxLevel.SetActive(true);
            UpdateMaxLevelPanel();
        }
    }
    /// <summary>
    /// Also bound to Event_UpdateItem, so it runs on bag changes even while another panel is
    /// showing.
    /// </summary>
    private void UpdateNingJuPanel()
    {
        SetSkillDesc(NingJuDesc, CurSelectId, MenPai);
        Tab_SkillEx tmp = DataInstance<Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(CurSelectId, MenPai));
        if (tmp == null) return;
        // The cost row id is the base id plus the current level; for example base 5000 at level 0
        // gives row 5000, and at level 2 gives row 5002, the cost of the next level.
        int nLevelId = tmp.TheurgyUpID + StarSoulData.GetSkillLevel(tmp.SkillExID);
        Tab_SkillLevel curLevelUpData = DataInstance<Tab_SkillLevel>.Instance.GetDataById(nLevelId);
        if (curLevelUpData == null)
            return;

        if (NingJuItem == null) return;
        NingJuItem.SetNeedCount(curLevelUpData.PayItem);
        CItem item = NingJuItem.Item;
        // Reuses the control's existing CItem and clears it before filling in the required item id
        // and the owned count from the backpack.
        if (item == null) item = new CItem();
        item.CleanUp();
        item.ItemId = curLevelUpData.ItemID;
        item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curLevelUpData.ItemID);
        NingJuItem.SetNeedCount(curLevelUpData.PayItem);
        NingJuItem.ChangeItem(item);
        UIManager.SetLabel(ItemName, item.GetName());
    }
    /// <summary>
    /// Checks the same cost row that the panels display: the owned item count must reach PayItem
    /// and the money of GoldType must reach PayGold, and each failure shows its own tip and returns
    /// false.
    /// </summary>
    private bool CanLevelUp(int nSkillExId)
    {
        Tab_SkillEx tmpTabExSkill = DataInstance<Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(CurSelectId, MenPai));
        if (tmpTabExSkill == null) { return false; }
        int nLevelId = tmpTabExSkill.TheurgyUpID + StarSoulData.GetSkillLevel(tmpTabExSkill.SkillExID);
        Tab_SkillLevel curLevelUpData = DataInstance<Tab_SkillLevel>.Instance.GetDataById(nLevelId);
        if (curLevelUpData == null) { return false; }
        int myItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curLevelUpData.ItemID);
        // For example, owning 3 with PayItem 5 fails here before gold is checked.
        if (myItemCount < curLevelUpData.PayItem)
        {
            Tab_CommonItem curTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(curLevelUpData.ItemID);
            if (curTab != null)
            {
                MessageTipManager.ShowTips(2430, curTab.Name);
            }
            return false;
        }
        long myGold = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(curLevelUpData.GoldType);
        if (myGold < curLevelUpData.PayGold)
        {
            MessageTipManager.ShowTips(460);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Sends the skill ex id; param2 is not read.
    /// </summary>
    private void StarSkyLevelUp(int nSkillExId, int param2 = -1)
    {
        CG_UpgradeShenTongLevel_Ask ask = new CG_UpgradeShenTongLevel_Ask();
        ask.ShenTongId = nSkillExId;
        NetworkSystem.Instance.SendMessage(ask);
    }
    /// <summary>
    /// Draws the current text at the real level, then at level + 1 for the next text, and resets
    /// the offset so later SetSkillDesc calls see the real level again.
    /// </summary>
    private void UpdateLevelUpPanel()
    {
        SetSkillDesc(CurDesc, CurSelectId, MenPai);
        m_DescLevelOffset = 1;
        SetSkillDesc(NextDesc, CurSelectId, MenPai);
        m_DescLevelOffset = 0;
        Tab_SkillEx tmp = DataInstance<Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(CurSelectId, MenPai));
        if (tmp == null) return;
        int nLevelId = tmp.TheurgyUpID + StarSoulData.GetSkillLevel(tmp.SkillExID);
        Tab_SkillLevel curLevelUpData = DataInstance<Tab_SkillLevel>.Instance.GetDataById(nLevelId);
        if (curLevelUpData == null)
        {
            return;
        }
        ItemCtrl.gameObject.SetActive(false);
        // A negative ItemID means this level costs no item, so the item control stays hidden.
        if (curLevelUpData.ItemID >= 0)
        {
            ItemCtrl.gameObject.SetActive(true);
            CItem item = ItemCtrl.Item;
            if (item == null) item = new CItem();
            item.CleanUp();
            item.ItemId = curLevelUpData.ItemID;
            item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(item.ItemId);
            ItemCtrl.SetNeedCount(curLevelUpData.PayItem);
            ItemCtrl.ChangeItem(item);
            if (item.GetCommonItemTab != null) UIManager.SetLabel(ItemCtrlName, item.GetName());

        }
        long myGold = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(curLevelUpData.GoldType);
        UIManager.SetLabel(PayGold, curLevelUpData.PayGold.ToString());
        // Colours the gold cost by whether the player's money of that type covers it.
        UIManager.SetLabelColorByEnough(PayGold, curLevelUpData.PayGold <= myGold);
    }
    private void UpdateMaxLevelPanel()
    { SetSkillDesc(MaxDesc, CurSelectId, MenPai); }
    #endregion
    #region 数据处理
    /// <summary>
    /// Writes into the "Desc" child of nTrans; any early return leaves the label's previous text
    /// unchanged.
    /// </summary>
    private void SetSkillDesc(Transform nTrans, int nId, int nMenPai)
    {
        string sSkillDesc = null;
        // At level 0 or below, the unlock text from the skin table is shown instead of the numeric
        // description.
        int nLevel = StarSoulData.GetSkillLevel(nId, nMenPai) + m_DescLevelOffset;
        if (nLevel <= 0)
        {
            Tab_SkillSkinBase tab = DataInstance<Tab_SkillSkinBase>.Instance.GetDataById(nId);
            if (tab == null) return;
            sSkillDesc = tab.UnlockDesc;
        }
        else
        {
            Tab_SkillEx pTabExSkill = DataInstance<Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(nId, MenPai));
            if (pTabExSkill == null)
                return;
            Tab_OccupationBase ocBase = DataInstance<Tab_OccupationBase>.Instance.GetDataById(MenPai);
            if (ocBase == null) return;

            // Index 4 of MenPaiSkills is read, so the list needs at least five entries; its level
            // scales every value below.
            if (GameManager.gameManager.PlayerDataPool.MenPaiSkills.Count <= 4) return;
            int value = StarSoulData.GetSkillLevel(GameManager.gameManager.PlayerDataPool.MenPaiSkills[4]);

            // Each value is BaseValue + value * SkillLevelValue + nLevel * TheurgyLevelValue; for
            // example 100 + 10 * 5 + 3 * 20 = 210.
            Tab_SkillCalculate skillCal1 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(pTabExSkill.TheurgyReplaceIDList[0]);
            Tab_SkillCalculate skillCal2 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(pTabExSkill.TheurgyReplaceIDList[1]);
            Tab_SkillCalculate skillCal3 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(pTabExSkill.TheurgyReplaceIDList[2]);

            if (skillCal1 == null) return;
            // How many of the first three calculation rows exist decides how many arguments
            // TheurgyDesc receives: one, two or three.
            if (skillCal2 == null)
            {
                sSkillDesc = string.Format(
                pTabExSkill.TheurgyDesc,
                skillCal1.BaseValue + value * skillCal1.SkillLevelValue + nLevel * skillCal1.TheurgyLevelValue);
            }
            else if (skillCal3 == null)
            {
                sSkillDesc = string.Format(
                pTabExSkill.TheurgyDesc,
                skillCal1.BaseValue + value * skillCal1.SkillLevelValue + nLevel * skillCal1.TheurgyLevelValue,
                skillCal2.BaseValue + value * skillCal2.SkillLevelValue + nLevel * skillCal2.TheurgyLevelValue);
            }
            else
            {
                sSkillDesc = string.Format(
                pTabExSkill.TheurgyDesc,
                skillCal1.BaseValue + value * skillCal1.SkillLevelValue + nLevel * skillCal1.TheurgyLevelValue,
                skillCal2.BaseValue + value * skillCal2.SkillLevelValue + nLevel * skillCal2.TheurgyLevelValue,
                skillCal3.BaseValue + value * skillCal3.SkillLevelValue + nLevel * skillCal3.TheurgyLevelValue);
            }
        }
        // The text is written only when the target has a "Desc" child with a UILabel.
        Transform desc = nTrans.Find("Desc");
        UILabel label = null;
        if (desc != null)
        {
            label = desc.GetComponent<UILabel>();
            if (label != null)
            {
                UIManager.SetLabel(label, sSkillDesc);
            }
        }
    }
    private void SetAllPanelFalse()
    {
        NingJu.SetActive(false);
        LevelUp.SetActive(false);
        MaxLevel.SetActive(false);
    }
    /// <summary>
    /// Reads the preference value for the selected role slot 0 to 3; any other slot returns 0.
    /// </summary>
    private int GetUsedSkillValueSymbolByMenPai()
    {
        int valueSymbol = 0;
        switch (GameManager.gameManager.SelectRoleNum)
        {
            case 0:
                valueSymbol = PlayerPreferenceData.UsedSkillValueSymbolJL;
                break;
            case 1:
                valueSymbol = PlayerPreferenceData.UsedSkillValueSymbolLX;
                break;
            case 2:
                valueSymbol = PlayerPreferenceData.UsedSkillValueSymbolQM;
                break;
            case 3:
                valueSymbol = PlayerPreferenceData.UsedSkillValueSymbolQL;
                break;
        }
        return valueSymbol;
    }
    /// <summary>
    /// Writes only for role slots 0 to 3; other slots are ignored.
    /// </summary>
    private void SetUsedSkillValueSymbolByMenPai(int valueSymbol)
    {
        switch (GameManager.gameManager.SelectRoleNum)
        {
            case 0:
                PlayerPreferenceData.UsedSkillValueSymbolJL = valueSymbol;
                break;
            case 1:
                PlayerPreferenceData.UsedSkillValueSymbolLX = valueSymbol;
                break;
            case 2:
                PlayerPreferenceData.UsedSkillValueSymbolQM = valueSymbol;
                break;
            case 3:
                PlayerPreferenceData.UsedSkillValueSymbolQL = valueSymbol;
                break;
        }
    }
    /// <summary>
    /// Packs the id into the digits above 100000 and keeps the lower five digits; for example,
    /// stored 300123 with id 7 becomes 700123. A negative id, such as the -1 for no selection, is
    /// stored as 0.
    /// </summary>
    private void SetCurSelectSkillExId(int nId)
    {
        int valueSymbol = GetUsedSkillValueSymbolByMenPai() % 100000;
        if (nId < 0)
        {
            nId = 0;
        }
        SetUsedSkillValueSymbolByMenPai((nId * 100000) + valueSymbol);
    }
    /// <summary>
    /// Recovers the packed id by integer division, so 700123 gives 7, and then maps it to this
    /// MenPai's skill ex id.
    /// </summary>
    private int GetCurSelectedSkillExId(int nMenPai)
    {
        int nSelectId = GetUsedSkillValueSymbolByMenPai() / 100000;
        return StarSoulData.GetSkillExId(nSelectId, nMenPai);
    }
    #endregion
    #region Util
    /// <summary>
    /// Pads to three digits, so 7 becomes "007", 42 becomes "042", and 123 stays "123".
    /// </summary>
    private string GetIndexName(int nIndex)
    {
        string str = nIndex.ToString();
        if (nIndex < 10)
        {
            str = "00" + nIndex.ToString();
        }
        else if (nIndex < 100)
        {
            str = "0" + nIndex.ToString();
        }
        return str;
    }
    #endregion
    /// <summary>
    /// Handles the server's select reply: it stores the choice in preferences, then shows the tip
    /// for the newly selected skill, or, when no skill maps to the selection (such as after
    /// clearing), the tip for the skill on screen.
    /// </summary>
    private void ChangeSelectIndex()
    {
        SetCurSelectSkillExId(SelStarSkyIndex);
        Tab_SkillEx ex = DataInstance<Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(SelStarSkyIndex, MenPai));
        if (ex != null)
        {
            MessageTipManager.ShowTips(4306, ex.Name);
        }
        else
        {
            ex = DataInstance<Tab_SkillEx>.Instance.GetDataById(StarSoulData.GetSkillExId(CurSelectId, MenPai));
            if (ex != null)
            {
                MessageTipManager.ShowTips(4307, ex.Name);
            }
        }
        UpdateShowButton();
        // Tells other listeners that skill info changed, passing false as the event argument.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSkillInfo, false);
    }

    private int AnimaId = -1;
    /// <summary>
    /// Opens the preview panel and starts the model's animation; the start time drives the replay
    /// check in UpdateFakeObj.
    /// </summary>
    void ShowSkill()
    {
        ShowSkillPanel.SetActive(true);
        if (FakeObj != null)
        {
            FakeObj.ShowFakeObj();
        }
        FakeObj.PlayAnim();
        IsShowSkill = true;
        FakeObjAnimStartTime = Time.time;
    }

    void HideSkill()
    {
        ShowSkillPanel.SetActive(false);
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(false);
        }
        IsShowSkill = false;
    }

    /// <summary>
    /// Update checks this flag every frame before touching FakeObj.
    /// </summary>
    bool IsShowSkill = false;
    float FakeObjAnimStartTime = 0;
    /// <summary>
    /// Minimum number of seconds between animation replays while the preview is shown.
    /// </summary>
    float Duration = 5;
    void UpdateFakeObj()
    {
        if (!IsShowSkill) return;
        if (FakeObj.ObjAnim.AnimLogic != null)
        {
            // Replays only when the running animation differs from FakeObj.AnimaId and at least
            // Duration seconds have passed; for example, a start at 10 s allows a replay from 15
            // s.
            if (FakeObj.ObjAnim.AnimLogic.CurAnimId != FakeObj.AnimaId && (Time.time - FakeObjAnimStartTime >= Duration))
            {
                FakeObj.PlayAnim();
                FakeObjAnimStartTime = Time.time;
            }
        }
    }
}
