/*
 * Fills a read-only panel with another player's details, taken from
 * GameManager.gameManager.OtherPlayerData once in Awake. Awake wires the widgets from the
 * attribute lists, resets every equipment slot, then builds the combat power display and the
 * equipment slots, fills all property labels, and opens the standard tab. The 3D character preview
 * is built in CreatFakeObject. That happens at once when face data is already cached. Otherwise a
 * face-info request is sent, and the Event_RequestOtherPlayerFaceInfo event, registered in
 * OnEnable, triggers the build when the reply arrives. Tab buttons only switch which of the three
 * panels is visible; they never reload data.
 */
using Shark;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using Games.FakeObject;
using UnityEngine;
using Common;
public class OtherPlayerPropertyUILogic : ComponentBase
{
    /// <summary>
    /// Prefab cloned into m_AdvanceAttrGrid when the grid has fewer children than there are
    /// advanced property rows to show.
    /// </summary>
    public GameObject m_PropertyItem;
    public UILabel xingMing;
    public UISprite telvarelJieSprite;
    public UILabel dengJi;
    public GameObject dianFengSprite;
    public UILabel zhiYe;
    public UILabel shiLi;
    public UILabel zhiWu;
    public UILabel xianLv;
    public UILabel shengMing;
    public UILabel wuLiGongJiTitle;
    public UILabel wuLiGongJi;
    public UILabel fangYu;
    public UILabel baoJiJiLv;
    public UILabel mingZhong;
    public UILabel shanBi;
    public UILabel m_HuaShenLevel;
    /// <summary>
    /// Grid holding one child per advanced property row; SetProperty reuses existing children by
    /// index before cloning new ones.
    /// </summary>
    public UIGrid m_AdvanceAttrGrid;

    //特殊属性
    public UILabel xuanMinChuanTou;
    public UILabel xuanMinDiKang;
    public UILabel chunYangChuanTou;
    public UILabel chunYangDiKang;
    public UILabel wuJiChuanTou;
    public UILabel wuJiDiKang;
    public UILabel moQiGongJi;
    public UILabel moQiFangYu;
    public UILabel moQiHuiXue;

    /// <summary>
    /// Snapshot reference taken in Awake before any Init or Set method runs; every display method
    /// reads from it, so it must be assigned first.
    /// </summary>
    private OtherPlayerData m_OtherPlayerData;
    public UITexture m_OtherPlayerTex;
    /// <summary>
    /// Created by CreatFakeObject, possibly only after the face-info reply arrives; OnDestroy
    /// checks it for null because the panel can close before that happens.
    /// </summary>
    public FakeObject m_FakeObject;

    public GameObject m_CombatParent;
    public GameObject m_CombatPrefab;
    //tab
    public GameObject StandardTab;
    public GameObject AdvanceTab;
    public GameObject SpecialTab;
    public GameObject StandardTabBtn;
    public GameObject AdvanceTabBtn;
    public GameObject SpecialTabBtn;
    public GameObject mStandardPanel;
    public GameObject mAdvancePanel;
    public GameObject mSpecialPanel;

    //装备
    public UIItemCtrl m_EquipWepone;
    public UIItemCtrl m_EquipClothes;
    public UIItemCtrl m_EquipNeclace;
    public UIItemCtrl m_EquipViceWeapon;
    public UIItemCtrl m_EquipGlove;
    public UIItemCtrl m_EquipHuTui;
    public UIItemCtrl m_EquipYaoDai;
    public UIItemCtrl m_EquipShoe;
    public UIItemCtrl m_EquipRing1;
    public UIItemCtrl m_EquipRing2;
    public UIItemCtrl m_ShouHu;
    //星魂
    public UIItemCtrl m_ItemCtrlWing;
    
    /// <summary>
    /// Maps each equipment point to its slot control. It holds 11 entries and excludes
    /// m_ItemCtrlWing, which is driven separately.
    /// </summary>
    Dictionary<EEquipPoint, UIItemCtrl> m_EquipDic;
    /// <summary>
    /// Atlas handed to every slot control, including the wing slot, before their first ChangeItem
    /// call in Awake.
    /// </summary>
    private UIAtlas m_RoleAtlas;

