/*
 * Turns a picked list entry plus typed numbers into CG_GMCommand network messages for a debug GM
 * panel. Awake binds the widgets by position, registers one handler per command and fills three
 * name lists plus a scene list. Opening a list fills a scrolling sub-panel with rows, and clicking
 * a row stores that name in a selection field. The matching execute button turns the stored name
 * back into its array position with FindIndex, a switch maps that position to an EGMCommand, and
 * ProcessGMCommand runs the handler registered in Init, which reads and parses the input labels
 * and sends the message. Scene rows send their command at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Shark;

public class GMPanelLogic : ComponentBase
{
    /// <summary>
    /// Set in Awake only when label 0 was bound; static so other code can reach the live panel.
    /// </summary>
    public static GMPanelLogic Instance;
    /// <summary>
    /// Chooses which click callback UpdateGMItemList gives the rows it builds, and so which
    /// selection field a row click writes.
    /// </summary>
    enum EGMType
    {
        Type_Item,
        Type_Exp,
        Type_Money,
        Type_ChangeScene
    }
    // UI控件绑定   
    public UILabel m_ItemID;///BUFFID
    /// <summary>
    /// Read as Param2 by the handlers that need both an ID and a count; most of them log and return
    /// when either label is empty.
    /// </summary>
    public UILabel m_ItemCount;///BUFF层数
    /// <summary>
    /// Input for most money-list handlers. Most parse it with int.Parse into Param1, while
    /// GMAddMoney and GMAddBindMoney parse it as a long into Param3.
    /// </summary>
    public UILabel m_MoneyCount;///金钱数量 
    /// <summary>
    /// Input for the exp-list handlers. GMAddPlayerExp, GMAddPlayerHuaShenExp and GMSetPlayerHp
    /// parse it as a long into Param3, and the others parse it into Param1.
    /// </summary>
    public UILabel m_ExpCount;///经验数量
    public UILabel m_NpcID;///NpcID
    public UILabel NpcCpunt;///npcd数量
    /// <summary>
    /// SetMissionSchedule skips the send while this is empty; otherwise GMSetMission converts its
    /// text with Convert.ToInt32.
    /// </summary>
    public UILabel m_MissionInput;///任务 
    /// <summary>
    /// SetAchievement checks this for empty text before GMSetAchievement converts it and looks up
    /// the goal count.
    /// </summary>
    public UILabel m_AchievementId;///成就ID

    /// <summary>
    /// Shows the current item-list pick. It is set together with m_GMItemStr, but the execute
    /// buttons read only the string field, never this label's text.
    /// </summary>
    public UILabel m_GMItemLabel;///右侧背包道具类型
    public UILabel m_GMExpLabel;///右侧经验类型
    public UILabel m_GMMoneyLabel;///右侧金钱类型
    public UILabel m_GMChangeSceneLabel;///右侧场景列表

    /// <summary>
    /// Activated by ShowSubPanel and deactivated by CloseSubPanel; it holds the scroll view and the
    /// grid that list the option names.
    /// </summary>
    public GameObject m_SubPanel;///右侧界面
    public UIScrollView m_SubScrollView;
    public UIGrid m_SubGrid;
    /// <summary>
    /// Template object passed to NGUITools.GetChild while building each row of the option list.
    /// </summary>
    public GameObject m_GMItemObj;

    ///item 类型的名字列表
    private string[] m_ItemTypeNames = new string[] { "請選擇", "裝備", "道具", "卡牌", "Buff", "Npc" , "增加被動技能", "刪除被動技能", "添加神器", "添加系統公告","本源物品",
        "界元物品", "星魂特质裝備", "天命碎片", "Tips彈出測試","Tips熱更測試", "增加貨幣", "屬性", "掉落", "加星域積分"};
    /// 货币类型的名字列表
    private string[] m_MoneyTypeNames = new string[] { "請選擇", "非綁銀", "綁銀", "元寶", "星魂感悟", "活力","天符寶閣點","VIP等級","補簽次數","抽獎次數" ,
        "妖獸高級洗煉積分","卡牌積分","俠義值","勢力資金","勢力分紅","鬥戰貨幣","勢力貢獻", "绑定元寶", "通天塔", "神紋精華", "神紋精魄", "勢力戰連勝次數",
        "清除雲購數據","武魂魔塵","凝魂珠","天魂珠","開啟限時活動","跨服積分","跨服榮譽", "世界杯積分", "靈攻副本", "靈禦副本", "靈攻點", "靈禦點",
    "靈寶點紫色","靈寶點橙色","靈寶點紅色","靈寶點金色","神紋真意", "特質點", "專精點", "Boss攻城點數", "須彌仙意", "勢力貨幣", "完美情人熱戀點", "充值總金額",
    "秘境boss貨幣", "神紋拓印", "戰甲強化貨幣", "戰甲精煉貨幣","戰寵靈力","戰場建設度","戰場功勛", "靈罡悟靈點數", "神裝精華", "增加神域積分", "增加神域貨幣","加星域門票"};
    /// 经验类型的名字列表
    private string[] m_ExpTypeNames = new string[] { "請選擇", "玩家經驗", "日常活躍度", "境界物品", "淬體等級",
        "功能全開","指定功能","殺意值","天譴BUFF", "開啟勢力戰", "清空轉盤數","重置祈福次數","重置免費祈福", "重置Boss疲勞","玩家血量", "AP","轉職",
        "支付","轉門派","清空背包", "重置無盡", "重置祭壇", "重置試煉" ,"重置日常.勢力任務", "自殺", "重置洗練", "重置學時寶庫", "重置星獸臺", "神王傳承", "周一狂歡門票", "全服紅包",
            "重置BOSS首殺","重置靈攻次數", "重置靈禦次數", "重置情緣副本次數", "重置二級密碼", "添加小雞大作戰任務", "變身", "重置戰寵副本次數","重置戰寵副本數據",
            "重置戰甲副本次數", "跳過等級封印", "戰甲副本跳關", "戰寵經驗","戰寵跳階","重置奇緣數據", "重置蓄靈仙陣", "化神經驗", "大玩咖分值", "大玩咖等级", "大玩咖返利%",
            "大玩咖重置", "大玩咖累计返总元宝", "重置記次數據", "收起所有UI", "收起基础UI" };
    /// <summary>
    /// Copied from m_ItemTypeNames in Awake, so entry i keeps position i. ItemTypeBtnOnClick
    /// depends on this: its cases are those positions (20 names, cases 1 to 19, and position 0 is
    /// the 請選擇 placeholder).
    /// </summary>
    private List<string> m_ItemTypeList = new List<string>();

    /// <summary>
    /// 58 names, matched by cases 1 to 57 in MoneyTypeBtnOnClick. Inserting a name in the middle
    /// moves every later name onto another case, so a new currency needs the name appended and a
    /// new case with the next number.
    /// </summary>
    private List<string> m_MoneyTypeList = new List<string>();

    /// <summary>
    /// 56 names, matched by cases 1 to 55 in ExpTypeBtnOnClick; the same append-only rule applies.
    /// </summary>
    private List<string> m_ExpTypeList = new List<string>();

    /// <summary>
    /// Scene names in the order of the Tab_SceneClass table. Unlike the other lists, the click
    /// handler matches a name back to its scene row and does not use the position.
    /// </summary>
    private List<string> m_ChangScenList = new List<string>();

    private Dictionary<int, Shark.Tab_SceneClass> m_AllSceneInfos = null;///所有的地图列表,如果不为空的话说明之前已经GM过了
    /// <summary>
    /// Target for the GMChangeScene handler, which sends its ID and entry point and then sets it
    /// back to null, so each value is used at most once.
    /// </summary>
    private Shark.Tab_SceneClass m_TargetSceneInfo = null;

    /// <summary>
    /// 物品类型
    /// </summary>
    private string m_GMItemStr = "";
    /// <summary>
    /// 经验类型
    /// </summary>
    private string m_GMExpStr = "";
    /// <summary>
    /// 金钱类型
    /// </summary>
    private string m_GMMoneyStr = "";
    /// <summary>
    /// 场景类型
    /// </summary>
    private string m_GMChangeSceneStr = "";

    #region 私有控件

    ///道具界面
    private GameObject itemRoot01;

    /// <summary>
    /// Bound by index from the attribute button list in InitInspector, where each gets the one
    /// click handler it keeps for the panel's lifetime.
    /// </summary>
    private UIButton m_BtnClose;
    private UIButton m_BtnExpType;
    private UIButton m_BtnItemType;
    private UIButton m_BtnMission;
    private UIButton m_BtnMission2;
    private UIButton m_BtnMoneyType;
    private UIButton m_BtnNPC;
    private UIButton m_BtnContainer;
    private UIButton m_BtnExpTypeSelect;
    private UIButton m_BtnItemTypeSelect;
    private UIButton m_BtnItemTypeSelect2;
    private UIButton m_BtnMonetTypeSelect;


    #endregion

    /// <summary>
    /// Handlers take no arguments because each reads its own input labels; one delegate type
    /// therefore serves every command.
    /// </summary>
    delegate void GMHandler();
    /// <summary>
    /// Filled once in Init and read only by ProcessGMCommand; a command with no entry here is
    /// ignored without any log.
    /// </summary>
    Dictionary<Shark.EGMCommand, GMHandler> m_dicHandler = new Dictionary<Shark.EGMCommand, GMHandler>();////回调事件

    #region 绑定控件

    /// <summary>
    /// Binds widgets by position from the component's attribute list: game objects 0 to 3, labels 0
    /// to 11 and buttons 0 to 11. The order of those lists in the prefab is the contract; moving an
    /// entry rebinds a different widget, and a shorter list fails when indexed.
    /// </summary>
    private void InitInspector()
    {
        AttributeList iAttributeList = GetAttrList();

        m_SubPanel=iAttributeList.m_lstGameObj[0];
        m_SubScrollView = iAttributeList.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_SubGrid=iAttributeList.m_lstGameObj[2].GetComponent<UIGrid>();
        m_GMItemObj=iAttributeList.m_lstGameObj[3];

        m_ItemID = iAttributeList.m_lstLabel[0];
        m_ItemCount = iAttributeList.m_lstLabel[1];
        m_MoneyCount = iAttributeList.m_lstLabel[2];
        m_ExpCount = iAttributeList.m_lstLabel[3];
        m_NpcID = iAttributeList.m_lstLabel[4];
        NpcCpunt = iAttributeList.m_lstLabel[5];
        m_MissionInput = iAttributeList.m_lstLabel[6];
        m_AchievementId = iAttributeList.m_lstLabel[7];

        // Labels 8 to 11 only display the current pick of each list; they are not read as input.
        m_GMItemLabel = iAttributeList.m_lstLabel[8];
        m_GMExpLabel = iAttributeList.m_lstLabel[9];
        m_GMMoneyLabel = iAttributeList.m_lstLabel[10];
        m_GMChangeSceneLabel = iAttributeList.m_lstLabel[11];

        // Each button gets one EventDelegate added to its onClick list, so InitInspector must run
        // once per instance or each click would fire its handler twice.
        m_BtnClose = iAttributeList.m_lstUIButton[0];
        m_BtnClose.onClick.Add(new EventDelegate(CloseBtnOnClick));

        m_BtnExpType = iAttributeList.m_lstUIButton[1];
        m_BtnExpType.onClick.Add(new EventDelegate(ExpTypeBtnOnClick));

        m_BtnItemType = iAttributeList.m_lstUIButton[2];
        m_BtnItemType.onClick.Add(new EventDelegate(ItemTypeBtnOnClick));

        // The first mission button only sends when the mission label has text.
        m_BtnMission = iAttributeList.m_lstUIButton[3];
        m_BtnMission.onClick.Add(new EventDelegate(SetMissionSchedule));

        // The second mission button sends GM_COERCE_COMPLETECURMISSIONLIST with no parameters and
        // no input check.
        m_BtnMission2 = iAttributeList.m_lstUIButton[4];
        m_BtnMission2.onClick.Add(new EventDelegate(GM_CoerceCompleteCurMissionList));

        m_BtnMoneyType = iAttributeList.m_lstUIButton[5];
        m_BtnMoneyType.onClick.Add(new EventDelegate(MoneyTypeBtnOnClick));

        // This button runs SetAchievement, which reads the achievement label, not an NPC command.
        m_BtnNPC = iAttributeList.m_lstUIButton[6];
        m_BtnNPC.onClick.Add(new EventDelegate(SetAchievement));

        // Hides only the option sub-panel; stored picks are kept.
        m_BtnContainer = iAttributeList.m_lstUIButton[7];
        m_BtnContainer.onClick.Add(new EventDelegate(CloseSubPanel));

        // Buttons 8 to 11 open the option lists: 8 the exp list, 9 the scene list, 10 the item
        // list and 11 the money list.
        m_BtnExpTypeSelect = iAttributeList.m_lstUIButton[8];
        m_BtnExpTypeSelect.onClick.Add(new EventDelegate(ExpGMeBtnOnClick));

        m_BtnItemTypeSelect = iAttributeList.m_lstUIButton[9];
        m_BtnItemTypeSelect.onClick.Add(new EventDelegate(ChangeSceneGMBtnOnClcik));

        m_BtnItemTypeSelect2 = iAttributeList.m_lstUIButton[10];
        m_BtnItemTypeSelect2.onClick.Add(new EventDelegate(ItemGMeBtnOnClick));

        m_BtnMonetTypeSelect = iAttributeList.m_lstUIButton[11];
        m_BtnMonetTypeSelect.onClick.Add(new EventDelegate(MoneyGMeBtnOnClick));
    }

    #endregion


    /// <summary>
    /// Order matters: widgets are bound first, the row root is created, and only when label 0 was
    /// bound does it publish Instance, register handlers and fill the lists. When the check fails
    /// the lists stay empty, so UpdateGMItemList returns at once and the execute buttons never find
    /// a stored pick.
    /// </summary>
    public override void Awake()
    {
        InitInspector();

        // Created under this object as the parent root that UpdateGMItemList passes to the
        // NGUITools row helpers.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);

        if (m_ItemID == null) ///检测是否绑定
            return;

        Instance = this;
        // Init registers with Dictionary.Add, which throws ArgumentException on a key already
        // present, so it must run only once per instance; Awake is its only caller here.
        Init();

        // The lists keep the arrays' order, which the execute-button switches rely on.
        for (int i = 0; i < m_ItemTypeNames.Length; ++i)
        {
            m_ItemTypeList.Add(m_ItemTypeNames[i]);
        }

        for (int i = 0; i < m_MoneyTypeNames.Length; ++i)
        {
            m_MoneyTypeList.Add(m_MoneyTypeNames[i]);
        }

        for (int i = 0; i < m_ExpTypeNames.Length; ++i)
        {
            m_ExpTypeList.Add(m_ExpTypeNames[i]);
        }

        // Scene names are taken in table list order and duplicates are kept; the scene click
        // handler then acts on the first row with the clicked name.
        List<Tab_SceneClass> iDataList = DataInstance<Tab_SceneClass>.Instance.ListData;
        for (int i = 0; i < iDataList.Count; ++i)
        {
            Tab_SceneClass iData = iDataList[i];
            m_ChangScenList.Add(iData.Name);
        }

    }

    /// <summary>
    /// Opens the sub-panel and rebuilds its rows from the money names, so each row click goes to
    /// GMBtnOnClcik_Money.
    /// </summary>
    public void MoneyGMeBtnOnClick()
    {
        ShowSubPanel();
        UpdateGMItemList(m_MoneyTypeList, EGMType.Type_Money);
    }
    /// <summary>
    /// Reads the clicked row's GMName, stores it as the current money pick, shows it in the money
    /// label and hides the sub-panel; nothing is sent until the money execute button is pressed.
    /// </summary>
    private void GMBtnOnClcik_Money(GameObject vObj)
    {
        GMItem item = this.CheckAndAddComp<GMItem>(vObj, true, null);
        m_GMMoneyStr = item.GMName;
        m_GMMoneyLabel.text = m_GMMoneyStr;

        CloseSubPanel();
    }
    /// <summary>
    /// Runs the money command for the stored pick. Example: picking 綁銀 stores that name, FindIndex
    /// returns 2, case 2 dispatches GM_ADDBINDMONEY, and GMAddBindMoney sends the money label as a
    /// long in Param3. With nothing picked it returns silently.
    /// </summary>
    public void MoneyTypeBtnOnClick()
    {

        if (string.IsNullOrEmpty(m_GMMoneyStr))
            return;
        int iIndex = FindIndex(m_MoneyTypeList, m_GMMoneyStr);
        // Each case number is the name's position in m_MoneyTypeNames; the command then goes
        // through ProcessGMCommand, so a command missing from Init does nothing.
        switch (iIndex)
        {
            case 1:
                ProcessGMCommand((int)EGMCommand.GM_ADDMONEY);/// 添加非絕銀
                break;
            case 2:
                ProcessGMCommand((int)EGMCommand.GM_ADDBINDMONEY);/// 添加絕銀
                break;
            case 3:
                ProcessGMCommand((int)EGMCommand.GM_ADDYUANBAO); ///添加異寶
                break;
            case 4:
                ProcessGMCommand((int)EGMCommand.GM_ADDSTARSOUL);/// 添加星魂感悟
                break;
            case 5:
                ProcessGMCommand((int)EGMCommand.GM_VIT);/// 添加活力值
                break;
            case 6:
                ProcessGMCommand((int)EGMCommand.GM_ADDTEAMMONEY);/// 添加天符寶閣点
                break;
            case 7:
                ProcessGMCommand((int)EGMCommand.GM_SETVIPLVL);/// Vip等级
                break;
            case 8:
                ProcessGMCommand((int)EGMCommand.GM_ADDRETRO);/// 补签
                break;
            case 9:
                ProcessGMCommand((int)EGMCommand.GM_ADD_PRIZEDRAW);/// 抽奖次数
                break;
            case 10:
                ProcessGMCommand((int)EGMCommand.GM_ADDPETSAVEPOINT);/// 添加妖兽高级洗炼积分
                break;
            case 11:
                ProcessGMCommand((int)EGMCommand.GM_ADDCARDSCORE);/// 卡牌积分
                break;
            case 12:
                ProcessGMCommand((int)EGMCommand.GM_ADDCHIVALROUS);/// 侠义值
                break;
            case 13:
                ProcessGMCommand((int)EGMCommand.GM_ADDGUILDCAPITAL);/// 添加势力资金
                break;
            case 14:
                ProcessGMCommand((int)EGMCommand.GM_ADDGUILDPROFIT); ///添加势力分红
                break;
            case 15:
                ProcessGMCommand((int)EGMCommand.GM_ADDBATTLEPOINTS);/// 添加斗战货币
                break;
            case 16:
                ProcessGMCommand((int)EGMCommand.GM_ADDGUILDCONTRIBUTION);/// 添加勢力貢獻
                break;
            case 17:
                ProcessGMCommand((int)EGMCommand.GM_ADDBINDYUANBAO);/// 添加绑定异寶
                break;
            case 18:
                ProcessGMCommand((int)EGMCommand.GM_ADDPASSKILLPOINT);/// 添加通天塔
                break;
            case 19:
                ProcessGMCommand((int)EGMCommand.GM_ADDRUNEEXP);/// 添加神紋精华
                break;
            case 20:
                ProcessGMCommand((int)EGMCommand.GM_ADDRUNESPAR);/// 添加神紋精魄
                break;
            case 21:
                ProcessGMCommand((int)EGMCommand.GM_ADDGUILDBATTLE_WS);///添加勢力戰連勝數
                break;
            case 22:
                ProcessGMCommand((int)EGMCommand.GM_RESETTHEREALMDATA);///清除雲購數據
                break;
            case 23:
                ProcessGMCommand((int)EGMCommand.GM_ADDJUHUNEXP);/// 添加武魂魔廯
                break;
            case 24:
                ProcessGMCommand((int)EGMCommand.GM_ADD_JUHUN_STONE);/// 添加凝魂珠
                break;
            case 25:
                ProcessGMCommand((int)EGMCommand.GM_ADD_JUHUN_SPAR);/// 添加添加天魂珠
                break;
            case 26:
                ProcessGMCommand((int)EGMCommand.GM_STARTACTIVITY);/// 开启限时活动
                break;
            case 27:
                ProcessGMCommand((int)EGMCommand.GM_SCORE);/// 添加跨服積分
                break;
            case 28:
                ProcessGMCommand((int)EGMCommand.GM_REPUTE);/// 添加跨服荣誉
                break;
            case 29:
                ProcessGMCommand((int)EGMCommand.GM_WORLDCUPPOINT);/// 世界杯積分
                break;
            case 30:
                ProcessGMCommand((int)EGMCommand.GM_EQUIPGHOSTGONGCOPYSCENE);/// 靈攻副本
                break;
            case 31:
                ProcessGMCommand((int)EGMCommand.GM_EQUIPGHOSTYUCOPYSCENE);/// 靈禦副本
                break;
            case 32:
                ProcessGMCommand((int)EGMCommand.GM_EQUIPGHOSTGONGMONEY);/// 靈攻點
                break;
            case 33:
                ProcessGMCommand((int)EGMCommand.GM_EQUIPGHOSTYUMONEY);/// 靈禦點
                break;
            case 34:
                ProcessGMCommand((int)EGMCommand.GM_CREATE_LINGBAO_POINT_PURPLE);/// 靈寶點紫色
                break;
            case 35:
                ProcessGMCommand((int)EGMCommand.GM_CREATE_LINGBAO_POINT_ORANGE);/// 靈寶點橙色
                break;
            case 36:
                ProcessGMCommand((int)EGMCommand.GM_CREATE_LINGBAO_POINT_RED);/// 靈寶點紅色
                break;
            case 37:
                ProcessGMCommand((int)EGMCommand.GM_CREATE_LINGBAO_POINT_GOLD);/// 靈寶點金色
                break;
            case 38:
                ProcessGMCommand((int)EGMCommand.GM_ADD_JIEYUAN_POINT);/// 界元點
                break;
            case 39:
                ProcessGMCommand((int)EGMCommand.GM_ADDXINGHUNTEZHIPOINT);/// 星魂特質點
                break;
            case 40:
                ProcessGMCommand((int)EGMCommand.GM_ADDXINGHUNZHUANJINGPOINT);/// 星魂專精點
                break;
            case 41:
                ProcessGMCommand((int)EGMCommand.GM_BOSSATTACKTICSPOINT);/// Boss攻城點數
                break;
            case 42:
                ProcessGMCommand((int)EGMCommand.GM_ADDCHIJIPOINT);/// 須彌仙意
                break;
            case 43:
                ProcessGMCommand((int)EGMCommand.GM_ADDGUILDMONEY);/// 勢力貨幣
                break;
            case 44:
                ProcessGMCommand((int)EGMCommand.ADD_MARRYLOVEPOINTS);/// 完美情人 - 熱戀
                break;
            case 45:
                ProcessGMCommand((int)EGMCommand.GM_SEL_RECHARGE_NUM);/// 充值總數
                break;
            case 46:
                ProcessGMCommand((int)EGMCommand.GM_ADDHOMEBOSSMONEY);/// 秘境Boss貨幣
                break;
            case 47:
                ProcessGMCommand((int)EGMCommand.GM_BOSSCOUNTER_OPERATION);/// 神紋拓印
                break;
            case 48:
                ProcessGMCommand((int)EGMCommand.GM_ADDWARPET_MOTHER);/// 戰甲強化貨幣
                break;
            case 49:
                ProcessGMCommand((int)EGMCommand.GM_ADDWARPET_MAT);/// 戰甲精煉貨幣
                break;
            case 50:
                ProcessGMCommand((int)EGMCommand.GM_ADDWARPET_COPY_EXP);/// 戰寵靈力
                break;
            case 51:
                ProcessGMCommand((int)EGMCommand.GM_ADD_BUILD_NUM);/// 戰場建設度
                break;
            case 52:
                ProcessGMCommand((int)EGMCommand.GM_ADDBATTLEFIELDMONEY);/// 戰場功勛
                break;
            case 53:
                ProcessGMCommand((int)EGMCommand.GM_ADD_LINGGANGLINGWU);/// 靈罡悟靈點数
                break;
            case 54:
                ProcessGMCommand((int)EGMCommand.GM_ADD_SHENJINGHUA);/// 神裝精華
                break;
            case 55:
                ProcessGMCommand((int)EGMCommand.GM_ADD_SHENYUPOINT);/// 增加神域積分
                break;
            case 56:
                ProcessGMCommand((int)EGMCommand.GM_ADDREALMBATTLEPOINT);/// 增加神域貨幣
                break;
            case 57:
                ProcessGMCommand((int)EGMCommand.GM_ADDSTARCRAFTMENPIAOPOINT);/// 增加星域門票
                break;
            // Reached for position 0, the 請選擇 placeholder, and for -1 when the stored name is not
            // in the list.
            default:
                LogModule.ErrorLog("GMPanelLogic.MoneyTypeBtnOnClick: index is Error");
                break;
        }
    }
    /// <summary>
    /// Opens the sub-panel filled with scene names; a row click here acts at once instead of
    /// waiting for an execute button.
    /// </summary>
    public void ChangeSceneGMBtnOnClcik()
    {
        ShowSubPanel();
        UpdateGMItemList(m_ChangScenList, EGMType.Type_ChangeScene);
    }

    /// <summary>
    /// Records and shows the clicked scene name, then scans the scene table for the first row whose
    /// Name equals it, sends GM_CHANGESCENE with that row's SceneID as Param1 and closes the whole
    /// GM panel. If no row matches, nothing is sent and the sub-panel stays open.
    /// </summary>
    private void GMBtnOnClick_ChangeScene(GameObject vObj)
    {
        GMItem iGMItem = this.CheckAndAddComp<GMItem>(vObj, true, null);
        m_GMChangeSceneStr = iGMItem.GMName;
        m_GMChangeSceneLabel.text = m_GMChangeSceneStr;
        // Stays -1 unless a row matches, and it is only sent from inside the match branch.
        int iSceneID = -1;

        List<Tab_SceneClass> iDataList = DataInstance<Tab_SceneClass>.Instance.ListData;
        int Count = iDataList.Count;

        for (int i = 0; i < Count; i++)
        {
            Tab_SceneClass iSceneClass = iDataList[i];

            // String.Equals(string) is an ordinal, case-sensitive comparison, so the name must
            // equal the table text exactly.
            if (m_GMChangeSceneStr.Equals(iSceneClass.Name))
            {
                iSceneID = iSceneClass.SceneID;
                CG_GMCommand iSendMsg = new CG_GMCommand();
                iSendMsg.CommandId = (int)EGMCommand.GM_CHANGESCENE;
                iSendMsg.Param1 = iSceneID;
                NetworkSystem.Instance.SendMessage(iSendMsg);

                UIManager.CloseUI(EUIID.UI_GM_Panel);
                // Returning here stops at the first match, so a later row with the same name is
                // never used.
                return;
            }
        }
    }
    /// <summary>
    /// Opens the sub-panel with the item names; row clicks go to GMBtnOnClcik_Item.
    /// </summary>
    public void ItemGMeBtnOnClick()
    {
        ShowSubPanel();
        UpdateGMItemList(m_ItemTypeList,EGMType.Type_Item);
    }
    /// <summary>
    /// Stores and shows the clicked item-list name and hides the sub-panel; the item execute button
    /// acts on it later.
    /// </summary>
    private void GMBtnOnClcik_Item(GameObject vObj)
    {
        GMItem item = this.CheckAndAddComp<GMItem>(vObj, true, null);
        m_GMItemStr = item.GMName;
        m_GMItemLabel.text= m_GMItemStr;

        CloseSubPanel();
    }
    /// <summary>
    /// Runs the item-list command for the stored pick. Positions 1 and 2 (裝備 and 道具) both map to
    /// GM_ADDITEM, so they share GMAddItem's send of ID and count. With nothing picked it returns
    /// silently; position 0 or -1 logs an error.
    /// </summary>
    public void ItemTypeBtnOnClick()
    {
        if (string.IsNullOrEmpty(m_GMItemStr))
            return;

        int iIndex = FindIndex(m_ItemTypeList, m_GMItemStr);
        switch (iIndex)
        {
            // Fall-through: case 1 has no body, so it runs the case 2 code.
            case 1:   //equipment
            case 2:
                ProcessGMCommand((int)EGMCommand.GM_ADDITEM);/// 添加物品
                break;
            case 3:///添加卡牌
                ProcessGMCommand((int)EGMCommand.GM_ADDCARD);
                break;
            case 4:
                ProcessGMCommand((int)EGMCommand.GM_ADDIMPACT);/// 添加buff
                break;
            case 5:
                ProcessGMCommand((int)EGMCommand.GM_ADD_NPC);/// 添加GM指定的npc
                break;
            case 6:
                ProcessGMCommand((int)EGMCommand.GM_ADD_PASSIVE_SKILL);/// 添加被动技能
                break;
            case 7:
                ProcessGMCommand((int)EGMCommand.GM_REMOVE_PASSIVE_SKILL);/// 删除被动技能
                break;
            case 8:
                ProcessGMCommand((int)EGMCommand.GM_ADDWUSHUANGEQUIP);/// 添加天梯神器
                break;
            // Position 9 dispatches GM_ADDSTARCRAFTPOINT, whose registered handler is
            // GMStartDurationSys, which needs both the ID and the count label.
            case 9:
                ProcessGMCommand((int)EGMCommand.GM_ADDSTARCRAFTPOINT);/// 添加系统滚动公告
                break;
            case 10:
                ProcessGMCommand((int)EGMCommand.GM_SYSTEM_CREATE_BENYUAN_ITEM);/// 创建本源物品
                break; 
            case 11:
                ProcessGMCommand((int)EGMCommand.GM_SYSTEM_CREATE_JIEYUAN_ITEM);/// 创建界元物品
                break;
            case 12:
                ProcessGMCommand((int)EGMCommand.GM_CREATE_XINGHUN_TEZHI_EQUIP);/// 创建星魂特质裝備
                break;
            case 13:
                ProcessGMCommand((int)EGMCommand.ADD_NATALCHART_PIECE);/// 添加天命碎片
                break;
            // GM_TIPSTEST is handled on this client by GM_TipsTest, which shows a tip instead of
            // messaging the server.
            case 14:
                ProcessGMCommand((int)EGMCommand.GM_TIPSTEST);/// tips彈出窗口
                break;
            // GM_TIPSHOTFIXTEST goes to GM_TipsHotFixTest, which sends a CG_HotFixTipsTest message
            // rather than a CG_GMCommand.
            case 15:
                ProcessGMCommand((int)EGMCommand.GM_TIPSHOTFIXTEST);/// tens彈出热更窗口
                break;
            case 16:///增加貨幣
                ProcessGMCommand((int)EGMCommand.GM_ADD_MONEYTYPE);
                break;
            case 17:
                ProcessGMCommand((int)EGMCommand.GM_ADDProp);/// 添加屬性
                break;
            case 18:
                ProcessGMCommand((int)EGMCommand.GM_DROP);/// 掉落
                break;
            case 19:
                ProcessGMCommand((int)EGMCommand.GM_ADDSTARCRAFTJIFEN);/// 添加星域積分
                break;

            // Reached for position 0, the placeholder, and for -1 from FindIndex.
            default:
                LogModule.ErrorLog("GMPanelLogic.ItemTypeBtnOnClick: index is Error");
                break;
        }
    }
    /// <summary>
    /// Opens the sub-panel with the exp names; row clicks go to GMBtnOnClcik_Exp.
    /// </summary>
    public void ExpGMeBtnOnClick()
    {
        ShowSubPanel();
        UpdateGMItemList(m_ExpTypeList, EGMType.Type_Exp);
    }
    /// <summary>
    /// Stores and shows the clicked exp-list name and hides the sub-panel; the exp execute button
    /// acts on it later.
    /// </summary>
    private void GMBtnOnClcik_Exp(GameObject vObj)
    {
        GMItem item = this.CheckAndAddComp<GMItem>(vObj, true, null);
        m_GMExpStr = item.GMName;
        m_GMExpLabel.text = m_GMExpStr;
        CloseSubPanel();
    }
    /// <summary>
    /// Runs the exp-list command for the stored pick. Example: picking 玩家經驗 gives position 1, which
    /// dispatches GM_ADDEXP to GMAddPlayerExp, sending the exp label as a long in Param3. With
    /// nothing picked it returns silently.
    /// </summary>
    public void ExpTypeBtnOnClick()
    {
        if (string.IsNullOrEmpty(m_GMExpStr))
            return;

        int iIndex = FindIndex(m_ExpTypeList, m_GMExpStr);

        switch (iIndex)
        {
            case 1: ///人物经验
                ProcessGMCommand((int)EGMCommand.GM_ADDEXP);
                break;
            case 2:///日活跃值
                ProcessGMCommand((int)EGMCommand.GM_ADDREEALM);
                break;
            case 3: ///镜界物品
                break;
            case 4:
                ProcessGMCommand((int)EGMCommand.GM_ADD_CUITI_LVL); ///淬体等级
                break;
            case 5:
                ProcessGMCommand((int)EGMCommand.GM_SETFUNCTION_ALLOPEN);
                break;
            case 6:///开启指定功能
                ProcessGMCommand((int)EGMCommand.GM_OPEN_ASSIGN_FUNCTION);
                break;
            case 7:///杀意值
                ProcessGMCommand((int)EGMCommand.GM_KILLVALUE);
                break;
            case 8:///天谴值
                ProcessGMCommand((int)EGMCommand.GM_HEAVENRELEASEBLAME);
                break;
            case 9:///开启勢力战活动
                ProcessGMCommand((int)EGMCommand.GM_STARTGUIBATTLE);
                break;
            case 10:///清空轉盤数
                ProcessGMCommand((int)EGMCommand.GM_ADDRESETASHUA);
                break;
            case 11:///重置祈福次数
                ProcessGMCommand((int)EGMCommand.GM_REFRESH_WISH);
                break;
            case 12:///重置免费祈福
                ProcessGMCommand((int)EGMCommand.GM_REFRESH_FREEWISH);
                break;
            case 13:///重置Boss疲劳值
                ProcessGMCommand((int)EGMCommand.ResetBossKillCount);
                break;
            case 14:///玩家Hp值
                ProcessGMCommand((int)EGMCommand.GM_SETHP);
                break;
            case 15:/// Ap值
                ProcessGMCommand((int)EGMCommand.GM_AP);
                break;
            case 16:///转职命令,选择玩家职业  true to sex
                ProcessGMCommand((int)EGMCommand.GM_JOB);
                break;
            case 17:///支付
                // Position 17 runs no GM command and reads no label; it calls
                // PushNotificationConnector.restartApp directly.
                PushNotificationConnector.restartApp();
                break;
            case 18:///转门派
                ProcessGMCommand((int)EGMCommand.GM_CHANGEMENPAI);
                break;
            case 19:///清空背包
                ProcessGMCommand((int)EGMCommand.GM_CLEAR_UP_BAG);
                break;
            case 20:///重置无尽摸拜数据
                ProcessGMCommand((int)EGMCommand.GM_RESET_EXPCOPY);
                break;

            case 21:///重置祭 坛数据
                ProcessGMCommand((int)EGMCommand.GM_RESET_STARSOULONLYCOPY);
                break;
            case 22:///重置试炼塔
                ProcessGMCommand((int)EGMCommand.GM_RESET_SHILIANBOSSONLYCOPY);
                break;
            case 23:///重置日常.勢力任务
                ProcessGMCommand((int)EGMCommand.GM_RESET_DAILY_MISSION_DATA);
                break;
            case 24:///自殺
                ProcessGMCommand((int)EGMCommand.RESET_MONTER_KILL_DATA);
                break;
            case 25:///重置洗炼次数
                ProcessGMCommand((int)EGMCommand.GM_RESET_XILIANBOSSONLYCOPY);
                break;
            case 26:///重置學時寶庫
                ProcessGMCommand((int)EGMCommand.GM_RESET_XUESHIBAOKUONLYCOPY);
                break;
            case 27:///重置星獸台
                ProcessGMCommand((int)EGMCommand.GM_RESET_SHOUTAIONLYCOPY);
                break;
            case 28:///神王傳承
                ProcessGMCommand((int)EGMCommand.GM_THEINHERTIN);
                break;
            case 29:/// 周一狂歡 - 抽獎
                ProcessGMCommand((int)EGMCommand.GM_MONDAY_LUCK_DRAW);
                break;
            case 30:/// 全服紅包
                ProcessGMCommand((int)EGMCommand.GM_GLOBAL_RED_PACKET);
                break;
            case 31:///重置BossSha 
                ProcessGMCommand((int)EGMCommand.GM_RESET_BOSS_FIRST_KILL);
                break;
            case 32:///重置靈攻
                ProcessGMCommand((int)EGMCommand.GM_RESET_JULINGGONG_TIMES);
                break;
            case 33:///重置靈御
                ProcessGMCommand((int)EGMCommand.GM_RESET_JULINGYU_TIMES);
                break;
            case 34:///重置QingYuanTimes -情緣
                ProcessGMCommand((int)EGMCommand.RESET_QingYuanTimes);
                break;
            case 35:///重置二級密碼
                ProcessGMCommand((int)EGMCommand.GM_LEVEL2PWDFORCEUNLOCK);
                break;
            case 36:///添加小雞大作戰任務
                ProcessGMCommand((int)EGMCommand.GM_ADD_CHICKEN_MISSION);
                break;
            case 37://变身
                ProcessGMCommand((int)EGMCommand.GM_BIANSHEN);
                break;
            case 38://重置戰寵副本次數
                ProcessGMCommand((int)EGMCommand.GM_COMTAINPET_SCENE);
                break;
            case 39://重置戰寵副本數據
                ProcessGMCommand((int)EGMCommand.GM_CLEAR_COMTAINPET_SCENE);
                break;
            case 40:///重置戰甲副本
                ProcessGMCommand((int)EGMCommand.GM_ADDWARPET_COPY_CS);
                break;
            case 41://跳過等級封印
                ProcessGMCommand((int)EGMCommand.GM_GMENDLEVELSEALTASK);
                break;
            case 42://戰甲副本關卡跳過
                ProcessGMCommand((int)EGMCommand.GM_ADDWARPET_COPY_CS_PASS);
                break;
            case 43://增加戰寵經驗
                ProcessGMCommand((int)EGMCommand.GM_ADDWARPET_INTEGNAL);
                break;
            case 44://戰寵跳階
                ProcessGMCommand((int)EGMCommand.GM_WARPET_JIE_OPERATION);
                break;
            case 45://奇緣副本數據清除
                ProcessGMCommand((int)EGMCommand.GM_RESET_XINGYUNBATTLEONLYCOPY);
                break;
            case 46://蓄靈仙陣數據清除 
                ProcessGMCommand((int)EGMCommand.GM_XUELingGHZHEN_COPY);
                break;
            case 47://增加化神經驗
                ProcessGMCommand((int)EGMCommand.GM_ADDPLAYERHUASHENEXP);
                break;
            case 48:///大玩咖分值增加
                ProcessGMCommand((int)EGMCommand.GM_QQGAMEDAWANKA_SCORE);
                break;
            case 49:///大玩咖等级增加
                ProcessGMCommand((int)EGMCommand.GM_QQGAMEDAWANKA_LEVEL);
                break;
            case 50:///大玩咖折扣设置
                ProcessGMCommand((int)EGMCommand.GM_QQGAMEDAWANKA_DISCOUNT);
                break;
            case 51:///大玩咖RESET
                ProcessGMCommand((int)EGMCommand.GM_QQGAMEDAWANKA_RESET);
                break;
            case 52:///大玩咖累计总元宝设置
                ProcessGMCommand((int)EGMCommand.GM_QQGAMEDAWANKA_TOTALDISCOUNTYUANBAO);
                break;
            case 53:///清除記次數據
                ProcessGMCommand((int)EGMCommand.GM_ADD_CLEAR_MDVALUE);
                break;
            // Positions 54 and 55 act on the client: both close this panel, 54 also closes the
            // main UI and 55 fires an event instead.
            case 54:///收起所有界面
                ProcessGMCommand((int)EGMCommand.GM_CLOSE_MAINUI);
                break;
            case 55:///收起基础界面
                ProcessGMCommand((int)EGMCommand.GM_CLOSE_BASEUI);
                break;
            // Reached for position 0, the placeholder, and for -1 from FindIndex.
            default:
            LogModule.ErrorLog("GMPanelLogic.ExpTypeBtnOnClick: index is Error");
                break;
        }
    }
    /// <summary>
    /// 值对比 
    /// </summary>
    /// <param name="vList"></param>
    /// <param name="vStr"></param>
    /// <returns></returns>
    public int FindIndex(List<string> vList, string vStr)
    {
        // Linear scan with String.Equals that returns the first matching position, or -1 when none
        // matches. With duplicate names only the first position is ever returned, so a duplicate
        // entry never reaches its own case.
        for (int i = 0; i < vList.Count; ++i)
        {
            if (vList[i].Equals(vStr))
                return i;
        }
        return -1;
    }
    /// <summary>
    /// 更新GM+实类表
    /// </summary>
    /// <param name="vList"></param>
    private void UpdateGMItemList(List<string>vList,EGMType eType)
    {
        // A null or empty list returns before anything changes, so an open sub-panel keeps the
        // rows it already had.
        if(vList==null||vList.Count==0)
            return;

        // Runs before the loop, so the previous fill's rows are handled before this list's rows
        // are fetched.
        NGUITools.HideChildren(m_SubGrid, itemRoot01, 0);

        for (int i = 0; i < vList.Count; ++i)
        {
            // One row per name, taken from m_SubGrid under itemRoot01 with m_GMItemObj as the
            // template; the GMItem on the row gets the name that the click handler later reads
            // back as GMName.
            GameObject item = NGUITools.GetChild(m_SubGrid.gameObject, itemRoot01, m_GMItemObj);
            GMItem gmBtn = this.CheckAndAddComp<GMItem>(item, true, null);
            gmBtn.InitItem(vList[i]);

            // onClick is assigned, not added to, so a reused row drops any callback from an
            // earlier list and calls only the one for this list type.
            switch (eType)
            {
                case EGMType.Type_Item:
                    UIEventListener.Get(item).onClick = GMBtnOnClcik_Item;
                    break;
                case EGMType.Type_Exp:
                    UIEventListener.Get(item).onClick = GMBtnOnClcik_Exp;
                    break;
                case EGMType.Type_Money:
                    UIEventListener.Get(item).onClick = GMBtnOnClcik_Money;
                    break;
                case EGMType.Type_ChangeScene:
                    UIEventListener.Get(item).onClick = GMBtnOnClick_ChangeScene;
                    break;
            }
        }

        // Reposition lays the rows out on the grid and ResetPosition returns the scroll view to
        // its start, so a new list is shown from its first entry.
        m_SubGrid.Reposition();
        m_SubScrollView.ResetPosition();
    }
    /// <summary>
    /// 打开右侧选择面板
    /// </summary>
    void ShowSubPanel()
    {
        // Only activates the panel; callers fill it afterwards with UpdateGMItemList.
        m_SubPanel.SetActive(true);
    }
    /// <summary>
    /// 关闭右侧选择面板
    /// </summary>
    public void CloseSubPanel()
    {
        // Hides the sub-panel without clearing the stored picks, so a pick survives closing the
        // list.
        m_SubPanel.SetActive(false);
    }

    public void SetMissionSchedule()
    {
        // GMSetMission converts the text with Convert.ToInt32, which throws on empty or
        // non-numeric text, so the empty case is stopped here.
        if (string.IsNullOrEmpty(m_MissionInput.text))
            return;
        GMSetMission();
    }
    public void SetAchievement()
    {
        // Same empty check for the achievement label before GMSetAchievement converts it.
        if (string.IsNullOrEmpty(m_AchievementId.text))
            return;
        GMSetAchievement();
    }
    #region 私有方法
    /// <summary>
    /// 对已修改的项初始化 
    /// </summary>
    void Init()
    {
        // Registers one handler per command. One handler can serve several list positions;
        // GM_ADDITEM serves item positions 1 and 2. Keys must stay distinct, because Add throws on
        // a repeated key.
        m_dicHandler.Add(EGMCommand.GM_ADDMONEY, GMAddMoney);
        m_dicHandler.Add(EGMCommand.GM_ADDBINDMONEY, GMAddBindMoney);
        m_dicHandler.Add(EGMCommand.GM_ADDYUANBAO, GMAddYuanBao);
        m_dicHandler.Add(EGMCommand.GM_ADDSTARSOUL, GMAddStarSoul);
        m_dicHandler.Add(EGMCommand.GM_ADDITEM, GMAddItem);
        m_dicHandler.Add(EGMCommand.GM_ADDCARD, GMAddCard);
        m_dicHandler.Add(EGMCommand.GM_ADDEXP, GMAddPlayerExp);
        m_dicHandler.Add(EGMCommand.GM_ADDREEALM, GMAddRealmExp);
        m_dicHandler.Add(EGMCommand.GM_CHANGESCENE, GMChangeScene);
        m_dicHandler.Add(EGMCommand.GM_ADD_CUITI_LVL, GMSetCuiTiLvl);
        m_dicHandler.Add(EGMCommand.GM_ADDMISSION, GMSetMission);
        m_dicHandler.Add(EGMCommand.GM_VIT, GMSetVitality);
        m_dicHandler.Add(EGMCommand.GM_ADDTEAMMONEY, GMAddTeamMoney);
        m_dicHandler.Add(EGMCommand.GM_SETFUNCTION_ALLOPEN, GMSetFunctionAllOpen);
        m_dicHandler.Add(EGMCommand.GM_OPEN_ASSIGN_FUNCTION, GMOpenAssignFunction);
        m_dicHandler.Add(EGMCommand.GM_SETVIPLVL, GMSetVipLvl);
        m_dicHandler.Add(EGMCommand.GM_ADDRETRO, GMAddRetroactiveTimes);
        m_dicHandler.Add(EGMCommand.GM_ADD_PRIZEDRAW, GMAddPrizeDrawTimes);
        m_dicHandler.Add(EGMCommand.GM_KILLVALUE, GMSetPkValue);
        m_dicHandler.Add(EGMCommand.GM_HEAVENRELEASEBLAME, GMTianQianBuff);
        m_dicHandler.Add(EGMCommand.GM_STARTGUIBATTLE, GMStartGuilBattle);
        m_dicHandler.Add(EGMCommand.GM_ADDPETSAVEPOINT, GMAddPetPoint);
        m_dicHandler.Add(EGMCommand.GM_ADDCARDSCORE, GMAddCardScore);
        m_dicHandler.Add(EGMCommand.GM_ADDCHIVALROUS, GMAddChivalrous);
        m_dicHandler.Add(EGMCommand.GM_ADDGUILDCAPITAL, GMAddGuildCapital);
        m_dicHandler.Add(EGMCommand.GM_ADDGUILDBATTLE_WS, GMAddGuildBattleWS);
        m_dicHandler.Add(EGMCommand.GM_ADDGUILDPROFIT, GMAddGuildDividend);
        m_dicHandler.Add(EGMCommand.GM_ADDBATTLEPOINTS, GMAddPvpMoney);
        m_dicHandler.Add(EGMCommand.GM_ADDGUILDCONTRIBUTION, GMAddGuildContribution);
        m_dicHandler.Add(EGMCommand.GM_ADDIMPACT, GMAddImpact);
        m_dicHandler.Add(EGMCommand.GM_ADD_NPC,GMAddNpc);
        m_dicHandler.Add(EGMCommand.GM_ADDRESETASHUA, GMStartQuestionAcitivity);
        m_dicHandler.Add(EGMCommand.GM_REFRESH_WISH, GMRefreshWish);
        m_dicHandler.Add(EGMCommand.GM_REFRESH_FREEWISH, GMRefreshFreeWish);
        m_dicHandler.Add(EGMCommand.GM_ADD_PASSIVE_SKILL, GMAddPassiveSkill);
        m_dicHandler.Add(EGMCommand.GM_REMOVE_PASSIVE_SKILL, GMRemovePassiveSkill);
        m_dicHandler.Add(EGMCommand.ResetBossKillCount, RefreshWorldBossKillCount);
        m_dicHandler.Add(EGMCommand.GM_ADDBINDYUANBAO, GM_AddBindYuanBao);
        m_dicHandler.Add(EGMCommand.GM_SETHP, GMSetPlayerHp);
        m_dicHandler.Add(EGMCommand.GM_ADDPASSKILLPOINT, GMAddTowerLayer);
        m_dicHandler.Add(EGMCommand.GM_AP, GMFulAp);
        m_dicHandler.Add(EGMCommand.GM_ADDRUNEEXP, GMAddRuneExp);
        m_dicHandler.Add(EGMCommand.GM_ADDRUNESPAR, GMAddRuneSpar);
        m_dicHandler.Add(EGMCommand.GM_JOB, GMChangeJob);
        m_dicHandler.Add(EGMCommand.GM_RESETTHEREALMDATA, GM_ClearYunGouData);
        m_dicHandler.Add(EGMCommand.GM_ADDJUHUNEXP, GMAddJuHunExp);
        m_dicHandler.Add(EGMCommand.GM_ADD_JUHUN_STONE, GMAddJuHunStone);
        m_dicHandler.Add(EGMCommand.GM_ADD_JUHUN_SPAR, GMAddJuHunSpar);
        m_dicHandler.Add(EGMCommand.GM_CHANGEMENPAI, GMChangeMenPai);
        m_dicHandler.Add(EGMCommand.GM_CLEAR_UP_BAG, GM_ClearUpBag);
        m_dicHandler.Add(EGMCommand.GM_ADDWUSHUANGEQUIP, GMAddLadderArtifact);
        m_dicHandler.Add(EGMCommand.GM_STARTACTIVITY, GMStartActivity);
        m_dicHandler.Add(EGMCommand.GM_ADDSTARCRAFTPOINT, GMStartDurationSys);
        m_dicHandler.Add(EGMCommand.GM_SCORE, GMLadderScore);
        m_dicHandler.Add(EGMCommand.GM_REPUTE, GMLadderHonor);
        m_dicHandler.Add(EGMCommand.GM_WORLDCUPPOINT, GMWorldCupPoint);
        m_dicHandler.Add(EGMCommand.GM_EQUIPGHOSTGONGCOPYSCENE, GMEquipGhostGongCopyScene);
        m_dicHandler.Add(EGMCommand.GM_EQUIPGHOSTYUCOPYSCENE, GMEquipGhostYuCopyScene);
        m_dicHandler.Add(EGMCommand.GM_EQUIPGHOSTGONGMONEY, GMEquipGhostGongMoney);
        m_dicHandler.Add(EGMCommand.GM_EQUIPGHOSTYUMONEY, GMEquipGhostYuMoney);
        m_dicHandler.Add(EGMCommand.GM_SYSTEM_CREATE_BENYUAN_ITEM, GMCreateBenYuanItem);
        m_dicHandler.Add(EGMCommand.GM_CREATE_LINGBAO_POINT_PURPLE, GMCreateLingBaoPointPurple);
        m_dicHandler.Add(EGMCommand.GM_CREATE_LINGBAO_POINT_ORANGE, GMCreateLingBaoPointOrange);
        m_dicHandler.Add(EGMCommand.GM_CREATE_LINGBAO_POINT_RED, GMCreateLingBaoPointRed);
        m_dicHandler.Add(EGMCommand.GM_CREATE_LINGBAO_POINT_GOLD, GMCreateLingBaoPointGold);
        m_dicHandler.Add(EGMCommand.GM_ADD_JIEYUAN_POINT, GMCreateJieYuanPoint);
        m_dicHandler.Add(EGMCommand.GM_SYSTEM_CREATE_JIEYUAN_ITEM, GMCreateJieYuanItem);
        m_dicHandler.Add(EGMCommand.GM_ADDXINGHUNTEZHIPOINT, GMAddXingHunTeZhiPoint);
        m_dicHandler.Add(EGMCommand.GM_ADDXINGHUNZHUANJINGPOINT, GMAddXingHunZhuanTelvarelPoint);
        m_dicHandler.Add(EGMCommand.GM_CREATE_XINGHUN_TEZHI_EQUIP, GMCreateXingHunTeZhiEquip);
        m_dicHandler.Add(EGMCommand.GM_BOSSATTACKTICSPOINT, GMAddGongCHengPoint);
        m_dicHandler.Add(EGMCommand.GM_ADDCHIJIPOINT, GMAddChiJiPoint);
        m_dicHandler.Add(EGMCommand.GM_ADDGUILDMONEY, GMAddGuildMoney);
        m_dicHandler.Add(EGMCommand.GM_RESET_EXPCOPY, GM_ResetExpCopy);
        m_dicHandler.Add(EGMCommand.GM_RESET_STARSOULONLYCOPY, GM_ResetStarSoulCopy);
        m_dicHandler.Add(EGMCommand.GM_RESET_SHILIANBOSSONLYCOPY, GM_ResetShiLianBossCopy);
        m_dicHandler.Add(EGMCommand.GM_RESET_XILIANBOSSONLYCOPY, GM_ResetXiLianBossCopy);
        m_dicHandler.Add(EGMCommand.GM_RESET_XUESHIBAOKUONLYCOPY, GM_ResetXueShiBaoKuCopy);
        m_dicHandler.Add(EGMCommand.GM_RESET_SHOUTAIONLYCOPY, GM_ResetShouTaiCopy);
        m_dicHandler.Add(EGMCommand.GM_THEINHERTIN, GM_TheInherit);
        m_dicHandler.Add(EGMCommand.GM_MONDAY_LUCK_DRAW, GM_MondayLuckDraw);
        m_dicHandler.Add(EGMCommand.GM_GLOBAL_RED_PACKET, GM_GlobalRedPacket);
        m_dicHandler.Add(EGMCommand.GM_RESET_BOSS_FIRST_KILL, GM_ResetBossFirstKill);
        m_dicHandler.Add(EGMCommand.GM_RESET_DAILY_MISSION_DATA, GM_ResetDailyMission);
        m_dicHandler.Add(EGMCommand.RESET_MONTER_KILL_DATA, GM_ResetKill);
        m_dicHandler.Add(EGMCommand.GM_RESET_JULINGGONG_TIMES, GM_ResetJuLingGongTimes);
        m_dicHandler.Add(EGMCommand.GM_RESET_JULINGYU_TIMES, GM_ResetJuLingYuTimes);
        m_dicHandler.Add(EGMCommand.ADD_NATALCHART_PIECE, GM_AddDestiny_NatalChart);
        m_dicHandler.Add(EGMCommand.RESET_QingYuanTimes, GM_ResetQingYuanTimes);
        m_dicHandler.Add(EGMCommand.ADD_MARRYLOVEPOINTS, GM_AddMarryLovePoints);
        m_dicHandler.Add(EGMCommand.GM_TIPSTEST, GM_TipsTest);

        m_dicHandler.Add(EGMCommand.GM_SEL_RECHARGE_NUM, GM_SelRechargeNum);////GM充值命令
        m_dicHandler.Add(EGMCommand.GM_ADDHOMEBOSSMONEY, GMAddHomeBossMoney);
        m_dicHandler.Add(EGMCommand.GM_LEVEL2PWDFORCEUNLOCK, GMLevel2PwdForceUnLock);
        m_dicHandler.Add(EGMCommand.GM_TIPSHOTFIXTEST, GM_TipsHotFixTest);
        m_dicHandler.Add(EGMCommand.GM_ADD_CHICKEN_MISSION, GM_AddChickenMission);
        m_dicHandler.Add(EGMCommand.GM_BIANSHEN, GM_BianShen);
        m_dicHandler.Add(EGMCommand.GM_BOSSCOUNTER_OPERATION, GMiLuoZhanTelvarelPoint);
        m_dicHandler.Add(EGMCommand.GM_COMTAINPET_SCENE, GMCombatPetScene);
        m_dicHandler.Add(EGMCommand.GM_CLEAR_COMTAINPET_SCENE, GMClearCombatPetSceneData);
        m_dicHandler.Add(EGMCommand.GM_ADDWARPET_MOTHER, GM_ShenWangZhanJia1);
        m_dicHandler.Add(EGMCommand.GM_ADDWARPET_MAT, GM_ShenWangZhanJia2);
        m_dicHandler.Add(EGMCommand.GM_ADDWARPET_INTEGNAL, GM_WarpetIntegral);
        m_dicHandler.Add(EGMCommand.GM_WARPET_JIE_OPERATION, GM_WarpetJumpJie);
        m_dicHandler.Add(EGMCommand.GM_ADDWARPET_COPY_CS, GM_ShenWangZhanJiaCS);
        m_dicHandler.Add(EGMCommand.GM_GMENDLEVELSEALTASK, GM_GMGMEndLevelSealTask);
        m_dicHandler.Add(EGMCommand.GM_ADDWARPET_COPY_CS_PASS, GM_ShenWangZhanJiaCSPass);
        m_dicHandler.Add(EGMCommand.GM_ADDWARPET_COPY_EXP, GM_WarPetEquipExp);
        m_dicHandler.Add(EGMCommand.GM_ADD_BUILD_NUM, GM_AddBuildNum);
        m_dicHandler.Add(EGMCommand.GM_RESET_XINGYUNBATTLEONLYCOPY, GM_ResetXingYunData);
        m_dicHandler.Add(EGMCommand.GM_ADDBATTLEFIELDMONEY, GMAddBattlefieldMoney);
        m_dicHandler.Add(EGMCommand.GM_ADD_LINGGANGLINGWU, GM_AddLingGangLingWu);
        m_dicHandler.Add(EGMCommand.GM_XUELingGHZHEN_COPY, GM_ResetXuLingCopy);
        m_dicHandler.Add(EGMCommand.GM_ADD_MONEYTYPE, GM_AddMoneyType);
        m_dicHandler.Add(EGMCommand.GM_ADD_SHENJINGHUA, GMAddShenZhuangTelvarelHua);
        m_dicHandler.Add(EGMCommand.GM_ADDPLAYERHUASHENEXP, GMAddPlayerHuaShenExp);
        m_dicHandler.Add(EGMCommand.GM_ADDProp, GMAddPropValue);
        m_dicHandler.Add(EGMCommand.GM_ADD_CLEAR_MDVALUE, GMClearAllMdValue);
        m_dicHandler.Add(EGMCommand.GM_DROP, GMDrop);
        m_dicHandler.Add(EGMCommand.GM_ADD_SHENYUPOINT, GMAddShenYuPoint);
        m_dicHandler.Add(EGMCommand.GM_ADDREALMBATTLEPOINT, GMAddShenYuMoney);
        m_dicHandler.Add(EGMCommand.GM_ADDSTARCRAFTMENPIAOPOINT, GMAddStarCraftMenPiao);

        m_dicHandler.Add(EGMCommand.GM_QQGAMEDAWANKA_SCORE, GMSetQQGameDaWanKaScore);
        m_dicHandler.Add(EGMCommand.GM_QQGAMEDAWANKA_LEVEL, GMSetQQGameDaWanKaLevel);
        m_dicHandler.Add(EGMCommand.GM_QQGAMEDAWANKA_DISCOUNT, GMSetQQGameDaWanDiscount);
        m_dicHandler.Add(EGMCommand.GM_QQGAMEDAWANKA_RESET, GMResetQQGameDaWanInfo);
        m_dicHandler.Add(EGMCommand.GM_QQGAMEDAWANKA_TOTALDISCOUNTYUANBAO, GMSetQQGameDaWanKaTotalDiscountYuanBaoCount);
        m_dicHandler.Add(EGMCommand.GM_ADDSTARCRAFTJIFEN, GMAddStarCraftJiFen);
        m_dicHandler.Add(EGMCommand.GM_ADD_TIANYU_POINT, GMAddTianYu);
        // The two UI-closing handlers act only on this client and send no message.
        m_dicHandler.Add(EGMCommand.GM_CLOSE_MAINUI, GMCloseMainUI);
        m_dicHandler.Add(EGMCommand.GM_CLOSE_BASEUI, GMCloseBaseUI);
    }

    /// <summary>
    /// 开启活动功能GM命令
    /// </summary>
    public void GMStartDurationSys()
    {
        // Sends GM_ADDSTARCRAFTPOINT with the item ID label in Param1 and the count label in
        // Param2. It is reached from item position 9 and is public, so it can be called directly.
        // Both labels must hold integers in int range, or int.Parse throws.
        string iItemIDStr = m_ItemID.text;
        string iItemCountStr = m_ItemCount.text;
        if (string.IsNullOrEmpty(iItemIDStr) || string.IsNullOrEmpty(iItemCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddImpact: m_ImpactId is Null or m_ImpactCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDSTARCRAFTPOINT;
        iSendMsg.Param1 = int.Parse(iItemIDStr);
        iSendMsg.Param2 = int.Parse(iItemCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary>
    /// 增加爬塔层数
    /// </summary>
    void GMAddTowerLayer()
    {
        // Money position 18: after an empty check it sends the money label as Param1 under
        // GM_ADDPASSKILLPOINT.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddTowerLayer: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDPASSKILLPOINT;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    /// <summary>
    /// Casts the int back to EGMCommand and runs the registered handler. An unregistered command is
    /// dropped with no log, unlike the switches' default cases, which log.
    /// </summary>
    void ProcessGMCommand(int vId)
    {
        GMHandler pGMHandler = null;
        if (m_dicHandler.TryGetValue((Shark.EGMCommand)vId, out pGMHandler))
        {
            pGMHandler();
        }
    }
    /// <summary>
    /// 清空雲购数据
    /// </summary>
    void GM_ClearYunGouData()
    {
        // Money position 22: sends GM_RESETTHEREALMDATA with no parameters and reads no label.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_RESETTHEREALMDATA;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary>
    /// 添加(绑定異宝)
    /// </summary>
    void GM_AddBindYuanBao()
    {
        // Money position 17: an empty money label logs and returns; otherwise int.Parse fills
        // Param1.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GM_AddBindYuanBao: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDBINDYUANBAO;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    /// <summary>
    /// Bound directly to the second mission button; sends GM_COERCE_COMPLETECURMISSIONLIST with no
    /// parameters.
    /// </summary>
    public void GM_CoerceCompleteCurMissionList()
    {
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_COERCE_COMPLETECURMISSIONLIST;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMTianQianBuff()
    {
        // Exp position 8: sends the exp label as Param1 under GM_HEAVENRELEASEBLAME.
        string iExpCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iExpCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMTianQianBuff: m_ExpCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_HEAVENRELEASEBLAME;
        iSendMsg.Param1 = int.Parse(iExpCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMStartGuilBattle()
    {
        // Exp position 9: the label's value is never sent. Param1 becomes 1 when the exp label has
        // any text and is left unset otherwise, so any typed text acts as a flag.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_STARTGUIBATTLE;
        string iExpCountStr = m_ExpCount.text;
        if (!string.IsNullOrEmpty(iExpCountStr))
        {
            iSendMsg.Param1 = 1;
        }
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMSetPkValue()
    {
        // Exp position 7: sends the exp label as Param1 under GM_KILLVALUE.
        string iExpCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iExpCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMSetPkValue: m_ExpCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_KILLVALUE;
        iSendMsg.Param1 = int.Parse(iExpCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary> 
    /// 设置VIP等级
    /// </summary>
    void GMSetVipLvl()
    {
        // Money position 7: sends the money label as Param1 under GM_SETVIPLVL.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMSetVipLvl: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_SETVIPLVL;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    #region 钱的设置
    /// <summary>
    /// Money position 1: parses the money label as a long into Param3, so amounts above
    /// int.MaxValue (2147483647), such as 3000000000, are accepted here, while the int.Parse
    /// handlers throw OverflowException on them.
    /// </summary>
    void GMAddMoney()
    {
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDMONEY;
        iSendMsg.Param3 = long.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMLadderScore()
    {
        // Money position 27: sends the money label as Param1 under GM_SCORE.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMLadderScore: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_SCORE;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMLadderHonor()
    {
        // Money position 28: sends the money label as Param1 under GM_REPUTE.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMLadderHonor: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_REPUTE;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMEquipGhostGongCopyScene()
    {
        // Money position 30: sends the money label as Param1 under GM_EQUIPGHOSTGONGCOPYSCENE.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMEquipGhostGongCopyScene: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_EQUIPGHOSTGONGCOPYSCENE;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMEquipGhostYuCopyScene()
    {
        // Money position 31: sends the money label as Param1 under GM_EQUIPGHOSTYUCOPYSCENE.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMEquipGhostYuCopyScene: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_EQUIPGHOSTYUCOPYSCENE;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMEquipGhostGongMoney()
    {
        // Money position 32: sends the money label as Param1 under GM_EQUIPGHOSTGONGMONEY.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMEquipGhostGongMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_EQUIPGHOSTGONGMONEY;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMEquipGhostYuMoney()
    {
        // Money position 33: sends the money label as Param1 under GM_EQUIPGHOSTYUMONEY.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMEquipGhostYuMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_EQUIPGHOSTYUMONEY;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMWorldCupPoint()
    {
        // Money position 29: sends the money label as Param1 under GM_WORLDCUPPOINT.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMLadderHonor: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_WORLDCUPPOINT;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddBindMoney()
    {
        // Money position 2: like GMAddMoney, it parses a long into Param3, so the amount may
        // exceed int range.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddBindMoney: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDBINDMONEY;
        iSendMsg.Param3 = long.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddYuanBao()
    {
        // Money position 3: unlike the two silver handlers, this one uses int.Parse into Param1,
        // so the amount must fit an int.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddYuanBao: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDYUANBAO;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddShenZhuangTelvarelHua()
    {
        // Money position 54: sends the money label as Param1 under GM_ADD_SHENJINGHUA.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddYuanBao: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADD_SHENJINGHUA;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddStarSoul()
    {
        // Money position 4: sends the money label as Param1 under GM_ADDSTARSOUL.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddStarSoul: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDSTARSOUL;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    #endregion
    #region 物品和卡牌的添加
    void GMAddItem()
    {
        // Item positions 1 and 2: both labels are required, and the ID goes in Param1 with the
        // count in Param2. Example: ID 1001 and count 5 send Param1 1001 and Param2 5.
        string iItemIDStr = m_ItemID.text;
        string iItemCountStr = m_ItemCount.text;
        if (string.IsNullOrEmpty(iItemIDStr) || string.IsNullOrEmpty(iItemCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddItem: m_ItemID is Null or m_ItemCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDITEM;
        iSendMsg.Param1 = int.Parse(iItemIDStr);
        iSendMsg.Param2 = int.Parse(iItemCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary>
    /// 创建本源物品
    /// </summary>
    void GMCreateBenYuanItem()
    {
        // Item position 10: sends the same GM_ADDITEM command as GMAddItem, with the ID in Param1
        // and the count in Param2.
        string iItemIDStr = m_ItemID.text;
        string iItemCountStr = m_ItemCount.text;
        if (string.IsNullOrEmpty(iItemIDStr) || string.IsNullOrEmpty(iItemCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateBenYuanItem: m_ItemID is Null or m_ItemCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDITEM;
        iSendMsg.Param1 = int.Parse(iItemIDStr);
        iSendMsg.Param2 = int.Parse(iItemCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary>
    /// 创建界元物品
    /// </summary>
    void GMCreateJieYuanItem()
    {
        // Item position 11: also sends GM_ADDITEM with the ID in Param1 and the count in Param2.
        string iItemIDStr = m_ItemID.text;
        string iItemCountStr = m_ItemCount.text;
        if (string.IsNullOrEmpty(iItemIDStr) || string.IsNullOrEmpty(iItemCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateJieYuanItem: m_ItemID is Null or m_ItemCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDITEM;
        iSendMsg.Param1 = int.Parse(iItemIDStr);
        iSendMsg.Param2 = int.Parse(iItemCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary>
    /// 创建靈寶點紫色
    /// </summary>
    void GMCreateLingBaoPointPurple()
    {
        // Money position 34: sends the money label as Param1 under GM_CREATE_LINGBAO_POINT_PURPLE.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateLingBaoPointPurple: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_CREATE_LINGBAO_POINT_PURPLE;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary>
    /// 创建靈寶點橙色
    /// </summary>
    void GMCreateLingBaoPointOrange()
    {
        // Money position 35: the same send under GM_CREATE_LINGBAO_POINT_ORANGE.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateLingBaoPointOrange: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_CREATE_LINGBAO_POINT_ORANGE;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary>
    /// 创建靈寶點紅色
    /// </summary>
    void GMCreateLingBaoPointRed()
    {
        // Money position 36: the same send under GM_CREATE_LINGBAO_POINT_RED.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateLingBaoPointRed: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_CREATE_LINGBAO_POINT_RED;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary>
    /// 创建靈寶點金色
    /// </summary>
    void GMCreateLingBaoPointGold()
    {
        // Money position 37: the same send under GM_CREATE_LINGBAO_POINT_GOLD.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateLingBaoPointGold: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_CREATE_LINGBAO_POINT_GOLD;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary>
    /// 创建界元點
    /// </summary>
    void GMCreateJieYuanPoint()
    {
        // Money position 38: sends the money label as Param1 under GM_ADD_JIEYUAN_POINT.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateJieYuanPoint: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADD_JIEYUAN_POINT;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMiLuoZhanTelvarelPoint()
    {
        // Money position 47: sends the money label as Param1 under GM_BOSSCOUNTER_OPERATION.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateJieYuanPoint: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_BOSSCOUNTER_OPERATION;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMCombatPetScene()
    {
        // Exp position 38: sends GM_COMTAINPET_SCENE with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_COMTAINPET_SCENE;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMClearCombatPetSceneData()
    {
        // Exp position 39: sends GM_CLEAR_COMTAINPET_SCENE with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_CLEAR_COMTAINPET_SCENE;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary>
    /// 创建公城點
    /// </summary>
    void GMAddGongCHengPoint()
    {
        // Money position 41: sends the money label as Param1 under GM_BOSSATTACKTICSPOINT.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateJieYuanPoint: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_BOSSATTACKTICSPOINT;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary>
    /// 增加吃鸡贡献点G
    /// </summary>
    void GMAddChiJiPoint()
    {
        // Money position 42: sends the money label as Param1 under GM_ADDCHIJIPOINT.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateChiJiPoint: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDCHIJIPOINT;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary>
    /// 增加吃鸡商城货币
    /// </summary>
    void GMAddGuildMoney()
    {
        // Money position 43: sends the money label as Param1 under GM_ADDGUILDMONEY.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMCreateChiJiPoint: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDGUILDMONEY;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary>
    /// 添加强袭boss货币
    /// </summary>
    void GMAddHomeBossMoney()
    {
        // Money position 46: sends the money label as Param1 under GM_ADDHOMEBOSSMONEY.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddHomeBossMoney: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDHOMEBOSSMONEY;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ShenWangZhanJia1()
    {
        // Money position 48: sends the money label as Param1 under GM_ADDWARPET_MOTHER.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddHomeBossMoney: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDWARPET_MOTHER;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_WarpetIntegral()
    {
        // Exp position 43: reads the exp label, parses it as a long and casts it to int, which in
        // the default unchecked context keeps the low 32 bits: 4294967301 reaches Param1 as 5.
        string iMoneyCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.WarpetIntegral: m_ExpCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDWARPET_INTEGNAL;
        iSendMsg.Param1 = (int)long.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_WarpetJumpJie()
    {
        // Exp position 44: the same long-then-int parse of the exp label, under
        // GM_WARPET_JIE_OPERATION.
        string iMoneyCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GM_WarpetJumpJie: m_ExpCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_WARPET_JIE_OPERATION;
        iSendMsg.Param1 = (int)long.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_WarPetEquipExp()
    {
        // Money position 50: reads the money label, not the exp label, with the same long-then-int
        // cast into Param1.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.WarPetEquipExp: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDWARPET_COPY_EXP;
        iSendMsg.Param1 = (int)long.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_AddBuildNum()
    {
        // Money position 51: long-then-int cast of the money label into Param1 under
        // GM_ADD_BUILD_NUM.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GM_AddBuildNum: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADD_BUILD_NUM;
        iSendMsg.Param1 = (int)long.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddBattlefieldMoney()
    {
        // Money position 52: long-then-int cast of the money label into Param1 under
        // GM_ADDBATTLEFIELDMONEY.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddBattlefieldMoney: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDBATTLEFIELDMONEY;
        iSendMsg.Param1 = (int)long.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ShenWangZhanJia2()
    {
        // Money position 49: plain int.Parse of the money label into Param1 under
        // GM_ADDWARPET_MAT.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddHomeBossMoney: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDWARPET_MAT;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ShenWangZhanJiaCS()
    {
        // Exp position 40: sends GM_ADDWARPET_COPY_CS with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDWARPET_COPY_CS;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ShenWangZhanJiaCSPass()
    {
        // Exp position 42: sends the exp label as Param1 under GM_ADDWARPET_COPY_CS_PASS.
        string iMoneyCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GM_ShenWangZhanJiaCSPass: m_ExpCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDWARPET_COPY_CS_PASS;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_GMGMEndLevelSealTask()
    {
        // Exp position 41: sends GM_GMENDLEVELSEALTASK with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_GMENDLEVELSEALTASK;
       
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMLevel2PwdForceUnLock()
    {
        // Exp position 35: sends GM_LEVEL2PWDFORCEUNLOCK with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_LEVEL2PWDFORCEUNLOCK;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddCard()
    {

        // Item position 3: parses the ID and checks it against the card table before sending, so
        // an unknown card ID logs and sends nothing. The ID is parsed before the empty checks, so
        // the ID label must already hold an integer.
        string iItemIDStr = m_ItemID.text;
        string iItemCountStr = m_ItemCount.text;
        Tab_CardBase iTab_CardBase = DataInstance<Tab_CardBase>.Instance.GetDataById(int.Parse(iItemIDStr));
        if (iTab_CardBase == null || string.IsNullOrEmpty(iItemCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddCard: m_ItemID is not exist or m_ItemCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDCARD;
        iSendMsg.Param1 = int.Parse(iItemIDStr);
        iSendMsg.Param2 = int.Parse(iItemCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    #endregion
    void GMAddImpact()
    {
        // Item position 4: both labels are required; the ID goes in Param1 and the count in Param2
        // under GM_ADDIMPACT.
        string iItemIDStr = m_ItemID.text;
        string iItemCountStr = m_ItemCount.text;
        if (string.IsNullOrEmpty(iItemIDStr) || string.IsNullOrEmpty(iItemCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddImpact: m_ImpactId is Null or m_ImpactCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDIMPACT;
        iSendMsg.Param1 = int.Parse(iItemIDStr);
        iSendMsg.Param2 = int.Parse(iItemCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddCardScore()
    {
        // Money position 11: there is no empty check, so the money label must hold an integer or
        // int.Parse throws before anything is sent.
        string iMoneyCountStr = m_MoneyCount.text;
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDCARDSCORE;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddChivalrous()
    {
        // Money position 12: same unchecked int.Parse of the money label, under GM_ADDCHIVALROUS.
        string iMoneyCountStr = m_MoneyCount.text;
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDCHIVALROUS;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary>
    /// 增加勢力資金
    /// </summary>
    void GMAddGuildCapital()
    {
        // Money position 13: sends only while PlayerDataPool.GuildId is above 0; otherwise nothing
        // is sent and nothing is logged.
        if(GameManager.gameManager.PlayerDataPool.GuildId>0){
            string iMoneyCountStr = m_MoneyCount.text;
            CG_GMCommand iSendMsg = new CG_GMCommand();
            iSendMsg.CommandId = (int)EGMCommand.GM_ADDGUILDCAPITAL;
            iSendMsg.Param1 = int.Parse(iMoneyCountStr);
            NetworkSystem.Instance.SendMessage(iSendMsg);
        }
    }
    /// <summary>
    /// 增加勢力戰勝利數
    /// </summary>
    void GMAddGuildBattleWS()
    {
        // Money position 21: same GuildId guard, under GM_ADDGUILDBATTLE_WS.
        if (GameManager.gameManager.PlayerDataPool.GuildId > 0)
        {
            string iMoneyCountStr = m_MoneyCount.text;
            CG_GMCommand iSendMsg = new CG_GMCommand();
            iSendMsg.CommandId = (int)EGMCommand.GM_ADDGUILDBATTLE_WS;
            iSendMsg.Param1 = int.Parse(iMoneyCountStr);
            NetworkSystem.Instance.SendMessage(iSendMsg);
        }
    }
    void GMAddGuildDividend()
    {
        // Money position 14: same GuildId guard, under GM_ADDGUILDPROFIT.
        if(GameManager.gameManager.PlayerDataPool.GuildId >0){
            string iMoneyCountStr = m_MoneyCount.text;
            CG_GMCommand iSendMsg = new CG_GMCommand();
            iSendMsg.CommandId = (int)EGMCommand.GM_ADDGUILDPROFIT;
            iSendMsg.Param1 = int.Parse(iMoneyCountStr);
            NetworkSystem.Instance.SendMessage(iSendMsg);
        }
    }
    void GMAddPvpMoney()
    {
        // Money position 15: no empty check; the money label must hold an integer.
        string iMoneyCountStr = m_MoneyCount.text;
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDBATTLEPOINTS;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddGuildContribution()
    {
        // Money position 16: no empty check; the money label must hold an integer.
        string iMoneyCountStr = m_MoneyCount.text;
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDGUILDCONTRIBUTION;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMCloseMainUI()
    {
        // Exp position 54: closes this panel, then the main UI, sets the name board hide mask
        // through ObjManager, and marks IsClosingAllUIByGM on the player data. No server message
        // is sent.
        UIManager.CloseUI(EUIID.UI_GM_Panel);
        UIManager.CloseMainUI();

        //外部有关闭BaseUI的，会导致界面残留
        Singleton<ObjManager>.Instance.SetHideMask(GameDefine_Globe.HideMask.NameBoard, true);
        GameManager.gameManager.PlayerDataPool.IsClosingAllUIByGM = true; //检测
    }

    void GMCloseBaseUI()

    {
        // Exp position 55: closes this panel and fires Event_CloseBaseUIOnMainUIDebugGM; the base
        // UI work is left to whatever handles that event.
        UIManager.CloseUI(EUIID.UI_GM_Panel);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseBaseUIOnMainUIDebugGM);
    }

    #region 经四项的添加
    void GMAddPlayerExp()
    {
        // Exp position 1: a long into Param3, so values past int.MaxValue are accepted.
        string iExpCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iExpCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddPlayerExp: m_ExpCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDEXP;
        iSendMsg.Param3 = long.Parse(iExpCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddPlayerHuaShenExp()
    {
        // Exp position 47: the same long into Param3, under GM_ADDPLAYERHUASHENEXP.
        string iExpCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iExpCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddPlayerExp: m_ExpCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDPLAYERHUASHENEXP;
        iSendMsg.Param3 = long.Parse(iExpCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddRealmExp()
    {
        // Exp position 2: int.Parse of the exp label into Param1 under GM_ADDREEALM.
        string iExpCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iExpCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddRealmExp: m_ExpCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDREEALM;
        iSendMsg.Param1 = int.Parse(iExpCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMSetCuiTiLvl()
    {
        // Exp position 4: int.Parse of the exp label into Param1 under GM_ADD_CUITI_LVL.
        string iExpCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iExpCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMSetCuiTiLvl: m_ExpCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADD_CUITI_LVL;
        iSendMsg.Param1 = int.Parse(iExpCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMChangeScene()
    {
        // Handler for GM_CHANGESCENE. It needs m_TargetSceneInfo set first, sends its ID with the
        // entry x and z cast to int (an entry of 12.7 becomes 12, and -3.5 becomes -3), then
        // clears it, so a second call logs an error instead of resending.
        if (m_TargetSceneInfo == null)
        {
            LogModule.ErrorLog("GMPanelLogic.GMChangeScene: m_TargetSceneInfo is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_CHANGESCENE;
        iSendMsg.Param1 = m_TargetSceneInfo.GetId();
        iSendMsg.Param2 = (int)m_TargetSceneInfo.Entry_x;
        iSendMsg.Param3 = (int)m_TargetSceneInfo.Entry_z;
        NetworkSystem.Instance.SendMessage(iSendMsg);
        m_TargetSceneInfo = null;
    }
    #endregion
    public void CloseBtnOnClick()
    {
        // Closes the whole GM panel through UIManager, not just the sub-panel.
        UIManager.CloseUI(EUIID.UI_GM_Panel);
    }
    #endregion
    #region 公开方法
    /// <summary>
    /// 购买物品，保留该接口是为了方便其他界面供调用
    /// </summary>
    /// <param name="id">物品ID</param>
    /// <param name="count">数量</param>
    public static void BuyItem(int id,int count)
    {
        // Static, so it works without an open panel; sends GM_ADDITEM with the given id and count
        // and does no checking.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDITEM;
        iSendMsg.Param1 = id;
        iSendMsg.Param2 = count;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary>
    /// 购买绝银，保留该接口是为了方便其他界面供调用
    /// </summary>
    /// <param name="count">数量</param>
    public static void BuyBindMoney(int count)
    {
        // Static; sends GM_ADDBINDMONEY with the count in Param1, whereas GMAddBindMoney sends its
        // amount in Param3.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDBINDMONEY;
        iSendMsg.Param1 = count;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    /// <summary>
    /// 购买卡牌，保留该接口是为了方便其他界面供调用
    /// </summary>
    /// <param name="cardId"></param>
    /// <param name="count"></param>
    public static void BuyCard(int cardId , int count)
    {
        // Static; sends GM_ADDCARD directly and does not check the card table as GMAddCard does.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDCARD;
        iSendMsg.Param1 = cardId;
        iSendMsg.Param2 = count;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    #endregion

    void GMSetMission()
    {
        // Runs after the mission button's empty check and is also the GM_ADDMISSION handler;
        // Convert.ToInt32 throws on text that is not an integer.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDMISSION;
        iSendMsg.Param1 = Convert.ToInt32(m_MissionInput.text);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMSetVitality()
    {
        // Money position 5: sends the money label as Param1 under GM_VIT.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMSetVitality: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_VIT;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddTeamMoney()
    {
        // Money position 6: sends the money label as Param1 under GM_ADDTEAMMONEY.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddTeamMoney: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDTEAMMONEY;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMAddPetPoint()
    {
        // Money position 10: sends the money label as Param1 under GM_ADDPETSAVEPOINT.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddPetPoint: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDPETSAVEPOINT;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMAddRuneExp()
    {
        // Money position 19: sends the money label as Param1 under GM_ADDRUNEEXP.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddTeamMoney: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDRUNEEXP;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMAddRuneSpar()
    {
        // Money position 20: sends the money label as Param1 under GM_ADDRUNESPAR.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddTeamMoney: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDRUNESPAR;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddJuHunExp()
    {
        // Money position 23: sends the money label as Param1 under GM_ADDJUHUNEXP.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddTeamMoney: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDJUHUNEXP;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddJuHunStone()
    {
        // Money position 24: sends the money label as Param1 under GM_ADD_JUHUN_STONE.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddTeamMoney: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADD_JUHUN_STONE;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddJuHunSpar()
    {
        // Money position 25: sends the money label as Param1 under GM_ADD_JUHUN_SPAR.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddTeamMoney: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADD_JUHUN_SPAR;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMSetAchievement()
    {
        // Sends the achievement ID in Param1 and that achievement's GoalNum in Param3. The ID must
        // exist in Tab_AchievementBase, so that the lookup returns a row whose GoalNum can be
        // read.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDACHIEVEMENT;
        iSendMsg.Param1 = Convert.ToInt32(m_AchievementId.text);

        Tab_AchievementBase iTab_AchievementBase = DataInstance<Tab_AchievementBase>.Instance.GetDataById(iSendMsg.Param1);
        iSendMsg.Param3 = iTab_AchievementBase.GoalNum;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMSetFunctionAllOpen()
    {
        // Exp position 5: sends GM_SETFUNCTION_ALLOPEN with no parameters and ignores the labels.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_SETFUNCTION_ALLOPEN;
        NetworkSystem.Instance.SendMessage(iSendMsg);

    }
    void GMOpenAssignFunction()
    {
       
        // Exp position 6: no empty check, so the exp label must hold an integer for Param1.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_OPEN_ASSIGN_FUNCTION;
        iSendMsg.Param1 = int.Parse(m_ExpCount.text);
        NetworkSystem.Instance.SendMessage(iSendMsg);

    }
   
    void GMAddRetroactiveTimes()
    {
        // Money position 8: sends the money label as Param1 under GM_ADDRETRO.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMSetVipLvl: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDRETRO;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMAddPrizeDrawTimes()
    {
        // Money position 9: sends the money label as Param1 under GM_ADD_PRIZEDRAW.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMSetVipLvl: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADD_PRIZEDRAW;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMAddNpc()
    {
        // Item position 5: only the ID label is required and sent; the count label is not read.
        string iItemIDStr = m_ItemID.text;
        if (string.IsNullOrEmpty(iItemIDStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMSetVipLvl: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADD_NPC;
        iSendMsg.Param1 = int.Parse(iItemIDStr);       
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMStartQuestionAcitivity()
    {
        // Exp position 10: sends GM_ADDRESETASHUA with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDRESETASHUA;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMRefreshWish()
    {
        // Exp position 11: sends GM_REFRESH_WISH with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_REFRESH_WISH;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMRefreshFreeWish()
    {
        // Exp position 12: sends GM_REFRESH_FREEWISH with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_REFRESH_FREEWISH;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddPassiveSkill()
    {
        // Item position 6: sends only the ID label, with no empty check, so it must hold an
        // integer.
        string iItemIDStr = m_ItemID.text;
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADD_PASSIVE_SKILL;
        iSendMsg.Param1 = int.Parse(iItemIDStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMRemovePassiveSkill()
    {
        // Item position 7: the same ID-only send, under GM_REMOVE_PASSIVE_SKILL.
        string iItemIDStr = m_ItemID.text;
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_REMOVE_PASSIVE_SKILL;
        iSendMsg.Param1 = int.Parse(iItemIDStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }


    void GMAddLadderArtifact()
    {

        // Item position 8: both labels are required; the ID goes in Param1 and the count in
        // Param2.
        string iItemIDStr = m_ItemID.text;
        string iItemCountStr = m_ItemCount.text;
        if (string.IsNullOrEmpty(iItemIDStr) || string.IsNullOrEmpty(iItemCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddLadderArtifact: m_ItemID is Null or m_ItemCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDWUSHUANGEQUIP;
        iSendMsg.Param1 = int.Parse(iItemIDStr);
        iSendMsg.Param2 = int.Parse(iItemCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    public void RefreshWorldBossKillCount()
    {
        // Exp position 13, and public so it can be called directly; sends ResetBossKillCount with
        // no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.ResetBossKillCount;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMSetPlayerHp()
    {
        // Exp position 14: a long into Param3, so the value may exceed int range.
        string iExpCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iExpCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddPlayerExp: m_ExpCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_SETHP;
        iSendMsg.Param3 = long.Parse(iExpCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMFulAp()
    {
        // Exp position 15: sends GM_AP with no parameters and ignores the exp label.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_AP;
        NetworkSystem.Instance.SendMessage(iSendMsg);

    }
    void GMChangeJob()
    {
        // Exp position 16: sends the exp label as Param1 under GM_JOB.
        string iExpCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iExpCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMChangeJob: m_Level is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_JOB;
        iSendMsg.Param1 = int.Parse(iExpCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMChangeMenPai()
    {
        // Exp position 18: sends the exp label as Param1 under GM_CHANGEMENPAI.
        string iExpCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iExpCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMChangeMenPai: menpai is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_CHANGEMENPAI;
        iSendMsg.Param1 = int.Parse(iExpCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ClearUpBag()
    {
        // Exp position 19: sends GM_CLEAR_UP_BAG with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_CLEAR_UP_BAG;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMStartActivity()
    {
        // Money position 26: reads the money label into Param1 under GM_STARTACTIVITY.
        string iExpCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iExpCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMChangeActivity: Activity is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_STARTACTIVITY;
        iSendMsg.Param1 = int.Parse(iExpCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    /// <summary>
    /// 增加星魂特质点
    /// </summary>
    void GMAddXingHunTeZhiPoint()
    {
        // Money position 39: sends the money label as Param1 under GM_ADDXINGHUNTEZHIPOINT.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddXingHunTeZhiPoint: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDXINGHUNTEZHIPOINT;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    /// <summary>
    /// 增加星魂专精点
    /// </summary>
    void GMAddXingHunZhuanTelvarelPoint()
    {
        // Money position 40: sends the money label as Param1 under GM_ADDXINGHUNZHUANJINGPOINT.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddXingHunTeZhiPoint: m_MoneyCount is Null");
            return;
        }
      
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDXINGHUNZHUANJINGPOINT;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMAddShenYuPoint()
    {
        // Money position 55: sends the money label as Param1 under GM_ADD_SHENYUPOINT.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddXingHunTeZhiPoint: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADD_SHENYUPOINT;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMAddShenYuMoney()
    {
        // Money position 56: sends the money label as Param1 under GM_ADDREALMBATTLEPOINT.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddXingHunTeZhiPoint: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDREALMBATTLEPOINT;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMAddStarCraftMenPiao()
    {
        // Money position 57: sends the money label as Param1 under GM_ADDSTARCRAFTMENPIAOPOINT.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddXingHunTeZhiPoint: m_MoneyCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDSTARCRAFTMENPIAOPOINT;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    /// <summary>
    /// 增加星域精魂
    /// </summary>
    void GMAddStarCraftJiFen()
    {
        // Item position 19: both labels are required; the ID goes in Param1 and the count in
        // Param2 under GM_ADDSTARCRAFTJIFEN.
        string iItemIDStr = m_ItemID.text;
        string iItemCountStr = m_ItemCount.text;
        if (string.IsNullOrEmpty(iItemIDStr) || string.IsNullOrEmpty(iItemCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddStarCraftJiFen: m_ItemID is Null or m_ItemCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDSTARCRAFTJIFEN;
        iSendMsg.Param1 = int.Parse(iItemIDStr);
        iSendMsg.Param2 = int.Parse(iItemCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }


    /// <summary>
    /// 创建星魂特质裝備
    /// </summary>
    void GMCreateXingHunTeZhiEquip()
    {
        // Item position 12: both labels are required; the ID goes in Param1 and the count in
        // Param2 under GM_CREATE_XINGHUN_TEZHI_EQUIP.
        string iItemIDStr = m_ItemID.text;
        string iItemCountStr = m_ItemCount.text;
        if (string.IsNullOrEmpty(iItemIDStr) || string.IsNullOrEmpty(iItemCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddItem: m_ItemID is Null or m_ItemCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_CREATE_XINGHUN_TEZHI_EQUIP;
        iSendMsg.Param1 = int.Parse(iItemIDStr);
        iSendMsg.Param2 = int.Parse(iItemCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMAddTianYu()
    {
        // Registered under GM_ADD_TIANYU_POINT; it reads the money label into Param1.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddTianYu: Activity is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADD_TIANYU_POINT;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GM_ResetExpCopy()
    {
        // Exp position 20: sends GM_RESET_EXPCOPY with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_RESET_EXPCOPY;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ResetStarSoulCopy()
    {
        // Exp position 21: sends GM_RESET_STARSOULONLYCOPY with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_RESET_STARSOULONLYCOPY;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ResetShiLianBossCopy()
    {
        // Exp position 22: sends GM_RESET_SHILIANBOSSONLYCOPY with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_RESET_SHILIANBOSSONLYCOPY;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ResetXiLianBossCopy()
    {
        // Exp position 25: sends GM_RESET_XILIANBOSSONLYCOPY with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_RESET_XILIANBOSSONLYCOPY;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ResetXueShiBaoKuCopy()
    {
        // Exp position 26: sends GM_RESET_XUESHIBAOKUONLYCOPY with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_RESET_XUESHIBAOKUONLYCOPY;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ResetShouTaiCopy()
    {
        // Exp position 27: sends GM_RESET_SHOUTAIONLYCOPY with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_RESET_SHOUTAIONLYCOPY;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_TheInherit()
    {
        // Exp position 28: writes the parsed exp label into the local InheritData.SectionId before
        // anything is sent, then sends one type 1 CG_InheritRewAndState for that section. The exp
        // label must hold an integer.
        string iString = m_ExpCount.text;
        GameManager.gameManager.PlayerDataPool.InheritData.SectionId = int.Parse(iString);
        //临时把每个阶都领取了
        int Id = GameManager.gameManager.PlayerDataPool.InheritData.SectionId;
        CG_InheritRewAndState iCG_InheritRewAndState = new CG_InheritRewAndState();
        iCG_InheritRewAndState.Type = 1;
        iCG_InheritRewAndState.SectionId = Id;
        NetworkSystem.Instance.SendMessage(iCG_InheritRewAndState);

        // Type 2 messages go for sections 0, 3, 6 and so on while below SectionId minus 2.
        // Example: 8 gives Id 6 and sends sections 0 and 3; 9 sends 0, 3 and 6; 2 or less sends no
        // type 2 message.
        Id = Id - 2;
        for (int i = 0; i < Id; i += 3)
        {
            CG_InheritRewAndState iCG_InheritRewAndState1 = new CG_InheritRewAndState();
            iCG_InheritRewAndState1.Type = 2;
            iCG_InheritRewAndState1.SectionId = i;
            NetworkSystem.Instance.SendMessage(iCG_InheritRewAndState1);
        }
    }
    void GM_MondayLuckDraw()
    {
        // Exp position 29: no empty check; the exp label must hold an integer for Param1.
        string iMoneyCountStr = m_ExpCount.text;
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_MONDAY_LUCK_DRAW;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_GlobalRedPacket()
    { 
        // Exp position 30: sends GM_GLOBAL_RED_PACKET with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_GLOBAL_RED_PACKET;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ResetBossFirstKill()
    {
        // Exp position 31: sends GM_RESET_BOSS_FIRST_KILL with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_RESET_BOSS_FIRST_KILL;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ResetJuLingGongTimes()
    {
        // Exp position 32: sends GM_RESET_JULINGGONG_TIMES with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_RESET_JULINGGONG_TIMES;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ResetJuLingYuTimes()
    {
        // Exp position 33: sends GM_RESET_JULINGYU_TIMES with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_RESET_JULINGYU_TIMES;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ResetDailyMission()
    {
        // Exp position 23: sends GM_RESET_DAILY_MISSION_DATA with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_RESET_DAILY_MISSION_DATA;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ResetKill()
    {
        // Exp position 24: sends RESET_MONTER_KILL_DATA with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.RESET_MONTER_KILL_DATA;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ResetWeeklyMission()
    {
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.RESET_MONTER_KILL_DATA;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_AddDestiny_NatalChart()
    {
        // Item position 13: only the ID label is required; it goes in Param1 under
        // ADD_NATALCHART_PIECE.
        string iItemIDStr = m_ItemID.text;
        if (string.IsNullOrEmpty(iItemIDStr))
        {
            LogModule.ErrorLog("沒填碎片ID");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.ADD_NATALCHART_PIECE;
        iSendMsg.Param1 = int.Parse(iItemIDStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ResetQingYuanTimes()
    {

        // Exp position 34: sends RESET_QingYuanTimes with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.RESET_QingYuanTimes;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_TipsTest()
    {
        // Item position 14: parses the ID label and shows that tip locally through
        // MessageTipManager.ShowTips; no message is sent.
        string iItemIDStr = m_ItemID.text;
        if (string.IsNullOrEmpty(iItemIDStr))
        {
            LogModule.ErrorLog("沒填TipsID");
            return;
        }

        int TipsID = int.Parse(iItemIDStr);
        MessageTipManager.ShowTips(TipsID);
    }
    void GM_TipsHotFixTest()
    {
        // Item position 15: parses the ID label and sends it as TipsID in a CG_HotFixTipsTest
        // message.
        string iItemIDStr = m_ItemID.text;
        if (string.IsNullOrEmpty(iItemIDStr))
        {
            LogModule.ErrorLog("沒填TipsID");
            return;
        }

        int TipsID = int.Parse(iItemIDStr);
        CG_HotFixTipsTest iCG_HotFixTipsTest = new CG_HotFixTipsTest();
        iCG_HotFixTipsTest.TipsID = TipsID;
        NetworkSystem.Instance.SendMessage(iCG_HotFixTipsTest);
    }
    void GM_AddMoneyType()
    {
        // Item position 16: both labels are required; the ID goes in Param1 and the count in
        // Param2 under GM_ADD_MONEYTYPE.
        string iItemIDStr = m_ItemID.text;
        string iItemCountStr = m_ItemCount.text;
        if (string.IsNullOrEmpty(iItemIDStr) || string.IsNullOrEmpty(iItemCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GM_AddMoneyType: m_ItemID is Null or m_ItemCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADD_MONEYTYPE;
        iSendMsg.Param1 = int.Parse(iItemIDStr);
        iSendMsg.Param2 = int.Parse(iItemCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GMAddPropValue()
    {
        // Item position 17: both labels are required; the ID goes in Param1 and the count in
        // Param2 under GM_ADDProp.
        string iItemIDStr = m_ItemID.text;
        string iItemCountStr = m_ItemCount.text;
        if (string.IsNullOrEmpty(iItemIDStr) || string.IsNullOrEmpty(iItemCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMAddProp: m_PropID is Null or m_PropCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADDProp;
        iSendMsg.Param1 = int.Parse(iItemIDStr);
        iSendMsg.Param2 = int.Parse(iItemCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMClearAllMdValue()
    {
     
        // Exp position 53: sends GM_ADD_CLEAR_MDVALUE with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADD_CLEAR_MDVALUE;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GMDrop()
    {
        // Item position 18: both labels are required; the ID goes in Param1 and the count in
        // Param2 under GM_DROP.
        string iItemIDStr = m_ItemID.text;
        string iItemCountStr = m_ItemCount.text;
        if (string.IsNullOrEmpty(iItemIDStr) || string.IsNullOrEmpty(iItemCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GMDrop: m_DropID is Null or m_DropCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_DROP;
        iSendMsg.Param1 = int.Parse(iItemIDStr);
        iSendMsg.Param2 = int.Parse(iItemCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }



    void GM_SelRechargeNum()
    {         
        // Money position 45: sends GM_SEL_RECHARGE_NUM with no parameters, so the money label is
        // ignored.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_SEL_RECHARGE_NUM;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    void GM_AddMarryLovePoints()
    {
        // Money position 44: sends the money label as Param1 under ADD_MARRYLOVEPOINTS.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.AddMarryLovePoints is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.ADD_MARRYLOVEPOINTS;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_AddChickenMission()
    {
        // Exp position 36: sends the exp label as Param1 under GM_ADD_CHICKEN_MISSION.
        string iMoneyCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.AddMarryLovePoints is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADD_CHICKEN_MISSION;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_AddLingGangLingWu()
    {
        // Money position 53: long-then-int cast of the money label into Param1.
        string iMoneyCountStr = m_MoneyCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.GM_AddLingGangLingWu: m_MoneyCount is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_ADD_LINGGANGLINGWU;
        iSendMsg.Param1 = (int)long.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_BianShen()
    {
        // Exp position 37: sends the exp label as Param1 under GM_BIANSHEN.
        string iMoneyCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iMoneyCountStr))
        {
            LogModule.ErrorLog("GMPanelLogic.AddMarryLovePoints is Null");
            return;
        }
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_BIANSHEN;
        iSendMsg.Param1 = int.Parse(iMoneyCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ResetXingYunData()
    {
        // Exp position 45: sends GM_RESET_XINGYUNBATTLEONLYCOPY with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_RESET_XINGYUNBATTLEONLYCOPY;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    void GM_ResetXuLingCopy()
    {
        // Exp position 46: sends GM_XUELingGHZHEN_COPY with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_XUELingGHZHEN_COPY;
        NetworkSystem.Instance.SendMessage(iSendMsg);

    }
    /////////新手引导开始
    public void GMBtnOnClick()
    {
        // Opens the GM panel through UIManager and uses no state of this instance.
        UIManager.ShowUI(EUIID.UI_GM_Panel);
    }
    public void GreenHandDoneBtnOnClick()
    {
        // Sends GM_SET_NEWGUDIE with the fixed Param1 57, then destroys this component's
        // GameObject, so the panel's handlers are gone afterwards.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_SET_NEWGUDIE;
        iSendMsg.Param1 = 57;
        NetworkSystem.Instance.SendMessage(iSendMsg);
        Destroy(this.gameObject);
    }
    public void GreenHandAttackBtnOnClick()
    {
        // This and the following four buttons send GM_SET_NEWGUDIE with fixed Param1 values 58 to
        // 63 in turn, and none of them destroys the object.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_SET_NEWGUDIE;
        iSendMsg.Param1 = 58;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    public void GreenHandSkillBtnOnClick()
    {
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_SET_NEWGUDIE;
        iSendMsg.Param1 = 59;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    public void GreenHandBloodBtnOnClick()
    {
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_SET_NEWGUDIE;
        iSendMsg.Param1 = 60;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    public void GreenHandSkill2BtnOnClick()
    {
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_SET_NEWGUDIE;
        iSendMsg.Param1 = 61;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    public void GreenHandSkill3BtnOnClick()
    {
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_SET_NEWGUDIE;
        iSendMsg.Param1 = 62;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    public void GreenHandSkill4BtnOnClick()
    {
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_SET_NEWGUDIE;
        iSendMsg.Param1 = 63;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    ///////////新手引导结束

    public void GMSetQQGameDaWanKaScore()
    {
        // Exp position 48: logs through UnityEngine.Debug.LogError rather than LogModule, then
        // sends the exp label as Param1.
        string iExpCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iExpCountStr))
        {
            UnityEngine.Debug.LogError("GMPanelLogic.GMSetQQGameDaWanKaScore: m_ExpCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_QQGAMEDAWANKA_SCORE;
        iSendMsg.Param1 = int.Parse(iExpCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    public void GMSetQQGameDaWanKaLevel()
    {
        // Exp position 49: sends the exp label as Param1 under GM_QQGAMEDAWANKA_LEVEL.
        string iExpCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iExpCountStr))
        {
            UnityEngine.Debug.LogError("GMPanelLogic.GMSetQQGameDaWanKaLevel: m_ExpCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_QQGAMEDAWANKA_LEVEL;
        iSendMsg.Param1 = int.Parse(iExpCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }

    public void GMSetQQGameDaWanDiscount()
    {
        // Exp position 50: sends the exp label as Param1 under GM_QQGAMEDAWANKA_DISCOUNT.
        string iExpCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iExpCountStr))
        {
            UnityEngine.Debug.LogError("GMPanelLogic.GMSetQQGameDaWanDiscount: m_ExpCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_QQGAMEDAWANKA_DISCOUNT;
        iSendMsg.Param1 = int.Parse(iExpCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    public void GMResetQQGameDaWanInfo()
    {
        // Exp position 51: sends GM_QQGAMEDAWANKA_RESET with no parameters.
        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_QQGAMEDAWANKA_RESET;
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }
    public void GMSetQQGameDaWanKaTotalDiscountYuanBaoCount()
    {
        // Exp position 52: sends the exp label as Param1 under
        // GM_QQGAMEDAWANKA_TOTALDISCOUNTYUANBAO.
        string iExpCountStr = m_ExpCount.text;
        if (string.IsNullOrEmpty(iExpCountStr))
        {
            UnityEngine.Debug.LogError("GMPanelLogic.GMSetQQGameDaWanKaTotalDiscountYuanBaoCount: m_ExpCount is Null");
            return;
        }

        CG_GMCommand iSendMsg = new CG_GMCommand();
        iSendMsg.CommandId = (int)EGMCommand.GM_QQGAMEDAWANKA_TOTALDISCOUNTYUANBAO;
        iSendMsg.Param1 = int.Parse(iExpCountStr);
        NetworkSystem.Instance.SendMessage(iSendMsg);
    }


    public override void OnDestroy()
    {
        // On destruction this class runs OnDisable and nothing else.
        OnDisable();
    }
}
