/*
 * Fills and places one shared skill tooltip panel for many game systems. Each public Init method
 * picks one of three description layouts by toggling the common, ShengLing and ShenTong roots. It
 * then reads skill rows from DataInstance tables and player data, writes the icon, name, cooldown
 * and description labels, sums label heights into the background height, and moves the panel next
 * to the given position. Awake must run first, because it binds every widget from the
 * AttributeList by fixed index and attaches the ten attribute rows. Update checks for a click or
 * touch outside the background and, on one, runs the close path, which closes related item tips
 * and fires close events, the last one after a 0.2 second coroutine delay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Games.GlobeDefine;
using Shark;
using UnityEngine;

/// <summary>
/// The widgets live on one panel and are reused between calls, so each Init method must set every
/// root and label it depends on; anything it does not touch keeps whatever the previous Init left.
/// </summary>
public class SkillTips : ComponentBase {
    /// <summary>
    /// Moved to the computed position at the end of each Init; bound from game object slot 0 in
    /// Awake.
    /// </summary>
    public GameObject m_MyPanel;
    public UILabel m_SkillName;

    // 技能图片
    public UISprite m_SkillIcon;

    // 技能效果
    public UILabel m_SkillDes;
    /// <summary>
    /// Secondary description lines under m_SkillDes in the common layout; the Init methods that use
    /// them turn them on and place them below the text above, and most of the others hide them.
    /// </summary>
    public UILabel m_SkillDes2;
    public UILabel m_SkillDes3;

    // CD根节点
    public GameObject m_CDRoot;

    // CD时间显示
    public UILabel m_CDLab;

    // 神通等级Value
    public UILabel curCDTime;
    /// <summary>
    /// Written only by InitShenTongSkill, whose height sum includes this label's height.
    /// </summary>
    public UILabel curLevelDes;


    // 技能背景
    public UISprite m_SkillBG;

    // 通用界面根节点
    private GameObject CommonDescRoot;

    // 圣灵界面根节点
    private GameObject ShengLingDescRoot;
    /// <summary>
    /// Root of the ShenTong attribute layout, bound from game object slot 9 rather than next to the
    /// other roots in slot order.
    /// </summary>
    private GameObject ShenTongDescRoot;

    // 圣灵等级描述
    private UILabel m_SKillLvl;

    // 圣灵技能根节点1
    private GameObject m_SkillRoot1;
    // 圣灵技能根节点2
    private GameObject m_SkillRoot2;

    // 圣灵技能类型描述1
    private UILabel m_SkillDesc1;

    // 圣灵1
    private UILabel m_DescLabel1;

    // 圣灵类型描述2
    private UILabel m_SkillDesc2;

    // 圣灵2
    private UILabel m_DescLabel2;

    // 命盘淬炼界面根节点
    private GameObject m_NatalChartCuiLian;

    // 淬炼2分割线
    private UISprite m_Cut2;

    // 淬炼描述
    private UILabel m_CuiLianDesc;

    // 淬炼根节点
    private GameObject m_ItemRoot;

    // 道具控制
    private UIItemCtrl m_CuiLianItemCtrl;

    // 解锁描述
    private UILabel m_CanUnLockLabel;

    // 淬炼按钮
    private UIButton m_CuiLianButton;

    // 淬炼红点
    private GameObject m_CuiLianRedPoint;

    // 属性根节点
    private UITable attrTable;

    // 属性列表
    AttributeList m_AttriList;

    // 属性
    List<ShenTongAddAttrItem> AttrItems;

    // 圣灵技能是否只显示一条描述
    private bool m_IsJustOne = false;

    // 当前淬炼索引
    private int CurIndex = -1;

    /// <summary>
    /// Binds widgets by position in the AttributeList lists, so the prefab's list order is a
    /// precondition: moving an entry in the editor rebinds a different widget here, or throws when
    /// an index runs past the end of a list.
    /// </summary>
    public override void Awake() {
        m_AttriList = GetAttrList();
        m_MyPanel = m_AttriList.m_lstGameObj[0];
        m_SkillName = m_AttriList.m_lstLabel[0];
        m_SkillIcon = m_AttriList.m_lstSprite[0];
        m_SkillDes = m_AttriList.m_lstLabel[1];
        m_SkillDes2 = m_AttriList.m_lstLabel[2];
        m_SkillDes3 = m_AttriList.m_lstLabel[3];
        m_CDRoot = m_AttriList.m_lstGameObj[1];
        m_CDLab = m_AttriList.m_lstLabel[4];
        m_SkillBG = m_AttriList.m_lstSprite[1];
        m_Cut2 = m_AttriList.m_lstSprite[2];
        CommonDescRoot = m_AttriList.m_lstGameObj[2];
        ShengLingDescRoot = m_AttriList.m_lstGameObj[3];
        ShenTongDescRoot = m_AttriList.m_lstGameObj[9];
        m_SKillLvl = m_AttriList.m_lstLabel[5];
        m_SkillRoot1 = m_AttriList.m_lstGameObj[4];
        m_SkillRoot2 = m_AttriList.m_lstGameObj[5];
        m_NatalChartCuiLian = m_AttriList.m_lstGameObj[6];
        m_ItemRoot = m_AttriList.m_lstGameObj[7];
        m_CuiLianRedPoint = m_AttriList.m_lstGameObj[8];
        m_SkillDesc1 = m_AttriList.m_lstLabel[6];
        m_DescLabel1 = m_AttriList.m_lstLabel[7];
        m_SkillDesc2 = m_AttriList.m_lstLabel[8];
        m_DescLabel2 = m_AttriList.m_lstLabel[9];
        m_CuiLianDesc = m_AttriList.m_lstLabel[10];
        m_CanUnLockLabel = m_AttriList.m_lstLabel[11];
        curCDTime = m_AttriList.m_lstLabel[12];
        curLevelDes = m_AttriList.m_lstLabel[13];

        // Ten attribute rows from game object slots 10 through 19, in order; InitShenTongSkill
        // passes each row its list position plus one, so row 0 gets 1 and row 9 gets 10.
        AttrItems = new List<ShenTongAddAttrItem>();
        AttrItems.Add(this.CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[10]));
        AttrItems.Add(this.CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[11]));
        AttrItems.Add(this.CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[12]));
        AttrItems.Add(this.CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[13]));
        AttrItems.Add(this.CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[14]));
        AttrItems.Add(this.CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[15]));
        AttrItems.Add(this.CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[16]));
        AttrItems.Add(this.CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[17]));
        AttrItems.Add(this.CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[18]));
        AttrItems.Add(this.CheckAndAddComp<ShenTongAddAttrItem>(m_AttriList.m_lstGameObj[19]));
        // The table under slot 20 is repositioned by InitShenTongSkill after the rows have set
        // their own visibility.
        attrTable = m_AttriList.m_lstGameObj[20].GetComponent<UITable>();
        m_CuiLianButton = m_AttriList.m_lstUIButton[0];
        // The tempering button forwards clicks to ChuiLianBtnClick, which reports CurIndex.
        m_CuiLianButton.onClick.Add(new EventDelegate(ChuiLianBtnClick));
        // Item control attached to the first child of the item root; InitDestinyTemper reuses the
        // item it already holds.
        m_CuiLianItemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_ItemRoot.transform.GetChild(0).gameObject);
        // Registers the close-event listener from Awake as well.
        OnEnable();

        // 关闭界面判断
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Listens for the external close request, so other screens can trigger the same close path as
    /// an outside click.
    /// </summary>
    public override void OnEnable() {
        CEventManager.Instance.RegisterEvent(EEventType.Event_DestinyCloseTips, OnCloseBtnClick);
    }

    /// <summary>
    /// Unregisters on disable, so a hidden tip no longer reacts to the close event.
    /// </summary>
    public override void OnDisable() {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DestinyCloseTips, OnCloseBtnClick);
    }

    /// <summary>
    /// Runs the outside-click check on every call to Update.
    /// </summary>
    public override void Update() {
        // 检查触屏判定界面是否需要关闭
        CheckToClose();
    }

    // 神通界面用技能tips
    public void InitShenTongSkill(Vector3 vPos, int nSkillId) {
        // 排布界面
        CommonDescRoot.SetActive(false);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(true);

        // Y方向起始坐标为158
        int height = 138 + 20;

        // An unknown id returns with the roots already switched to the ShenTong layout but the
        // labels still showing the previous use.
        Tab_SkillEx skillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);
        if (skillData == null) {
            return;
        }

        m_SkillName.text = skillData.Name;

        // 找到该技能等级
        int skillLevel = GameManager.gameManager.PlayerDataPool.GetSkillLevel(skillData.SkillExID - skillData.SkillExID % 10);
        int newSkillLevel = skillData.IsShenTong ? GameManager.gameManager.PlayerDataPool.GetSkillLevel(skillData.SkillExID) : 0;

        // 职业数据
        Tab_SkillLevel theurgy = DataInstance<Tab_SkillLevel>.Instance.GetDataById(skillData.TheurgyUpID + newSkillLevel);

        // CD
        Tab_CoolDownTime cooldowndata = DataInstance<Tab_CoolDownTime>.Instance.GetDataById(skillData.CDTimeId);
        if (cooldowndata != null) {
            // CDTime is divided by 1000 in integer arithmetic, so 1500 shows 1 and 999 shows 0;
            // when there is no cooldown row, the label keeps its previous text.
            curCDTime.text = (cooldowndata.CDTime / 1000).ToString() + StrDictionary.GetClientDictionaryString(60000039);
        }

        // 属性相关
        curLevelDes.text = skillData.TheurgyDesc;

        // Sum of the heights of the visible attribute rows, with 2 spacing each, then the level
        // description and two 10 paddings.
        int height2 = 0;

        // 1.第一个图标为神通开启显示
        if (newSkillLevel == 0) {
            // All three branches run the same loop with the same arguments, so which rows appear
            // depends only on what each row's Init decides.
            for (int i = 0; i < AttrItems.Count; i++) {
                AttrItems[i].Init(skillData, i + 1, newSkillLevel, null, true);
                // Init sets each row's visibility; only active rows add their CurrentValue label
                // height plus 2, so three visible rows of 24 give height2 = 78.
                if (AttrItems[i].gameObject.activeSelf) {
                    height2 += (AttrItems[i].transform.Find("CurrentValue").GetComponent<UILabel>().height);
                    height2 += 2;
                }
            }
        } else {
            // 神通升级，可以提升，显示升级属性
            if (theurgy != null && theurgy.NextLevel > 0) {
                for (int i = 0; i < AttrItems.Count; i++) {
                    AttrItems[i].Init(skillData, i + 1, newSkillLevel, null, true);
                    if (AttrItems[i].gameObject.activeSelf) {
                        height2 += (AttrItems[i].transform.Find("CurrentValue").GetComponent<UILabel>().height);
                        height2 += 2;
                    }
                }
            } else {
                for (int i = 0; i < AttrItems.Count; i++) {
                    AttrItems[i].Init(skillData, i + 1, newSkillLevel, null, true);
                    if (AttrItems[i].gameObject.activeSelf) {
                        height2 += (AttrItems[i].transform.Find("CurrentValue").GetComponent<UILabel>().height);
                        height2 += 2;
                    }
                }
            }
        }

        // Re-lays out the table now that the rows have changed visibility.
        attrTable.Reposition();

        // 神通技能Icon
        UIManager.SetSkillIcon(m_SkillIcon, skillData.Icon);

        height2 += curLevelDes.height;

        height2 += 10;
        height2 += 10;
        // Worked example: 78 from the rows, a 60 high description and 20 padding give height2 =
        // 158, so height becomes 158 + 158 and then 336 after the next 20.
        height += height2;

        height += 20;
        m_SkillBG.height = height;

        // Shifts 235 units toward the other side: a positive x moves left, and zero or negative x
        // moves right.
        if (vPos.x > 0) {
            vPos.x -= 235;
        } else {
            vPos.x += 235;
        }

        // Drops 88 units, then keeps y no lower than height - 490; with height 336 the floor is
        // -154, so an input y of -100 becomes -188 and is raised to -154.
        vPos.y -= 88;
        if (vPos.y < (height - 490)) {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    /// <summary>
    /// 初始化通用Tips
    /// </summary>
    /// <param name="vPos">传进来的坐标</param>
    /// <param name="nSkillId">技能Id</param>
    public void InitNormalTips(Vector3 vPos, int nSkillId) {
        // 排布界面
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        // Y方向起始坐标为138
        int height = 128 + 10;

        // 隐藏一些不需要用的显示
        m_CDRoot.SetActive(false);
        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(false);

        // Scans the player's owned skills for the id. If several entries match, the last one wins;
        // no match falls back to level 0 below.
        int nSkillLevel = -1;
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.OwnSkillInfo.Length; i++) {
            if (GameManager.gameManager.PlayerDataPool.OwnSkillInfo[i].SkillId == nSkillId) {
                nSkillLevel = GameManager.gameManager.PlayerDataPool.OwnSkillInfo[i].SkillLevel;
            }
        }

        // 技能等级没有的默认为0
        if (nSkillLevel == -1) {
            nSkillLevel = 0;
        }

        // This one row supplies the name and icon, and through GetSkillHurt the description, whose
        // text then has two colour codes swapped for two others before it is shown.
        Tab_SkillEx vTab_SkillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);

        // 名称
        m_SkillName.text = vTab_SkillEx.Name;

        // 伤害技能
        m_SkillDes.text = GetSkillHurt(nSkillId, nSkillLevel).Replace("43596b", "ffffff").Replace("1851a6", "399ff6");

        // Icon
        UIManager.SetSkillIcon(m_SkillIcon, vTab_SkillEx.Icon);

        // 增加真正文本高度
        height += m_SkillDes.height;

        // The label height is read after the text is set, so wrapped lines grow the background: a
        // start of 138, a 60 high text and 13 give 211.
        height += 13;
        m_SkillBG.height = height;

        // 策划要求：贴在人物信息后方，贴近一些
        if (vPos.x > 0) {
            vPos.x -= 235;
        } else {
            vPos.x += 235;
        }

        vPos.y -= 88;
        if (vPos.y < (height - 490)) {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    // 获取伤害描述
    private string GetSkillHurt(int skillid, int skilllevel) {
        // Formats TheurgyDesc with up to three values taken from the rows named in
        // TheurgyReplaceIDList entries 0 to 2, so the list needs at least three entries. Each
        // value is BaseValue + SkillLevelValue + level * TheurgyLevelValue, e.g. 100 + 20 + 3 * 5
        // = 135.
        string outString;
        Tab_SkillEx tabskilldef = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillid);
        Tab_SkillCalculate BaseUiTips_Calculate_1 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(tabskilldef.TheurgyReplaceIDList[0]);
        Tab_SkillCalculate BaseUiTips_Calculate_2 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(tabskilldef.TheurgyReplaceIDList[1]);
        Tab_SkillCalculate BaseUiTips_Calculate_3 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(tabskilldef.TheurgyReplaceIDList[2]);
        // No first row gives an empty description. A missing second row passes one value even when
        // the third row exists, and a missing third row passes two.
        if (BaseUiTips_Calculate_1 == null) {
            return "";
        }
        if (BaseUiTips_Calculate_2 == null) {
            outString = string.Format(tabskilldef.TheurgyDesc, BaseUiTips_Calculate_1.BaseValue + BaseUiTips_Calculate_1.SkillLevelValue + skilllevel * BaseUiTips_Calculate_1.TheurgyLevelValue);
        } else if (BaseUiTips_Calculate_3 == null) {
            outString = string.Format(tabskilldef.TheurgyDesc, BaseUiTips_Calculate_1.BaseValue + BaseUiTips_Calculate_1.SkillLevelValue + skilllevel * BaseUiTips_Calculate_1.TheurgyLevelValue,
                                    BaseUiTips_Calculate_2.BaseValue + BaseUiTips_Calculate_2.SkillLevelValue + skilllevel * BaseUiTips_Calculate_2.TheurgyLevelValue);
        } else {
            outString = string.Format(tabskilldef.TheurgyDesc, BaseUiTips_Calculate_1.BaseValue + BaseUiTips_Calculate_1.SkillLevelValue + skilllevel * BaseUiTips_Calculate_1.TheurgyLevelValue,
                                    BaseUiTips_Calculate_2.BaseValue + BaseUiTips_Calculate_2.SkillLevelValue + skilllevel * BaseUiTips_Calculate_2.TheurgyLevelValue,
                                    BaseUiTips_Calculate_3.BaseValue + BaseUiTips_Calculate_3.SkillLevelValue + skilllevel * BaseUiTips_Calculate_3.TheurgyLevelValue);
        }
        return outString;
    }

    // 鸡仔式CD
    public void InitChickenLittleTips(Vector3 vPos, int nSkillId) {
        // 排布界面
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        // Y方向起始坐标为138
        int height = 128 + 10;

        // Same layout and flow as InitNormalTips, except that the cooldown row is shown and
        // filled.
        m_CDRoot.SetActive(true);

        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(false);

        int nSkillLevel = -1;
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.OwnSkillInfo.Length; i++) {
            if (GameManager.gameManager.PlayerDataPool.OwnSkillInfo[i].SkillId == nSkillId) {
                nSkillLevel = GameManager.gameManager.PlayerDataPool.OwnSkillInfo[i].SkillLevel;
            }
        }

        // 技能等级没有的默认为0
        if (nSkillLevel == -1) {
            nSkillLevel = 0;
        }

        // The cooldown comes from CDTimeId through GetCoolDownTime, which keeps fractions, unlike
        // the integer division in the ShenTong tip; Mathf.Max shows any negative value as 0.
        Tab_SkillEx vTab_SkillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);

        // 名称
        m_SkillName.text = vTab_SkillEx.Name;

        // 伤害技能
        m_SkillDes.text = GetSkillHurt(nSkillId, nSkillLevel).Replace("43596b", "ffffff").Replace("1851a6", "399ff6");

        // Icon
        UIManager.SetSkillIcon(m_SkillIcon, vTab_SkillEx.Icon);

        // CD时间
        UIManager.SetLabel(m_CDLab, Mathf.Max(0, GetCoolDownTime(vTab_SkillEx.CDTimeId)) + Utils.Second);


        // 增加真正文本高度
        height += m_SkillDes.height;

        height += 13;
        m_SkillBG.height = height;

        // 策划要求：贴在人物信息后方，贴近一些
        if (vPos.x > 0) {
            vPos.x -= 235;
        } else {
            vPos.x += 235;
        }

        vPos.y -= 88;
        if (vPos.y < (height - 490)) {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    // 星魂碎片技能
    public void InitStarSoulSkill(Vector3 vPos, int nSkillId) {
        // 排布界面
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        // Y方向起始坐标为138
        int height = 128 + 10;

        // Cooldown and the second description line start on; the second line is hidden again below
        // when neither the replacement nor the invalidation skill row exists.
        m_CDRoot.SetActive(true);

        m_SkillDes2.gameObject.SetActive(true);
        m_SkillDes3.gameObject.SetActive(false);

        // A missing star soul row or passive row returns with the roots already switched but the
        // labels unchanged.
        Tab_StarSoulSkill tab = DataInstance<Tab_StarSoulSkill>.Instance.GetDataById(nSkillId);
        if (tab == null) {
            return;
        }

        // 被动技能数据
        Tab_PassiveSkillBase passiveSkillData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tab.PassiveSkillId);
        if (passiveSkillData == null) {
            return;
        }

        // 被动技能替换
        Tab_PassiveSkillBase passiveSkillData2 = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tab.ReplacePassiveSkillId);
        
        // 被动技能失效
        Tab_PassiveSkillBase passiveSkillData3 = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tab.InvalidPassiveSkillId);

        // Icon
        UIManager.SetSkillIcon(m_SkillIcon, passiveSkillData.Icon);

        // 名称
        UIManager.SetLabel(m_SkillName, passiveSkillData.Name);

        // CD时间
        UIManager.SetLabel(m_CDLab, Mathf.Max(0, GetCoolDownTime(passiveSkillData.CoolDownTime)) + Utils.Second);

        // 描述
        UIManager.SetLabel(m_SkillDes, StrDictionary.GetClientDictionaryString(passiveSkillData.SkillDescId));
        // The main description is placed at y = -138, directly under the header, and the running
        // height continues from there.
        m_SkillDes.transform.localPosition = new Vector3(-170, -height, 0);

        string naturalStr = null;

        height += m_SkillDes.height;
        // Picks one of three dictionary strings by which rows exist: only the invalidation row,
        // only the replacement row, or both. With neither, naturalStr stays null.
        if (passiveSkillData2 == null && passiveSkillData3 != null) {
            naturalStr = StrDictionary.GetClientDictionaryString(11805, passiveSkillData3.Name);
        } else if (passiveSkillData2 != null && passiveSkillData3 == null) {
            naturalStr = StrDictionary.GetClientDictionaryString(11806, passiveSkillData2.Name);
        } else if (passiveSkillData2 != null && passiveSkillData3 != null) {
            naturalStr = StrDictionary.GetClientDictionaryString(11807, passiveSkillData2.Name, passiveSkillData3.Name);
        } else {
            m_SkillDes2.gameObject.SetActive(false);
        }

        // Adds an 8 gap, places the second line at the running height and grows by its height: 138
        // + 40 + 8 = 186 for its y, then 186 + 30 + 13 = 229 for the background.
        if (!string.IsNullOrEmpty(naturalStr)) {
            height += 8;
            UIManager.SetLabel(m_SkillDes2, naturalStr);
            m_SkillDes2.transform.localPosition = new Vector3(-170, -height, 0);
            height += m_SkillDes2.height;
        }

        // 星魂碎片ID
        int nStarSoulId = GameManager.gameManager.PlayerDataPool.StarSoulData.GetStarSoulIdBySkillId(nSkillId);

        height += 13;
        m_SkillBG.height = height;

        // 策划要求：贴在人物信息后方，贴近一些
        if (vPos.x > 0) {
            vPos.x -= 235;
        } else {
            vPos.x += 235;
        }

        vPos.y -= 88;
        if (vPos.y < (height - 490)) {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    // 星魂碎片羁绊技能
    public void InitStarSoulJiBanSkill(Vector3 vPos, int nSkillId, int JiBanId) {
        // A negative skill id leaves the panel exactly as it was.
        if (nSkillId < 0) {
            return;
        }

        // 激战强度
        int level = 0;

        // 激战类型(0=不激战,1=初级激战,2=高级激战)
        int battletype = 0;

        // 找到激战数据
        SMDHunJiangJiBanUnit unit = GameManager.gameManager.PlayerDataPool.StarSoulData.GetYokeUnit(JiBanId);
        // No unit means level 0 and battletype 0. A unit at Level 10 counts as type 2 and any
        // other level as type 1; IsAllIn adds 5 to the level used for rows and display, so Level
        // 10 all-in becomes 15.
        if (unit != null) {
            if (unit.Level == 10) {
                battletype = 2;
            } else {
                battletype = 1;
            }

            // 该羁绊激战的强度
            if (unit.IsAllIn) {
                level = unit.Level + 5;
            } else {
                level = unit.Level;
            }
        }

        // 对应的羁绊激战技能
        Tab_HunJiangJiBanSkill tabData = DataInstance<Tab_HunJiangJiBanSkill>.Instance.GetDataById(nSkillId);
        if (tabData == null) {
            return;
        }

        // 当前激战加成
        Tab_HunJiangJiBanLevelUp BaseUiTips_HunJiangJiBanLv1 = null;

        // 下一等级激战加成
        Tab_HunJiangJiBanLevelUp BaseUiTips_HunJiangJiBanLv2 = null;

        // 当前激战加成
        string desc1 = null;

        // 下一级激战加成
        string desc2 = null;

        // Level-up rows are keyed JiBanId * 100 + level, so JiBanId 7 at level 3 reads 703 for the
        // current text and 704 for the next. Type 0 reads row 701 as the next text, and type 2
        // shows a fixed string instead of a next row. Any missing row returns before the panel is
        // touched.
        switch (battletype) {
            case 0:     // 不激战
                {
                    desc1 = StrDictionary.GetClientDictionaryString(2001109);
                    BaseUiTips_HunJiangJiBanLv2 = DataInstance<Tab_HunJiangJiBanLevelUp>.Instance.GetDataById(JiBanId * 100 + 1);
                    if (BaseUiTips_HunJiangJiBanLv2 == null) {
                        return;
                    }
                    desc2 = BaseUiTips_HunJiangJiBanLv2.SkillDesList[0];
                }
                break;
            case 1:     // 初级激战
                {
                    BaseUiTips_HunJiangJiBanLv1 = DataInstance<Tab_HunJiangJiBanLevelUp>.Instance.GetDataById(JiBanId * 100 + level);
                    if (BaseUiTips_HunJiangJiBanLv1 == null) {
                        return;
                    }
                    desc1 = BaseUiTips_HunJiangJiBanLv1.SkillDesList[0];
                    BaseUiTips_HunJiangJiBanLv2 = DataInstance<Tab_HunJiangJiBanLevelUp>.Instance.GetDataById(JiBanId * 100 + level + 1);
                    if (BaseUiTips_HunJiangJiBanLv2 == null) {
                        return;
                    }
                    desc2 = BaseUiTips_HunJiangJiBanLv2.SkillDesList[0];
                }
                break;
            case 2:     // 高级激战
                {
                    BaseUiTips_HunJiangJiBanLv1 = DataInstance<Tab_HunJiangJiBanLevelUp>.Instance.GetDataById(JiBanId * 100 + level);
                    if (BaseUiTips_HunJiangJiBanLv1 == null) {
                        return;
                    }
                    desc1 = BaseUiTips_HunJiangJiBanLv1.SkillDesList[0];
                    desc2 = StrDictionary.GetClientDictionaryString(2001302);
                }
                break;
        }

        // The layout switches only after every description row has resolved, so the early returns
        // above leave the previous layout intact.
        CommonDescRoot.SetActive(false);
        ShengLingDescRoot.SetActive(true);
        ShenTongDescRoot.SetActive(false);

        m_CDRoot.SetActive(false);

        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(false);

        // 武将魂激战技能
        Tab_HunJiangJiBanSkill tab = DataInstance<Tab_HunJiangJiBanSkill>.Instance.GetDataById(nSkillId);
        if (tab == null) {
            return;
        }

        // 被动技能
        Tab_PassiveSkillBase BaseUiTips_PassiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tab.PassiveSkillID);
        // The passive skill supplies the icon and name; the level-up rows supply only the two
        // description texts.
        if (BaseUiTips_PassiveSkillBase == null) {
            return;
        }

        // Icon
        UIManager.SetSkillIcon(m_SkillIcon, BaseUiTips_PassiveSkillBase.Icon);

        // 名称
        UIManager.SetLabel(m_SkillName, BaseUiTips_PassiveSkillBase.Name);

        // 加成描述1
        UIManager.SetLabel(m_SkillDesc1, StrDictionary.GetClientDictionaryString(1728));

        // 加成描述2
        UIManager.SetLabel(m_SkillDesc2, StrDictionary.GetClientDictionaryString(1733));

        // 圣灵等级
        UIManager.SetLabel(m_SKillLvl, "Lv." + level.ToString());

        // The first description plus 30 fixes where the second block starts, e.g. 60 + 30 = 90
        // puts m_SkillRoot2 at y = -90; the running sum then continues as the background height.
        int height4 = 0;

        if (!string.IsNullOrEmpty(desc1)) {
            UIManager.SetLabel(m_DescLabel1, desc1);
            height4 += m_DescLabel1.height;
        }

        height4 += 30;
        m_SkillRoot2.transform.localPosition = new Vector3(0, -height4, 0);

        m_SkillDesc2.transform.localPosition = Vector3.zero;

        UIManager.SetLabel(m_DescLabel2, desc2);

        // Adds both headers, the second description and a fixed 125: with headers of 20 each and a
        // 40 high second text, 90 + 20 + 20 + 40 + 125 = 295.
        height4 += m_SkillDesc1.height;
        height4 += m_SkillDesc2.height;
        height4 += m_DescLabel2.height;
        height4 += 125;

        m_SkillBG.height = height4;

        if (vPos.x > 0) {
            vPos.x -= 235;
        } else {
            vPos.x += 235;
        }

        vPos.y -= 88;
        // Clamped against height4 with the same rule as the other layouts.
        if (vPos.y < (height4 - 490)) {
            vPos.y = height4 - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    /// <summary>
    /// 初始化命钒界面的技能Tip
    /// </summary>
    public void InitDestinyNatalChartSkill(Vector3 vPos, int index, int curSelectId, int destinyType, bool isMingHunSkill) {
        // 排布界面
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        m_CDRoot.SetActive(true);

        m_SkillDes2.gameObject.SetActive(true);
        m_SkillDes3.gameObject.SetActive(true);

        // Starts at 128, 10 below the start value of the other common-layout tips.
        int height = 128;

        // 被动技能
        Tab_PassiveSkillBase BaseUiTips_PassiveSkillBase = null;

        // 被动技能描述
        string naturalStr = null;

        // 命钒
        Tab_DestinyBase tabBase = DataInstance<Tab_DestinyBase>.Instance.GetDataById(curSelectId);
        if (tabBase == null) {
            return;
        }

        // 命钒技能类型
        DestinySkillType skillType = (DestinySkillType)destinyType;
        // Only the MingHun type is handled. Any other destinyType leaves the passive row null, and
        // the method returns at the check after the switch.
        switch (skillType) {
            // 命魂
            case DestinySkillType.MingHunSkill: {
                    // 数据
                    Tab_DestinySkill tab = DataInstance<Tab_DestinySkill>.Instance.GetDataById(tabBase.PassiveSkillList[index]);
                    // index must lie within the destiny's PassiveSkillList, since it picks the
                    // entry whose row is read here.
                    if (tab == null) {
                        return;
                    }

                    // 被动技能数据
                    BaseUiTips_PassiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tab.PassiveSkillId);
                    if (BaseUiTips_PassiveSkillBase == null) {
                        return;
                    }

                    // 命盘等级
                    int natalChatLevel = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(curSelectId);
                    // Both branches build the same text. The string id depends on the thousands
                    // part of the row ID: ID 2005 gives 2 and uses 160059, while ID 1005 uses
                    // 160036.
                    if (natalChatLevel < tab.UnLockLevel) {
                        // 该技能在命盘多少级开启
                        int strId = tab.ID / 1000 == 2 ? 160059 : 160036;

                        naturalStr = "[b8d7ff]" + StrDictionary.GetClientDictionaryString(strId, tabBase.Name, tab.UnLockLevel) + "[-]";
                    } else {
                        // ID是否是神侓技能
                        int strId = tab.ID / 1000 == 2 ? 160059 : 160036;

                        naturalStr = "[b8d7ff]" + StrDictionary.GetClientDictionaryString(strId, tabBase.Name, tab.UnLockLevel) + "[-]";
                    }
                    break;
                }
        }

        if (BaseUiTips_PassiveSkillBase == null) {
            return;
        }

        // Icon
        UIManager.SetSkillIcon(m_SkillIcon, BaseUiTips_PassiveSkillBase.Icon);

        // 名称
        UIManager.SetLabel(m_SkillName, BaseUiTips_PassiveSkillBase.Name);

        // CD时间
        UIManager.SetLabel(m_CDLab, Mathf.Max(0, GetCoolDownTime(BaseUiTips_PassiveSkillBase.CoolDownTime)) + Utils.Second);

        // 描述
        UIManager.SetLabel(m_SkillDes, StrDictionary.GetClientDictionaryString(BaseUiTips_PassiveSkillBase.SkillDescId));
        // Main description at y = -128, with the unlock text placed directly under it.
        m_SkillDes.transform.localPosition = new Vector3(-170, -height, 0);

        height += m_SkillDes.height;

        if (!string.IsNullOrEmpty(naturalStr)) {
            UIManager.SetLabel(m_SkillDes3, naturalStr);
            m_SkillDes3.transform.localPosition = new Vector3(-170, -height, 0);
            height += m_SkillDes3.height;
        }

        // The background gets the 13 padding, but the y clamp below uses height without it.
        m_SkillBG.height = height + 13;

        // MingHun tips always shift 235 to the right whatever their x; the others use the usual
        // side rule.
        if (isMingHunSkill) {
            vPos.x += 235;
        } else {
            // 策划要求：贴在人物信息后方，贴近一些
            if (vPos.x > 0) {
                vPos.x -= 235;
            } else {
                vPos.x += 235;
            }
        }

        vPos.y -= 88;
        if (vPos.y < (height - 490)) {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    /// <summary>
    /// 初始化命钒淬炼技能
    /// </summary>
    public void InitDestinyTemper(Vector3 vPos,int selectId,int index,bool canUnLock,bool isUnLock) {
        // Stored for ChuiLianBtnClick, so the button reports the slot this tip was opened for.
        CurIndex = index;

        // 打开界面
        m_NatalChartCuiLian.gameObject.SetActive(true);

        // CommonDescRoot is not changed here; only the tempering root is turned on and the other
        // two roots off.
        ShengLingDescRoot.gameObject.SetActive(false);
        ShenTongDescRoot.SetActive(false);
        m_CuiLianRedPoint.SetActive(false);

        // 淬炼数据
        Tab_DestinyCultureLevelUp tabData = DataInstance<Tab_DestinyCultureLevelUp>.Instance.GetDataById(selectId * 1000 + index + 1);
        // The row id is selectId * 1000 + index + 1, so selectId 12 with slot 0 reads row 12001.
        if (tabData == null) {
            return;
        }

        // 被动数据
        Tab_PassiveSkillBase passiveSkillData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(tabData.PassiveSkillId);
        if (passiveSkillData == null) {
            return;
        }

        // 名称
        UIManager.SetLabel(m_SkillName,passiveSkillData.Name);

        // Icon
        UIManager.SetSkillIcon(m_SkillIcon, passiveSkillData.Icon);

        // CD时间
        UIManager.SetLabel(m_CDLab, Mathf.Max(0 ,GetCoolDownTime(passiveSkillData.CoolDownTime)) + Utils.Second);

        // 描述
        UIManager.SetLabel(m_CuiLianDesc, StrDictionary.GetClientDictionaryString(passiveSkillData.SkillDescId));

        // Height starts at 0 and adds a fixed margin of 145 when unlocked or 250 when locked,
        // instead of a start value.
        int height = 0;
        
        // 已解锁
        if (isUnLock) {
            // Unlocked: only the description plus 145, the panel lowered by 35, and the divider
            // and cost item hidden.
            height += m_CuiLianDesc.height;
            height += 145;

            vPos.y -= 35;

            m_Cut2.gameObject.SetActive(false);
            m_ItemRoot.gameObject.SetActive(false);
        } else {
            // 未解锁
            
            height += m_CuiLianDesc.height;
            // Locked: the divider sits 5 below the description and the cost item 60 below the
            // divider, then the item widget height and 250 follow. With a 40 high text, a 4 high
            // divider and an 80 high item, the total is 40 + 5 + 4 + 60 + 80 + 250 = 439.
            height += 5;

            m_Cut2.gameObject.SetActive(true);
            m_Cut2.gameObject.transform.localPosition = new Vector3(-170, -height, 0);

            height += m_Cut2.height;
            height += 60;

            m_ItemRoot.gameObject.SetActive(true);
            m_ItemRoot.gameObject.transform.localPosition = new Vector3(0,-height,0);

            height += m_ItemRoot.transform.GetChild(0).GetComponent<UIWidget>().height;

            // Reuses the control's current item or creates one, clears it, fills in the cost item
            // id with the count held in the backpack, then gives the control the needed count.
            Games.Item.CItem data = m_CuiLianItemCtrl.Item;
            if (data == null) {
                data = new Games.Item.CItem();
            }

            data.CleanUp();
            data.ItemId = tabData.CostItemId;
            data.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabData.CostItemId);
            m_CuiLianItemCtrl.SetNeedCount(tabData.CostItemCount);
            m_CuiLianItemCtrl.ChangeItem(data, Utils.GetBitNumOfItemShowTypeList(11000));
            m_CuiLianItemCtrl.SetBtnOnClickNoneBtn();

            // 可解锁
            if (canUnLock) {
                // The red point shows only when the held count is strictly greater than the cost:
                // with a cost of 5, holding 5 leaves it off and holding 6 turns it on.
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabData.CostItemId) > tabData.CostItemCount) {
                    m_CuiLianRedPoint.SetActive(true);
                } else {
                    m_CuiLianRedPoint.SetActive(false);
                }
                UIManager.SetLabel(m_CanUnLockLabel, StrDictionary.GetClientDictionaryString(160048));
            } else {
                UIManager.SetLabel(m_CanUnLockLabel, StrDictionary.GetClientDictionaryString(160047));
            }

            // Slots 0 and 4 move up 170 and slot 2 moves down 50; other slots keep the given y.
            if (index == 0 || index == 4) {
                vPos.y += 170;
            }

            if (index == 2) {
                vPos.y -= 50;
            }

            height += 250;
        }

        // 坐标
        vPos.x += 235;

        // Locked and unlocked tips both shift 235 to the right, with no side check and no lower
        // clamp.
        m_MyPanel.transform.localPosition = vPos;

        m_SkillBG.height = height;
    }

    /// <summary>
    /// Plays a sound and fires the click event with CurIndex, which stays -1 until
    /// InitDestinyTemper has run.
    /// </summary>
    void ChuiLianBtnClick() {
        // 播放音效
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // 通知父界面
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyCuiLianTipsBtnClick, CurIndex);
    }

    /// <summary>
    /// 获取CD时间
    /// </summary>
    private float GetCoolDownTime(int nId) {
        // Float division keeps fractions, so CDTime 1500 returns 1.5; a missing row returns 0.
        float cdTime = 0.0f;
        var BaseUiTips_CoolDownTime = DataInstance<Tab_CoolDownTime>.Instance.GetDataById(nId);
        if (BaseUiTips_CoolDownTime != null) {
            cdTime = BaseUiTips_CoolDownTime.CDTime / 1000.0f;
        }
        return cdTime;
    }

    public void InitBloodSkill(Vector3 vPos, int PassiveSkillId, int nId) {
        // 排布界面
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        // 血脉融合数据
        Tab_BloodMix tab = DataInstance<Tab_BloodMix>.Instance.GetDataById(nId);
        // Both the blood mix row and the passive row must exist; otherwise only the layout roots
        // change.
        if (tab == null) {
            return;
        }

        // PassiveSkillId
        Tab_PassiveSkillBase BaseUiTips_PassiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(PassiveSkillId);
        if (BaseUiTips_PassiveSkillBase == null) {
            return;
        }

        // Y方向起始坐标为138
        int height = 128 + 10;

        // Icon
        UIManager.SetSkillIcon(m_SkillIcon, BaseUiTips_PassiveSkillBase.Icon);

        // 名称
        UIManager.SetLabel(m_SkillName, BaseUiTips_PassiveSkillBase.Name);

        // CD时间
        UIManager.SetLabel(m_CDLab, Mathf.Max(0, GetCoolDownTime(BaseUiTips_PassiveSkillBase.CoolDownTime)) + Utils.Second);

        // 伤害技能
        UIManager.SetLabel(m_SkillDes, StrDictionary.GetClientDictionaryString(BaseUiTips_PassiveSkillBase.SkillDescId));

        // 增加真正文本高度
        height += m_SkillDes.height;


        m_SkillDes2.gameObject.SetActive(false);

        m_SkillDes3.gameObject.SetActive(true);

        // 是否激活
        bool isActive = true;
        // The mix counts as active when the player's blood data has an entry for this id; that
        // choice picks one of two dictionary strings, each filled with the mix name.
        if (GameManager.gameManager.PlayerDataPool.BloodData.GetBloodMixById(nId) == null) {
            isActive = false;
        }

        // A 12 gap comes before the third line and 10 of it is taken back after: 138 + 60 + 12 =
        // 210 for its y, then 210 + 30 - 10 + 13 = 243.
        height += 2;
        height += 10;

        // 融合描述
        string desc = StrDictionary.GetClientDictionaryString(isActive ? 2040224 : 2040225, tab.Name);
        UIManager.SetLabel(m_SkillDes3, desc);
        m_SkillDes3.transform.localPosition = new Vector3(-170, -height, 0);
        height += m_SkillDes3.height;

        height -= 10;

        height += 13;
        m_SkillBG.height = height;

        // 策划要求：贴在人物信息后方，贴近一些
        if (vPos.x > 0) {
            vPos.x -= 235;
        } else {
            vPos.x += 235;
        }

        vPos.y -= 88;
        if (vPos.y < (height - 490)) {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    // 被动技能tips
    public void InitPassiveSkill(Vector3 vPos, int nPassiveSkillId, string nCondition = "") {
        // 排布界面
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        // Y方向起始坐标为138
        int height = 128 + 10;

        // Shows the cooldown; the condition text, when given, goes on the second line.
        m_CDRoot.SetActive(true);

        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(false);

        Tab_PassiveSkillBase BaseUiTips_PassiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(nPassiveSkillId);
        if (BaseUiTips_PassiveSkillBase == null) {
            return;
        }

        // Icon
        UIManager.SetSkillIcon(m_SkillIcon, BaseUiTips_PassiveSkillBase.Icon);

        // 名称
        UIManager.SetLabel(m_SkillName, BaseUiTips_PassiveSkillBase.Name);

        // CD时间
        UIManager.SetLabel(m_CDLab, Mathf.Max(0,GetCoolDownTime(BaseUiTips_PassiveSkillBase.CoolDownTime)) + Utils.Second);

        // 伤害技能
        UIManager.SetLabel(m_SkillDes, StrDictionary.GetClientDictionaryString(BaseUiTips_PassiveSkillBase.SkillDescId));

        // 增加真正文本高度
        height += m_SkillDes.height;

        // 被动技能激活条件
        if (!string.IsNullOrEmpty(nCondition)) {
            // A null or empty condition keeps the second line hidden and adds no height.
            m_SkillDes2.gameObject.SetActive(true);
            height += 8;

            // 条件
            UIManager.SetLabel(m_SkillDes2, nCondition);
            m_SkillDes2.transform.localPosition = new Vector3(-170, -height, 0);

            height += m_SkillDes2.height;
        }

        height += 13;
        m_SkillBG.height = height;

        // 策划要求：贴在人物信息后方，贴近一些
        if (vPos.x > 0) {
            vPos.x -= 235;
        } else {
            vPos.x += 235;
        }

        vPos.y -= 88;
        if (vPos.y < (height - 490)) {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    // 战宠被动技能tips
    public void InitWarPetPassiveSkill(Vector3 vPos, int nPassiveSkillId, string nCondition = "") {
        // The cooldown row is hidden for pet skills.
        m_CDRoot.SetActive(false);
        // 排布界面
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        // Y方向起始坐标为138
        int height = 128 + 10;

        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(false);

        Tab_PassiveSkillBase BaseUiTips_PassiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(nPassiveSkillId);
        if (BaseUiTips_PassiveSkillBase == null) {
            return;
        }

        // Icon
        UIManager.SetSkillIcon(m_SkillIcon, BaseUiTips_PassiveSkillBase.Icon);
        // Moves the name to (-80, 65); no other Init resets it, so later tips on the same panel
        // keep that spot.
        m_SkillName.transform.localPosition = new Vector3(-80, 65, 0);

        // 名称
        UIManager.SetLabel(m_SkillName, BaseUiTips_PassiveSkillBase.Name);

        // 伤害技能
        UIManager.SetLabel(m_SkillDes, StrDictionary.GetClientDictionaryString(BaseUiTips_PassiveSkillBase.SkillDescId));

        // 增加真正文本高度
        height += m_SkillDes.height;

        // 被动技能激活条件
        if (!string.IsNullOrEmpty(nCondition)) {
            m_SkillDes2.gameObject.SetActive(true);
            height += 8;

            // 条件
            UIManager.SetLabel(m_SkillDes2, nCondition);
            m_SkillDes2.transform.localPosition = new Vector3(-170, -height, 0);

            height += m_SkillDes2.height;
        }

        height += 13;
        m_SkillBG.height = height;

        // The position is used as given, with no side shift or clamp.
        m_MyPanel.transform.localPosition = vPos;
    }

    /// <summary>
    /// 战宠被动技能随机属性
    /// </summary>
    public void InitWarPetRandomSkill(Vector3 vPos, int nPassiveSkillId, string nCondition = "") {
        // 排布界面
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        // Y方向起始坐标为138
        int height = 128 + 10;

        m_CDRoot.SetActive(false);

        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(false);

        m_SkillName.transform.localPosition = new Vector3(-80, 65, 0);

        // 战宠技能
        Tab_WarPetTalent tab = DataInstance<Tab_WarPetTalent>.Instance.GetDataById(nPassiveSkillId);
        // Reads the pet talent table rather than the passive skill table; its SkillDesc is a
        // dictionary id.
        if (tab == null) {
            return;
        }

        // Icon
        UIManager.SetSkillIcon(m_SkillIcon, tab.Icon);

        // 名称
        UIManager.SetLabel(m_SkillName, tab.Name);

        // 伤害技能
        UIManager.SetLabel(m_SkillDes, StrDictionary.GetClientDictionaryString(tab.SkillDesc));

        // 增加真正文本高度
        height += m_SkillDes.height;

        // 被动技能激活条件
        if (!string.IsNullOrEmpty(nCondition)) {
            m_SkillDes2.gameObject.SetActive(true);
            height += 8;

            // 条件
            UIManager.SetLabel(m_SkillDes2, nCondition);
            m_SkillDes2.transform.localPosition = new Vector3(-170, -height, 0);

            height += m_SkillDes2.height;
        }

        height += 13;
        m_SkillBG.height = height;

        // As in the pet passive tip, the given position is applied unchanged.
        m_MyPanel.transform.localPosition = vPos;
    }

    /// <summary>
    /// vData is read without a null check; its PassiveSkillId gives the current row, and later
    /// consecutive ids are treated as higher levels.
    /// </summary>
    public void InitShengLingSkill(Vector3 pos, bool bIsLock, Tab_ShengLingSkill vData) {
        CommonDescRoot.SetActive(false);
        ShengLingDescRoot.SetActive(true);
        ShenTongDescRoot.SetActive(false);

        Tab_PassiveSkillBase vNextData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vData.PassiveSkillId);
        if (vNextData == null) {
            return;
        }

        // Icon
        UIManager.SetSkillIcon(m_SkillIcon, vNextData.Icon);

        // 技能名称
        m_SkillName.text = vNextData.Name;

        // 圣灵技能等级
        if (bIsLock) {
            // Locked skills show a fixed string in place of a level.
            m_SKillLvl.text = StrDictionary.GetClientDictionaryString(1662360);
        } else {
            m_SKillLvl.text = "Lv." + vData.SkillLevel;
        }


        int nMaxLevel = 0;
        Tab_PassiveSkillBase vMaxLevelData = null;
        // nMaxLevel is the highest level reached by counting rows after the current one, and
        // vMaxLevelData is the last such row.
        bool isMaxLevel = IsFullLevel(vData, out nMaxLevel, out vMaxLevelData);

        m_SkillRoot1.SetActive(false);
        m_SkillRoot2.SetActive(false);
        // Locked: two blocks, the current text and the top-level text, falling back to the current
        // row when no higher row exists.
        if (bIsLock) {
            m_IsJustOne = false;
            m_SkillRoot1.SetActive(true);
            m_SkillDesc1.text = StrDictionary.GetClientDictionaryString(1662361);
            m_DescLabel1.text = StrDictionary.GetClientDictionaryString(vNextData.SkillDescId);
            m_SkillRoot2.SetActive(true);
            m_SkillDesc2.text = StrDictionary.GetClientDictionaryString(1662362) + nMaxLevel;
            m_DescLabel2.text = StrDictionary.GetClientDictionaryString((vMaxLevelData ?? vNextData).SkillDescId);
        } else {
            // At the top level only the first block shows, and m_IsJustOne tells UpdateSize to
            // size for a single block.
            if (isMaxLevel) {
                m_IsJustOne = true;
                m_SkillRoot1.SetActive(true);
                m_SkillDesc1.text = StrDictionary.GetClientDictionaryString(1662363) + vData.SkillLevel;
                m_DescLabel1.text = StrDictionary.GetClientDictionaryString(vNextData.SkillDescId);
            } else {
                m_IsJustOne = false;
                m_SkillRoot1.SetActive(true);
                m_SkillDesc1.text = StrDictionary.GetClientDictionaryString(1662363) + vData.SkillLevel;
                m_DescLabel1.text = StrDictionary.GetClientDictionaryString(vNextData.SkillDescId);
                // When the next level is the top level, the row found by IsFullLevel is the next
                // one. Otherwise the row at PassiveSkillId + 1 is loaded and labelled with level +
                // 1.
                if (vData.SkillLevel + 1 == nMaxLevel) {
                    m_SkillRoot2.SetActive(true);
                    m_SkillDesc2.text = StrDictionary.GetClientDictionaryString(1662362) + nMaxLevel;
                    m_DescLabel2.text = StrDictionary.GetClientDictionaryString(vMaxLevelData.SkillDescId);
                } else {
                    vMaxLevelData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vData.PassiveSkillId + 1);
                    m_SkillRoot2.SetActive(true);
                    m_SkillDesc2.text = StrDictionary.GetClientDictionaryString(1662364) + (vData.SkillLevel + 1);
                    m_DescLabel2.text = StrDictionary.GetClientDictionaryString(vMaxLevelData.SkillDescId);
                }
            }
        }

        // Sizing runs after m_IsJustOne and both description texts are set.
        UpdateSize(pos);
    }

    /// <summary>
    /// Counts consecutive passive rows after PassiveSkillId, up to 100, each adding one level.
    /// SkillLevel 3 with rows at id+1 and id+2 gives nLevel 5 and vNextData at id+2, so it is not
    /// full; no row at id+1 leaves nLevel 3 and a null vNextData, and returns true.
    /// </summary>
    bool IsFullLevel(Tab_ShengLingSkill vData, out int nLevel, out Tab_PassiveSkillBase vNextData) {
        bool isFullLevel = false;
        vNextData = null;
        nLevel = vData.SkillLevel;
        int nSkillId = vData.PassiveSkillId + 1;
        for (int i = 0; i < 100; ++i) {
            Tab_PassiveSkillBase Data = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(nSkillId);
            if (Data == null) {
                break;
            }
            vNextData = Data;
            nSkillId++;
            ++nLevel;
        }

        if (vData.SkillLevel == nLevel) {
            isFullLevel = true;
        }

        return isFullLevel;
    }

    /// <summary>
    /// Starts at 166 (67 + 59 + 40). One block adds the first text and 13; two blocks also add 28
    /// and the second text, and place the second block at -(first height + 40). With texts of 50
    /// and 40: 166 + 50 + 28 + 40 + 13 = 297, and root 2 sits at y = -90.
    /// </summary>
    public void UpdateSize(Vector3 vPos) {
        int height = 67 + 59 + 40;
        if (m_IsJustOne) {
            height += m_DescLabel1.height;
        } else {
            height += m_DescLabel1.height;
            height += 28;
            m_SkillRoot2.transform.localPosition = new Vector3(0, -(m_DescLabel1.height + 15 + 25), 0);
            height += m_DescLabel2.height;
        }

        height += 13;
        m_SkillBG.height = height;

        if (vPos.x > 0) {
            vPos.x -= 235;
        } else {
            vPos.x += 235;
        }

        vPos.y -= 88;
        if (vPos.y < (height - 490)) {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    /// <summary>
    /// 初始化命玉血脉等级技能
    /// </summary>
    public void InitDestinyBloodSkill(Vector3 vPos, int destinyBloodSkillId, int level) {
        // Uses the ShengLing layout with fixed headers; the two block roots keep whatever active
        // state they already had.
        CommonDescRoot.SetActive(false);
        ShengLingDescRoot.SetActive(true);
        ShenTongDescRoot.SetActive(false);

        m_CDRoot.SetActive(false);

        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(false);

        // 血脉等级描述
        Tab_DestinyBloodSkillDes tab = DataInstance<Tab_DestinyBloodSkillDes>.Instance.GetDataById(destinyBloodSkillId);
        
        // Icon
        UIManager.SetSkillIcon(m_SkillIcon, tab.Icon);

        // 技能名称
        UIManager.SetLabel(m_SkillName, tab.Name);

        // 圣灵技能等级
        UIManager.SetLabel(m_SKillLvl, "Lv." + level.ToString());

        UIManager.SetLabel(m_SkillDesc1, StrDictionary.GetClientDictionaryString(1728));
        UIManager.SetLabel(m_SkillDesc2, StrDictionary.GetClientDictionaryString(1733));

        // 描述1
        string desc = "";
        // 描述2
        string nextDesc = "";

        // 未激活
        if (level == 0) {
            // Level 0 shows a fixed string; the next text then shows the first-level values,
            // because level * step is 0.
            desc = StrDictionary.GetClientDictionaryString(2001109);
        } else {
            // Each of the four values is BasicValueList[i] + DescParamList[i] * (level - 1), so a
            // base of 50, a step of 10 and level 3 give 70 for the current text.
            desc = StrDictionary.GetClientDictionaryString(tab.StrDicID, 
                tab.BasicValueList[0] + tab.DescParamList[0] * (level - 1), 
                tab.BasicValueList[1] + tab.DescParamList[1] * (level - 1), 
                tab.BasicValueList[2] + tab.DescParamList[2] * (level - 1), 
                tab.BasicValueList[3] + tab.DescParamList[3] * (level - 1));
        }

        // 可升级
        if (level < tab.MaxLevel) {
            // The next text uses level instead of level - 1, so the same row gives 80; at MaxLevel
            // or above, a fixed string shows instead.
            nextDesc = StrDictionary.GetClientDictionaryString(tab.StrDicID, 
                tab.BasicValueList[0] + tab.DescParamList[0] * level, 
                tab.BasicValueList[1] + tab.DescParamList[1] * level, 
                tab.BasicValueList[2] + tab.DescParamList[2] * level, 
                tab.BasicValueList[3] + tab.DescParamList[3] * level);
        } else {
            nextDesc = StrDictionary.GetClientDictionaryString(2001302);
        }

        UIManager.SetLabel(m_DescLabel1, desc);
        UIManager.SetLabel(m_DescLabel2, nextDesc);


        // Root 2 sits below the first header and text plus 10; the total adds the second header,
        // the second text and 145.
        int height = 0;
        height += m_SkillDesc1.height;
        height += m_DescLabel1.height;
        height += 10;
        m_SkillRoot2.transform.localPosition = Vector3.down * height;
        height += m_SkillDesc2.height;
        height += m_DescLabel2.height;
        height += 145;

        m_SkillBG.height = height;

        // 策划要求：贴在人物信息后方，贴近一些
        if (vPos.x > 0) {
            vPos.x -= 235;
        } else {
            vPos.x += 235;
        }

        vPos.y -= 88;
        if (vPos.y < (height - 490)) {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    /// <summary>
    /// 初始化命玉神王殿技能
    /// </summary>
    public void InitShenWangDianSkill(Vector3 vPos, int vFetterId, int level) {
        CommonDescRoot.SetActive(false);
        ShengLingDescRoot.SetActive(true);
        ShenTongDescRoot.SetActive(false);

        m_CDRoot.SetActive(false);

        m_SkillDes2.gameObject.SetActive(false);
        m_SkillDes3.gameObject.SetActive(false);

        // 环境羁绊数据
        Tab_HuanTelvarelJiBan tabData = DataInstance<Tab_HuanTelvarelJiBan>.Instance.GetDataById(vFetterId);
        // A missing fetter row or passive row returns after the layout roots have already
        // switched.
        if (tabData == null) {
            return;
        }

        // 被动技能ID
        int passiveSkillId = tabData.PassiveSkillId;

        // 被动技能数据
        Tab_PassiveSkillBase passiveSkillData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(passiveSkillId);
        if (passiveSkillData == null) {
            return;
        }

        // Icon
        UIManager.SetSkillIcon(m_SkillIcon, passiveSkillData.Icon);

        // 技能名称
        UIManager.SetLabel(m_SkillName, tabData.SkillTitle);

        // 圣灵技能等级
        UIManager.SetLabel(m_SKillLvl, "Lv." + level.ToString());

        UIManager.SetLabel(m_SkillDesc1, StrDictionary.GetClientDictionaryString(1728));
        UIManager.SetLabel(m_SkillDesc2, StrDictionary.GetClientDictionaryString(1733));


        // 描述1
        string desc = "";
        // 描述2
        string nextDesc = "";

        // 未激活
        if (level == 0) {
            desc = StrDictionary.GetClientDictionaryString(2001109);
        } else {
            // The current text comes straight from the row's SkillInfo, with no formatting.
            desc = tabData.SkillInfo;
        }

        // 可升级
        Tab_HuanTelvarelJiBan nextLevelData = DataInstance<Tab_HuanTelvarelJiBan>.Instance.GetDataById(vFetterId + 1);
        // The next level is the row at vFetterId + 1; when there is none, the fixed top-level
        // string shows.
        if (nextLevelData != null) {
            nextDesc = nextLevelData.SkillInfo;
        } else {
            nextDesc = StrDictionary.GetClientDictionaryString(2001302);
        }
        
        UIManager.SetLabel(m_DescLabel1, desc);
        UIManager.SetLabel(m_DescLabel2, nextDesc);


        // Same sizing as the blood level tip: root 2 at -(header1 + text1 + 10), and a 145 margin
        // at the end.
        int height = 0;
        height += m_SkillDesc1.height;
        height += m_DescLabel1.height;
        height += 10;
        m_SkillRoot2.transform.localPosition = Vector3.down * height;
        height += m_SkillDesc2.height;
        height += m_DescLabel2.height;
        height += 145;

        m_SkillBG.height = height;

        // 策划要求：贴在人物信息后方，贴近一些
        if (vPos.x > 0) {
            vPos.x -= 235;
        } else {
            vPos.x += 235;
        }

        vPos.y -= 88;
        if (vPos.y < (height - 490)) {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    /// <summary>
    /// 初始化转职技能(符咒数据)
    /// </summary>
    public void InitChangeJobSkill(Vector3 vPos,string nSkillName,string nSkillIcon,string nSkillDesc,string nCondition) {
        // 排布界面
        CommonDescRoot.SetActive(true);
        ShengLingDescRoot.SetActive(false);
        ShenTongDescRoot.SetActive(false);

        // Y方向起始坐标为138
        int height = 128 + 10;

        m_CDRoot.SetActive(false);

        // All display data comes in as arguments and no table is read. The second line is turned
        // on even without a condition; in that case it is neither filled nor placed and keeps its
        // previous text and position.
        m_SkillDes2.gameObject.SetActive(true);
        m_SkillDes3.gameObject.SetActive(false);


        // Icon
        UIManager.SetSkillIcon(m_SkillIcon, nSkillIcon);

        // 名称
        UIManager.SetLabel(m_SkillName, nSkillName);

        // 效果
        UIManager.SetLabel(m_SkillDes, nSkillDesc);
        m_SkillDes.transform.localPosition = new Vector3(-170, -height, 0);

        // 增加真正文本高度
        height += m_SkillDes.height;

        // 被动技能激活条件
        if (!string.IsNullOrEmpty(nCondition)) {
            height += 8;

            // 激活条件1
            UIManager.SetLabel(m_SkillDes2, nCondition);
            m_SkillDes2.transform.localPosition = new Vector3(-170, -height, 0);

            height += m_SkillDes2.height;
        }

        height += 13;
        m_SkillBG.height = height;

        // 策划要求：贴在人物信息后方，贴近一些
        if (vPos.x > 0) {
            vPos.x -= 235;
        } else {
            vPos.x += 235;
        }

        vPos.y -= 88;
        if (vPos.y < (height - 490)) {
            vPos.y = height - 490;
        }

        m_MyPanel.transform.localPosition = vPos;
    }

    // 当点击到技能介绍Icon外关闭
    private void CheckToClose() {
        // 电脑端
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE()) {
            // Desktop: a left-button press closes the tip unless a raycast from the UI camera hits
            // the background's collider; hits on anything else do not keep it open.
            if (Input.GetMouseButtonDown(0)) {
                bool bIsClose = true;
                Vector3 clickPos = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(clickPos); // 创建一条射线从摄像机到点击的位置
                RaycastHit[] hits = Physics.RaycastAll(ray); // 发射射线并检测碰撞
                for (int i = 0; i < hits.Length; i++) {
                    RaycastHit hit = hits[i];
                    if (hit.collider.gameObject == m_SkillBG.gameObject) {
                        bIsClose = false;
                        break;
                    }
                }
                if (bIsClose) {
                    OnCloseBtnClick();
                }
            }
        } else { // 手机端
            // Touch: any touch that is moving, stationary or ended keeps the tip open for this
            // frame, so only touches in other phases are raycast, and one landing on the
            // background also keeps it open.
            if (Input.touchCount > 0) {
                bool bIsClose = true;
                for (var i = 0; i < Input.touchCount; i++) {
                    Touch touch =  Input.GetTouch(i);
                    if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Stationary) {
                        bIsClose = false;
                        break;
                    }
                    Ray ray = UICamera.mainCamera.ScreenPointToRay(touch.position); // 创建一条射线从摄像机到点击的位置
                    RaycastHit[] hits = Physics.RaycastAll(ray); // 发射射线并检测碰撞
                    for (int j = 0; j < hits.Length; j++) {
                        RaycastHit hit = hits[j];
                        if (hit.collider.gameObject == m_SkillBG.gameObject) {
                            bIsClose = false;
                            break;
                        }
                    }
                    if (!bIsClose) {
                        break;
                    }
                }
                if (bIsClose) {
                    OnCloseBtnClick();
                }
            }
        }
    }

    /// <summary>
    /// Runs on outside clicks and on the close event. It closes the two item tips if they are open
    /// and fires events, but nothing here hides this panel itself.
    /// </summary>
    private void OnCloseBtnClick() {
        // 关闭点击Icon打开的Tips
        if (UIManager.GetUIByUIInfo(UIInfo.ItemTips) != null)
            UIManager.CloseUI(UIInfo.ItemTips);

        // 关闭命钒装备道具Tips
        if (UIManager.GetUIByUIInfo(UIInfo.DestinyCommonItemTips) != null)
            UIManager.CloseUI(UIInfo.DestinyCommonItemTips);

        CEventManager.Instance.FireEvent(EEventType.Event_DestinyCloseCommonItemTips);

        // 延时关闭界面 界面关掉有冷，强行加个协程延迟关掉界面
        AddAndProcessCoroutine(DelayCloseTips());
    }

    /// <summary>
    /// Fires the star soul close event 0.2 seconds after the rest of the close path has run.
    /// </summary>
    private IEnumerator DelayCloseTips() {
        yield return new WaitForSeconds(0.2f);

        // 星魂碎片激战Tips情况
        CEventManager.Instance.FireEvent(EEventType.Event_StarSoulCloseJiBanSkillTips);
    }
}