    // Inspector
    private void InitInspector()
    {
        // Binds fields to the prefab's AttributeList by fixed index, so reordering m_lstGameObj,
        // m_lstLabel, m_lstSprite or m_lstTexture in the prefab silently rebinds the wrong widget.
        // Label index 1 is never read. The dictionary is created here, so InitInspector must run
        // before anything touches m_EquipDic.
        m_EquipDic = new Dictionary<EEquipPoint, UIItemCtrl>();

        AttributeList Attribute = this.GetAttrList();
        //ButtonTitle
        UICommonTitle commonTitle = this.CheckAndAddComp<UICommonTitle>(Attribute.m_lstGameObj[0], true);
        // The last currency argument is -1 cast to MONEYTYPE; unchecked keeps the cast of the
        // negative constant explicit.
        commonTitle.Init(68, true, false, MONEYTYPE.GOLD, MONEYTYPE.YUANBAO, MONEYTYPE.EXP,
            unchecked((MONEYTYPE)(-1)));

        //左侧Tabs
        UICommonRightDiamondTabs commonRightDiamondTabs = this.CheckAndAddComp<UICommonRightDiamondTabs>(Attribute.m_lstGameObj[1], true);
        commonRightDiamondTabs.InitTabs(commonTitle, false);

        //对象
        m_PropertyItem = Attribute.m_lstGameObj[2];

        //高级属性
        dianFengSprite = Attribute.m_lstGameObj[3];
        // GetComponent returns null if object 4 has no UIGrid, and SetProperty would then fail on
        // its first grid access.
        m_AdvanceAttrGrid = Attribute.m_lstGameObj[4].GetComponent<UIGrid>();

        //战力
        m_CombatParent = Attribute.m_lstGameObj[5];
        m_CombatPrefab = Attribute.m_lstGameObj[6];

        //三页签
        StandardTab = Attribute.m_lstGameObj[7];
        AdvanceTab = Attribute.m_lstGameObj[8];
        SpecialTab = Attribute.m_lstGameObj[9];
        StandardTabBtn = Attribute.m_lstGameObj[10];
        AdvanceTabBtn = Attribute.m_lstGameObj[11];
        SpecialTabBtn = Attribute.m_lstGameObj[12];
        mStandardPanel = Attribute.m_lstGameObj[13];
        mAdvancePanel = Attribute.m_lstGameObj[14];
        mSpecialPanel = Attribute.m_lstGameObj[15];

        //装备槽
        m_EquipWepone = this.CheckAndAddComp<UIItemCtrl>(Attribute.m_lstGameObj[16], true);
        m_EquipClothes = this.CheckAndAddComp<UIItemCtrl>(Attribute.m_lstGameObj[17], true);
        m_EquipNeclace = this.CheckAndAddComp<UIItemCtrl>(Attribute.m_lstGameObj[18], true);
        m_EquipViceWeapon = this.CheckAndAddComp<UIItemCtrl>(Attribute.m_lstGameObj[19], true);
        m_EquipGlove = this.CheckAndAddComp<UIItemCtrl>(Attribute.m_lstGameObj[20], true);
        m_EquipHuTui = this.CheckAndAddComp<UIItemCtrl>(Attribute.m_lstGameObj[21], true);
        m_EquipYaoDai = this.CheckAndAddComp<UIItemCtrl>(Attribute.m_lstGameObj[22], true);
        m_EquipShoe = this.CheckAndAddComp<UIItemCtrl>(Attribute.m_lstGameObj[23], true);
        m_EquipRing1 = this.CheckAndAddComp<UIItemCtrl>(Attribute.m_lstGameObj[24], true);
        m_EquipRing2 = this.CheckAndAddComp<UIItemCtrl>(Attribute.m_lstGameObj[25], true);
        m_ShouHu = this.CheckAndAddComp<UIItemCtrl>(Attribute.m_lstGameObj[26], true);
        m_ItemCtrlWing = this.CheckAndAddComp<UIItemCtrl>(Attribute.m_lstGameObj[27], true);
        // Read here so Awake can pass the same atlas to each slot.
        m_RoleAtlas = Attribute.m_lstGameObj[28].GetComponent<UIAtlas>();

        //名字、等级、职业、师门、职务
        xingMing = Attribute.m_lstLabel[0];
        dengJi = Attribute.m_lstLabel[2];
        zhiYe = Attribute.m_lstLabel[3];
        shiLi = Attribute.m_lstLabel[4];
        zhiWu = Attribute.m_lstLabel[5];
        xianLv = Attribute.m_lstLabel[6];

        shengMing = Attribute.m_lstLabel[7];
        wuLiGongJiTitle = Attribute.m_lstLabel[8];
        wuLiGongJi = Attribute.m_lstLabel[9];
        fangYu = Attribute.m_lstLabel[10];
        baoJiJiLv = Attribute.m_lstLabel[11];
        mingZhong = Attribute.m_lstLabel[12];
        shanBi = Attribute.m_lstLabel[13];

        xuanMinChuanTou = Attribute.m_lstLabel[14];
        xuanMinDiKang = Attribute.m_lstLabel[15];
        chunYangChuanTou = Attribute.m_lstLabel[16];
        chunYangDiKang = Attribute.m_lstLabel[17];
        wuJiChuanTou = Attribute.m_lstLabel[18];
        wuJiDiKang = Attribute.m_lstLabel[19];
        moQiGongJi = Attribute.m_lstLabel[20];
        moQiFangYu = Attribute.m_lstLabel[21];
        moQiHuiXue = Attribute.m_lstLabel[22];
        m_HuaShenLevel = Attribute.m_lstLabel[23];

        m_OtherPlayerTex = Attribute.m_lstTexture[0];

        //境界
        telvarelJieSprite = Attribute.m_lstSprite[0];

        // Keys added with Add, so a duplicated EEquipPoint here would throw ArgumentException
        // during Awake.
        m_EquipDic.Add(EEquipPoint.EquipPoint_Weapon, m_EquipWepone);
        m_EquipDic.Add(EEquipPoint.EquipPoint_Clothes, m_EquipClothes);
        m_EquipDic.Add(EEquipPoint.EquipPoint_Neclace, m_EquipNeclace);
        m_EquipDic.Add(EEquipPoint.EquipPoint_ViceWeapon, m_EquipViceWeapon);
        m_EquipDic.Add(EEquipPoint.EquipPoint_Glove, m_EquipGlove);
        m_EquipDic.Add(EEquipPoint.EquipPoint_Hutui, m_EquipHuTui);
        m_EquipDic.Add(EEquipPoint.EquipPoint_YaoDai, m_EquipYaoDai);
        m_EquipDic.Add(EEquipPoint.EquipPoint_Shoe, m_EquipShoe);
        m_EquipDic.Add(EEquipPoint.EquipPoint_LeftRing, m_EquipRing1);
        m_EquipDic.Add(EEquipPoint.EquipPoint_RightRing, m_EquipRing2);
        m_EquipDic.Add(EEquipPoint.EquipPoint_ShouHu, m_ShouHu);
    }

    /// <summary>
    /// Order matters here: widgets must be bound, m_BitNum computed and slots cleared before
    /// equipment is filled in. The event listener is registered before the face request goes out.
    /// </summary>
    public override void Awake()
    {
        InitInspector();

        // Must be set before any ChangeItem call below, since every slot and the wing pass it in.
        this.m_BitNum = Utils.GetBitNumOfItemShowTypeList(2104); 

        int localPlayerPoint = 0;
        // Casts each integer from 0 to Count-1 to EEquipPoint and indexes the dictionary, so each
        // of those integers must be a key added in InitInspector or the indexer throws
        // KeyNotFoundException.
        for (int i = 0; i < m_EquipDic.Count; i++)
        {
            EEquipPoint point = (EEquipPoint)(i);
            localPlayerPoint = i;
            // Both ring slots pass LeftRing as their local point, so the right ring is reset the
            // same way as the left. For example, with i equal to RightRing, localPlayerPoint
            // becomes LeftRing while OtherEquipPoint stays RightRing.
            if (i == (int)(EEquipPoint.EquipPoint_LeftRing) || i == (int)(EEquipPoint.EquipPoint_RightRing))
            {
                localPlayerPoint = (int)(EEquipPoint.EquipPoint_LeftRing);
            }
            m_EquipDic[point].SetRolaAtlas(m_RoleAtlas);
            // Passing null clears the slot. InitOtherEquip later refills only the slots that have
            // real equipment.
            m_EquipDic[point].ChangeItem(null, m_BitNum, localPlayerPoint);
            // Keeps the true point separately from the local point, so a slot clicked in
            // look-other mode can still tell which of the two rings it is.
            m_EquipDic[point].OtherEquipPoint = point;
            m_EquipDic[point].SetLookOtherBtnOnClick();
        }
        m_ItemCtrlWing.SetRolaAtlas(m_RoleAtlas);
        // The wing slot is not in m_EquipDic, so it is reset with its own fixed point argument.
        m_ItemCtrlWing.ChangeItem(null, m_BitNum, 9);
        m_ItemCtrlWing.SetLookOtherBtnOnClick();

        //tab页切换
        UIEventListener.Get(this.StandardTabBtn).onClick = ClickStandard;
        UIEventListener.Get(this.AdvanceTabBtn).onClick = ClickAdvance;
        UIEventListener.Get(this.SpecialTabBtn).onClick = ClickSpecial;

        m_OtherPlayerData = GameManager.gameManager.OtherPlayerData;
        // InitCombat, InitOtherEquip and SetProperty all read m_OtherPlayerData, so they must stay
        // after this assignment.
        InitCombat();
        InitOtherEquip();

        SetProperty();

        // Panel 0 is the standard tab; every panel and tab state is reset inside SetPanel before
        // one is shown.
        SetPanel(0);

        // Called directly so the face-info listener is registered before the request below is
        // sent, and the reply's event then reaches CreatFakeObject.
        this.OnEnable();

        //请求虚拟人物
        if (m_OtherPlayerData.KneadFaceData == null)
        {
            CG_RequestPlayerFaceInfo cmd = new CG_RequestPlayerFaceInfo();
            cmd.Guid = m_OtherPlayerData.Guid;
            NetworkSystem.Instance.SendMessage(cmd);
        }
        else
        {
            CreatFakeObject();
        }
    }

    /// <summary>
    /// Registration is paired with the unregister in OnDisable, so a hidden panel stops reacting to
    /// face-info replies.
    /// </summary>
    public override void OnEnable()
    {
        //请求虚拟人物事件监听
        CEventManager.Instance.RegisterEvent(EEventType.Event_RequestOtherPlayerFaceInfo, CreatFakeObject);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RequestOtherPlayerFaceInfo, CreatFakeObject);
    }

    /// <summary>
    /// Hides the preview model when the panel is destroyed. The check covers the case where the
    /// face reply never arrived and no preview was made.
    /// </summary>
    public override void OnDestroy()
    {
        if (null != m_FakeObject)
            m_FakeObject.HideFakeObj(true);
    }

    /// <summary>
    /// Builds a new FakeObject each time it runs, on the scene's FakeObjTrans, and shows it through
    /// the FakeObjRoot camera's render texture.
    /// </summary>
    private void CreatFakeObject()
    {
        //创建虚拟人物
        m_FakeObject = new FakeObject();
        // Equals MenPai * 100 + Sex, because +1 and -1 cancel; for example MenPai 20 and Sex 1
        // give 2001.
        int m_Id = m_OtherPlayerData.MenPai * 100 + 1 + m_OtherPlayerData.Sex - 1;
        // Sums StarCount over every shown equipment entry, skipping null entries and entries with
        // a null Equip; a null ShowEquipList leaves it at 0.
        int starCount = 0;//其他玩家天工星级总数
        for (int i = 0; m_OtherPlayerData.ShowEquipList != null && i < m_OtherPlayerData.ShowEquipList.Count; i++)
        {
            if (null != m_OtherPlayerData.ShowEquipList[i] && null != m_OtherPlayerData.ShowEquipList[i].Equip)
            {
                starCount += m_OtherPlayerData.ShowEquipList[i].Equip.StarCount;
            }
        }
        // The star total is passed in two argument positions, and the wing, MenPai and activity
        // avatar come straight from the other player's data.
        m_FakeObject.initFakeObject(m_Id, GameManager.gameManager.ActiveScene.FakeObjTrans,
            GameDefine_Globe.EFakeObjType.OtherPlayer, -1, m_OtherPlayerData.WingId, m_OtherPlayerData.MenPai, starCount, starCount,
            -1, GameManager.gameManager.OtherPlayerData.ActivityAvatarID, EFakeObjActivityAvatarType.Type_OtherPlayer);
        // The UITexture shows whatever the fake-object camera renders into its target texture, so
        // the camera must have one assigned.
        m_OtherPlayerTex.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
    }

    /// <summary>
    /// Instantiates the combat prefab under m_CombatParent and shows the other player's CombatPower
    /// on it; each call adds another child.
    /// </summary>
    private void InitCombat()
    {
        GameObject obj = NGUITools.AddChild(m_CombatParent, m_CombatPrefab);
        CombatShow CombatShow = this.CheckAndAddComp<CombatShow>(obj);
        CombatShow.SetCombat(m_OtherPlayerData.CombatPower, false, true);
    }

    /// <summary>
    /// Fills equipment slots from ShowEquipList. An entry is skipped when it is null, has no Equip,
    /// or has an ItemId with no Tab_EquipAttr row, so that slot stays empty from the reset in
    /// Awake.
    /// </summary>
    private void InitOtherEquip()
    {  
        List<ChatShowEquip> AllChatShowEquip = m_OtherPlayerData.ShowEquipList;
        if (AllChatShowEquip != null && AllChatShowEquip.Count > 0)
        {
            for (int i = 0; i < AllChatShowEquip.Count; i++)
            {
                ChatShowEquip chatShowEquip = AllChatShowEquip[i];
                if (null == chatShowEquip || null == chatShowEquip.Equip)
                    continue;
                Tab_EquipAttr EquipId = DataInstance<Tab_EquipAttr>.Instance.GetDataById(chatShowEquip.Equip.ItemId);
                if (null != EquipId)
                {
                    CItem equip = new CItem(chatShowEquip.Equip);
                    // The entry's Component value is used as the equipment point. For example,
                    // Component equal to the Shoe point's value updates m_EquipShoe.
                    SetPlayerEquipCItem(equip, chatShowEquip.Component);
                }
            }
        }

        // The wing slot shows the item of the selected XingHun row; if no row matches
        // XingHunSelectId, the slot stays cleared.
        int XingHunId = m_OtherPlayerData.XingHunSelectId;
        Tab_XingHunUnitBase wingData = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(XingHunId);
        if (null != wingData)
        {
            // A fresh CItem with only ItemId set is enough for the slot to show the wing icon.
            CItem item = new CItem();
            item.ItemId = wingData.ItemId;
            m_ItemCtrlWing.ChangeItem(item, m_BitNum, 9);
        }
    }

    /// <summary>
    /// Returns the updated slot control, or null when the point is not a dictionary key or its
    /// control is null; in those cases nothing changes.
    /// </summary>
    private UIItemCtrl ChangeEquipCtrl(EEquipPoint point, CItem equip)
    {
        UIItemCtrl control = null;
        if (m_EquipDic.ContainsKey(point))
        {
            UIItemCtrl pointItem = m_EquipDic[point];
            if (pointItem != null)
            {
                pointItem.ChangeItem(equip, m_BitNum);
                control = pointItem;
            }
        }

        return control;
    }

    /// <summary>
    /// Plain int-to-enum cast with no range check; values outside the dictionary's keys fall
    /// through ChangeEquipCtrl as a no-op.
    /// </summary>
    private void SetPlayerEquipCItem(CItem equip, int equip_id)
    {
        EEquipPoint point = (EEquipPoint)equip_id;
        ChangeEquipCtrl(point, equip);
    }

   
    /// <summary>
    /// Fills the advanced property grid, then the header labels (name, realm sprite, level, job,
    /// guild, partner), then the standard stat labels, each with its intro item for tooltips.
    /// </summary>
    void SetProperty()
    {
       
            // Only intro rows with Type equal to 1 become advanced grid rows, kept in table order.
            List<Tab_PropertyIntro> pTabPropertyIntro = DataInstance<Tab_PropertyIntro>.Instance.ListData;
            List<EPropertyType> propertyIdList = new List<EPropertyType>();

            for (int i = 0; i < pTabPropertyIntro.Count; i++)
            {
                if (pTabPropertyIntro[i].Type == 1)
                    propertyIdList.Add((EPropertyType)pTabPropertyIntro[i].ID);
            }

            for (int i = 0; i < propertyIdList.Count; i++)
            {
                GameObject obj = null;
                // Reuses child i when it exists and clones the prefab only for missing indices.
                // With 3 children and 5 rows, rows 3 and 4 are new clones. Extra old children
                // beyond the row count are left untouched.
                if (m_AdvanceAttrGrid.transform.childCount <= i)
                {
                    obj = NGUITools.AddChild(m_AdvanceAttrGrid.gameObject, m_PropertyItem);
                }
                else
                {
                    obj = m_AdvanceAttrGrid.GetChild(i).gameObject;
                }

                // Odd indices pass true, so rows 1, 3, 5 and so on get the alternate background.
                GetOtherPlayerValueTxt(propertyIdList[i], obj, (i % 2 == 1));
            }

            xingMing.text = m_OtherPlayerData.Name;
            telvarelJieSprite.spriteName = UITool.GetTelvarelJieSprite(m_OtherPlayerData.BigLevel);
            // Levels above 350 show only the excess, move the label right and reveal
            // dianFengSprite. For example, Level 365 shows 15 at x = 63, while Level 200 shows 200
            // at x = 31 with the sprite hidden.
            if (m_OtherPlayerData.Level > 350)
            {
                dengJi.text = StrDictionary.GetClientDictionaryString(1672035, m_OtherPlayerData.Level - 350);
                dengJi.transform.localPosition = new Vector3(63, 0, 0);
                dianFengSprite.SetActive(true);

            }
            else
            {
                dengJi.text = StrDictionary.GetClientDictionaryString(1672035, m_OtherPlayerData.Level);
                dengJi.transform.localPosition = new Vector3(31, 0,0);
                dianFengSprite.SetActive(false);
            }

            // Uses the same formatting string as the level label.
            m_HuaShenLevel.text = StrDictionary.GetClientDictionaryString(1672035, m_OtherPlayerData.HuaShenLevel);
            // The job table is keyed by ChangeJobLevel + MenPai; for example 2 and 20 give row 22.
            // That row must exist, since MenPaiName is read without a null check.
            int ChangeJobLevel = m_OtherPlayerData.ChangeJobLevel + m_OtherPlayerData.MenPai;
            Tab_ChangeJobBase MenPainame = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(ChangeJobLevel);
            zhiYe.text = MenPainame.MenPaiName;
            // An empty or null guild name puts the same fallback string in both the guild and post
            // labels.
            if (string.IsNullOrEmpty(m_OtherPlayerData.GuildName))
            {
                shiLi.text = StrDictionary.GetClientDictionaryString(1662020);
                zhiWu.text = StrDictionary.GetClientDictionaryString(1662020);
            }
            else
            {
                shiLi.text = m_OtherPlayerData.GuildName;

                // Posts 1 to 6 map to six consecutive string ids; any other value uses the same
                // fallback as having no guild.
                switch (m_OtherPlayerData.GuildPostition)
                {
                    case 1:
                        zhiWu.text = StrDictionary.GetClientDictionaryString(1662291);
                        break;

                    case 2:
                        zhiWu.text = StrDictionary.GetClientDictionaryString(1662292);
                        break;

                    case 3:
                        zhiWu.text = StrDictionary.GetClientDictionaryString(1662293);
                        break;

                    case 4:
                        zhiWu.text = StrDictionary.GetClientDictionaryString(1662294);
                        break;

                    case 5:
                        zhiWu.text = StrDictionary.GetClientDictionaryString(1662295);
                        break;

                    case 6:
                        zhiWu.text = StrDictionary.GetClientDictionaryString(1662296);
                        break;
                    default:
                        zhiWu.text = StrDictionary.GetClientDictionaryString(1662020);
                        break;
                }
            }

            // Uses a fixed fallback string when there is no partner name.
            xianLv.text = string.IsNullOrEmpty(m_OtherPlayerData.PartnerName) ? StrDictionary.GetClientDictionaryString(1662297) : m_OtherPlayerData.PartnerName;

            shengMing.text = m_OtherPlayerData.HpMax.ToString();
            // Intro items attach to the label's parent, so the parent object is what receives the
            // tooltip component.
            SetPropertyIntroInfo(EPropertyType.EPropertyType_HpMax, shengMing.transform.parent);

            // MenPai 10 and 30 label the attack as physical (attr name 1), and 20 and 40 as magic
            // (attr name 2). Both read PMAttack and differ only in format and intro type. Any
            // other MenPai leaves the title and value labels as the prefab had them.
            switch (m_OtherPlayerData.MenPai)
            {
                case 10:
                    wuLiGongJiTitle.text = UIManager.GetAttrNameById(1) + "：";
                    wuLiGongJi.text =  UIManager.GetAttrValueTxt(m_OtherPlayerData.PMAttack, EPropertyType.EPropertyType_PMAttack);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_PMAttack, wuLiGongJi.transform.parent);
                    break;
                case 20:
                    wuLiGongJiTitle.text = UIManager.GetAttrNameById(2) + "：";
                    wuLiGongJi.text = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMAttack, EPropertyType.EPropertyType_MMAttack);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_MMAttack, wuLiGongJi.transform.parent);
                    break;
                case 30:
                    wuLiGongJiTitle.text = UIManager.GetAttrNameById(1) + "：";
                    wuLiGongJi.text = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMAttack, EPropertyType.EPropertyType_PMAttack);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_PMAttack, wuLiGongJi.transform.parent);
                    break;
                case 40:
                    wuLiGongJiTitle.text = UIManager.GetAttrNameById(2) + "：";
                    wuLiGongJi.text = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMAttack, EPropertyType.EPropertyType_MMAttack);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_MMAttack, wuLiGongJi.transform.parent);
                    break;
             }

            fangYu.text = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMDefence, EPropertyType.EPropertyType_PMDefence);
            SetPropertyIntroInfo(EPropertyType.EPropertyType_PMDefence, fangYu.transform.parent);

            baoJiJiLv.text = UIManager.GetAttrValueTxt(m_OtherPlayerData.Critical, EPropertyType.EPropertyType_Critical);
            SetPropertyIntroInfo(EPropertyType.EPropertyType_Critical, baoJiJiLv.transform.parent);

            mingZhong.text = UIManager.GetAttrValueTxt(m_OtherPlayerData.Hit, EPropertyType.EPropertyType_Hit);
            SetPropertyIntroInfo(EPropertyType.EPropertyType_Hit, mingZhong.transform.parent);

            // Shows the Miss value but formats it and looks up its intro as the ShanBi type.
            shanBi.text = UIManager.GetAttrValueTxt(m_OtherPlayerData.Miss, EPropertyType.EPropertyType_ShanBi);
            SetPropertyIntroInfo(EPropertyType.EPropertyType_ShanBi, shanBi.transform.parent);
        }

    /// <summary>
    /// 获取属性
    /// </summary>
    /// <param name="obj">单属性对象</param>
    private string GetOtherPlayerValueTxt(EPropertyType ePropertyType, GameObject obj, bool bShowBg)
    {
        // Stays empty for types with no case here, and the row object is then left without a new
        // intro item.
        string sResult = string.Empty;
      
            switch (ePropertyType)
            {
                case EPropertyType.EPropertyType_HpMax:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.HpMax, EPropertyType.EPropertyType_HpMax);
                    break;

                case EPropertyType.EPropertyType_PMAttack:
                    // The PMAttack row always shows PMAttack; the looked-up AttackType only picks
                    // whether it is formatted and introduced as physical or magic attack.
                    Tab_RoleBaseAttr roleAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(Singleton<ObjManager>.GetInstance().MainPlayer.BaseAttr.RoleBaseID);
                    if (null != roleAttr && roleAttr.AttackType == 0)
                    {
                        sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMAttack, EPropertyType.EPropertyType_PMAttack);
                        SetPropertyIntroInfo(EPropertyType.EPropertyType_PMAttack, obj, true, sResult, bShowBg);
                    }
                    else
                    {
                        sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMAttack, EPropertyType.EPropertyType_MMAttack);
                        SetPropertyIntroInfo(EPropertyType.EPropertyType_MMAttack, obj, true, sResult, bShowBg);
                    }
                    break;

               
                case EPropertyType.EPropertyType_MMAttack:
                    break;
                case EPropertyType.EPropertyType_Hit:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.Hit, EPropertyType.EPropertyType_Hit);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_Hit, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_Miss:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.Miss, EPropertyType.EPropertyType_Miss);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_Miss, obj, true, sResult, bShowBg);
                    break;
               
                case EPropertyType.EPropertyType_Critical:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.Critical, EPropertyType.EPropertyType_Critical);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_Critical, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_Penetrate:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.Penetrate, EPropertyType.EPropertyType_Penetrate);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_Penetrate, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_Tenacity:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.Tenacity, EPropertyType.EPropertyType_Tenacity);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_Tenacity, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_CritDamInc:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.CritDamInc, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_CritDamInc, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_NormalBattleHealing:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.NormalBattleHealing, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_NormalBattleHealing, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_CritDamDec:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.CritDamDec, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_CritDamDec, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_MoveSpeed:
                    // MoveSpeed is scaled by 20 and truncated toward zero; for example 3.55
                    // becomes 71.
                    sResult = UIManager.GetAttrValueTxt((long)(m_OtherPlayerData.MoveSpeed * 20f), ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_MoveSpeed, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_DamageIncPercent:
                    // Uses the getter rather than a stored field, unlike most neighbouring cases.
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.GetDamageIncPercent(), ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_DamageIncPercent, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_MagicAttack:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMAttack, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_MagicAttack, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_PMDefence:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMDefence, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_PMDefence, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_PMDamageDecPercent:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.GetPMDamageDecPercent(), ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_PMDamageDecPercent, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_AttackSpeed:
                    // The cast to long drops any fractional part before formatting.
                    sResult = UIManager.GetAttrValueTxt((long)m_OtherPlayerData.AttackSpeed, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_AttackSpeed, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_ElemAttack:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.ElemAttack, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_ElemAttack, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_ElemDefence:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.ElemDefence, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_ElemDefence, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_HuiXinHitRate:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.HuiXinHitRate, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_HuiXinHitRate, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_HXDamageIncPercent:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.HXDamageIncPercent, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_HXDamageIncPercent, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_DamageDec:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.DamageDec, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_DamageDec, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_DamageInc:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.DamageInc, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_DamageInc, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_ShanBiLv:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.ShanBiLv, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_ShanBiLv, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_DamageIncPercent7:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.DamageIncPercent7, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_DamageIncPercent7, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_PMDamageDecPercent6:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMDamageDecPercent6, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_PMDamageDecPercent6, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_BlockPercent:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.BlockPercent, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_BlockPercent, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_BlockIncPerent:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.BlockIncPerent, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_BlockIncPerent, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_BlockDecPercent:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.BlockDecPercent, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_BlockDecPercent, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_PenetrationPercent:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.PenetrationPercent, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_PenetrationPercent, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_SkillDamageDelPercent:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.SkillDamageDelPercent, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_SkillDamageDelPercent, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_DeCritical:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.DeCritical, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_DeCritical, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_AttackRecoverHp:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.AttackRecoverHp, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_AttackRecoverHp, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_SkillDamageIncPercent:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.SkillDamageIncPercent, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_SkillDamageIncPercent, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_XuanMingAttack:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.XuanMingAttack, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_XuanMingAttack, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_XuanMingDefence:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.XuanMingDefence, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_XuanMingDefence, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_ChunYangAttack:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.ChunYangAttack, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_ChunYangAttack, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_ChunYangDefence:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.ChunYangDefence, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_ChunYangDefence, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_WuJiAttack:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.WuJiAttack, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_WuJiAttack, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_WuJiDefence:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.WuJiDefence, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_WuJiDefence, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_ShenTongPVPDamageIncPercent:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.ShenTongPVPDamageIncPercent, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_ShenTongPVPDamageIncPercent, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_ShenTongPVEDamageIncPercent1:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.ShenTongPVEDamageIncPercent1, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_ShenTongPVEDamageIncPercent1, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_ShenTongPVEDamageIncPercent2:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.ShenTongPVEDamageIncPercent2, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_ShenTongPVEDamageIncPercent2, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_PVPDamageIncPercent:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.PVPDamageIncPercent, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_PVPDamageIncPercent, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_PVPDamageDecPercent:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.PVPDamageDecPercent, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_PVPDamageDecPercent, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_RealmSuppressPercent:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.RealmSuppressPercent, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_RealmSuppressPercent, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_RealmResistPercent:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.RealmResistPercent, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_RealmResistPercent, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_XingHuoAttack:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.XingHuoAttack, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_XingHuoAttack, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_XingHuoDefense:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.XingHuoDefense, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_XingHuoDefense, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_XingHuiAttack:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.XingHuiAttack, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_XingHuiAttack, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_XingHuiDefense:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.XingHuiDefense, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_XingHuiDefense, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_XingHunAttack:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.XingHunAttack, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_XingHunAttack, obj, true, sResult, bShowBg);
                    break;

                case EPropertyType.EPropertyType_XingHunDefense:
                    sResult = UIManager.GetAttrValueTxt(m_OtherPlayerData.XingHunDefense, ePropertyType);
                    SetPropertyIntroInfo(EPropertyType.EPropertyType_XingHunDefense, obj, true, sResult, bShowBg);
                    break;
        }

        // Each handled case has already pushed the value into the row's intro item before
        // returning.
        return sResult;
    }

    /// <summary>
    /// Looks up the intro row for id and attaches or reuses a PropertyIntroItem on obj's
    /// GameObject. Nothing happens if the table has no row for id.
    /// </summary>
    private void SetPropertyIntroInfo(EPropertyType id, Transform obj, bool isOtherPlayer = true)
    {
        Tab_PropertyIntro data = DataInstance<Tab_PropertyIntro>.Instance.GetDataById((int)id);
        if (null != data)
        {
            PropertyIntroItem item = this.CheckAndAddComp<PropertyIntroItem>(obj.gameObject);
            item.Init(data, isOtherPlayer);
        }
    }

    /// <summary>
    /// Same lookup as the Transform overload, but also hands over the preformatted value and the
    /// background flag for grid rows.
    /// </summary>
    private void SetPropertyIntroInfo(EPropertyType id, GameObject obj, bool isOtherPlayer, string sValue, bool bShowBg)
    {
        Tab_PropertyIntro data = DataInstance<Tab_PropertyIntro>.Instance.GetDataById((int)id);
        if (null != data)
        {
            PropertyIntroItem item = this.CheckAndAddComp<PropertyIntroItem>(obj);
            item.Init(data, isOtherPlayer, sValue, bShowBg);
        }
    }

    /// <summary>
    /// Each click handler forwards a fixed index to SetPanel and ignores the clicked object.
    /// </summary>
    void ClickStandard(GameObject go)
    {
        SetPanel(0);
    }
    void ClickAdvance(GameObject go)
    {
        SetPanel(1);
    }

    void ClickSpecial(GameObject go)
    {
        SetPanel(2);
    }

    /// <summary>
    /// Hides every panel and tab first, then shows only the selected one, so exactly one tab stays
    /// lit for 0, 1 or 2; any other value leaves all three hidden.
    /// </summary>
    private void SetPanel(int type)
    {
        mStandardPanel.SetActive(false);
        mAdvancePanel.SetActive(false);
        mSpecialPanel.SetActive(false);

        SetTabActive(StandardTab, false);
        SetTabActive(AdvanceTab, false);
        SetTabActive(SpecialTab, false);

        switch (type)
        {
            case 0:
                mStandardPanel.SetActive(true);
                SetTabActive(StandardTab, true);
                break;
            case 1:
                mAdvancePanel.SetActive(true);
                SetTabActive(AdvanceTab, true);
                break;
            case 2:
                mSpecialPanel.SetActive(true);
                SetTabActive(SpecialTab, true);
                break;
        }
    }

    /// <summary>
    /// Shows the ActivityBtn child and hides InactiveBtn for the active tab, or the reverse
    /// otherwise. A missing child is simply skipped.
    /// </summary>
    private void SetTabActive(GameObject go, bool bActive)
    {
        Transform transform = go.transform.Find("ActivityBtn");
        if (transform != null)
            transform.gameObject.SetActive(bActive);

        transform = go.transform.Find("InactiveBtn");
        if (transform != null)
            transform.gameObject.SetActive(!bActive);
    }

    #region 物品CtrlPanel

    /// <summary>
    /// Computed once in Awake and passed to every slot's ChangeItem, including later refills from
    /// InitOtherEquip.
    /// </summary>
    private int m_BitNum = 0;

    #endregion
}
