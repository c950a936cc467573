/*
 * Shows the player's battle camp panel: camp name, description and flag text, camp level, count,
 * bonus, and a progress bar toward the next camp level, plus a fixed four-row guard list. Init
 * reads CSQingXuanData. It reruns on every OnEnable and whenever Event_GC_BattlefieldCampData
 * fires, so the view follows camp data updates while the panel is enabled. The submit button paths
 * the player to the camp's NPC with AutoSearch, and OnSelectNPC targets that NPC when the path
 * callback runs.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Shark;
using Games.LogicObj;

class TipQingXuanSubmit : ComponentBase
{
    GameObject m_QXGuardItem;

    GameObject m_EffectRoot;

    UIGrid m_Grid;

    UISlider m_SliderBar;

    UILabel m_LabTitle;

    UILabel m_LabDes;

    UILabel m_LabFlag;

    UILabel m_LabLv;

    UILabel m_LabNum;

    UILabel m_LabAdd;

    UILabel m_LabSlider;

    UISprite m_SprFlag;

    GameObject itemRoot01;          //父节点

    public override void Awake()
    {
        InitInspector();
        InitVar();
        OnEnable();
    }

    public override void OnEnable()
    {
        // The same Init handler is removed in OnDisable, so refreshes stop while the panel is
        // disabled.
        CEventManager.Instance.RegisterEvent(EEventType.Event_GC_BattlefieldCampData, Init);
        Init();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GC_BattlefieldCampData, Init);
    }

    public override void OnDestroy()
    {
        ResetVar();
        ResetInspector();
    }

    public void Init()
    {
        int tmpId = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BattleCamp;

        // String ids are offset by camp: camp 1 reads 1170071, 1170075 and 1170073, and camp 2
        // reads 1170072, 1170076 and 1170074.
        m_LabTitle.text = StrDictionary.GetClientDictionaryString( /*红方营帐*/1170071 + tmpId - 1);
        m_LabDes.text = StrDictionary.GetClientDictionaryString(/*提高战功奖励额度*/1170075 + tmpId - 1);
        m_LabFlag.text = StrDictionary.GetClientDictionaryString(/*等级*/1170073 + tmpId - 1);
        m_LabLv.text = StrDictionary.GetClientDictionaryString(1170039, GameManager.gameManager.PlayerDataPool.CSQingXuanData.CampLevel);

        int tmpNum = 0;
        float tmpAdd = 0;
        // Only camps 1 and 2 set the count, bonus, flag and colour; any other value shows 0 for
        // both numbers and keeps the previous flag sprite.
        if (tmpId == 1)
        {
            tmpNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.RedNum;
            tmpAdd = GameManager.gameManager.PlayerDataPool.CSQingXuanData.RedAwAdd;
            m_SprFlag.spriteName = "sqx_red_flag";
            // Recolours the description text set above, so it must come after that assignment.
            m_LabDes.text = ChatTool.SetTextColor(Utils.GetFellowNameColor(5), m_LabDes.text);         //设置颜色
        }
        else if (tmpId == 2)
        {
            tmpNum = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BlueNum;
            tmpAdd = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BlueAwAdd;
            m_SprFlag.spriteName = "sqx_blue_flag";
            m_LabDes.text = ChatTool.SetTextColor(Utils.GetFellowNameColor(2), m_LabDes.text);         //设置颜色
        }

        m_LabNum.text = StrDictionary.GetClientDictionaryString(1170040, tmpNum);
        m_LabAdd.text = StrDictionary.GetClientDictionaryString(1170041, tmpAdd);

        //增加升级条显示

        Tab_BattlefieldCampLevelBuff tmpNext = DataInstance<Tab_BattlefieldCampLevelBuff>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CSQingXuanData.CampLevel + 1);
        // The next level's row gives the build target: BuildNum 30 against a next-level BuildNum
        // of 120 passes 30 and 120 to the label and sets the bar to 0.25. The float cast keeps the
        // division from truncating to 0.
        if (tmpNext != null)
        {
            m_LabSlider.text = StrDictionary.GetClientDictionaryString(30008010, GameManager.gameManager.PlayerDataPool.CSQingXuanData.BuildNum, tmpNext.BuildNum);
            m_SliderBar.value = (float)GameManager.gameManager.PlayerDataPool.CSQingXuanData.BuildNum / tmpNext.BuildNum;
        }
        else
        {
            // When there is no next-level row, a fixed string is shown and the bar is full.
            m_LabSlider.text = StrDictionary.GetClientDictionaryString(2030126);
            m_SliderBar.value = 1;
        }

        // The effect is shown only while BuildNum is not zero.
        m_EffectRoot.SetActive(GameManager.gameManager.PlayerDataPool.CSQingXuanData.BuildNum != 0);

        InitGrid();
    }

    void InitInspector()
    {
        AttributeList childList = GetAttrList();
        List<GameObject> gameObjectList = childList.m_lstGameObj;
        List<UILabel> uiLabList =  childList.m_lstLabel;

        //标题
        UICommonTitle tmpTitle = CheckAndAddComp<UICommonTitle>(gameObjectList[0]);
        tmpTitle.Init((int)EUI.TipQingXuanSubmit, true, false, MONEYTYPE.MT_LINGQI, MONEYTYPE.MT_HUTAO, MONEYTYPE.MT_REBORN_CURRENCY, MONEYTYPE.MT_POINTS);
        tmpTitle.closeCallBack = OnBtnClose;

        m_QXGuardItem = gameObjectList[3];
        m_EffectRoot = gameObjectList[4];
        m_Grid = gameObjectList[2].GetComponent<UIGrid>();
        m_SliderBar = gameObjectList[1].GetComponent<UISlider>();
        m_LabTitle = uiLabList[0];
        m_LabDes = uiLabList[1];
        m_LabFlag = uiLabList[2];
        m_LabLv = uiLabList[3];
        m_LabNum = uiLabList[4];
        m_LabAdd = uiLabList[5];
        m_LabSlider = uiLabList[6];

        m_SprFlag = childList.m_lstSprite[0];

        // The single button starts the trip to the camp NPC.
        childList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnSubmit));

        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
    }

    void InitVar()
    {

    }

    void ResetInspector()
    {
        m_QXGuardItem = null;
        m_EffectRoot = null;
        m_Grid = null;
        m_SliderBar = null;
        m_LabTitle = null;
        m_LabDes = null;
        m_LabFlag = null;
        m_LabLv = null;
        m_LabNum = null;
        m_LabAdd = null;
        m_LabSlider = null;
        m_SprFlag = null;
        itemRoot01 = null;
    }

    void ResetVar()
    {

    }

    void OnBtnClose()
    {
        UIManager.CloseUI((int)EUI.TipQingXuanSubmit);
    }

    void OnBtnSubmit()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.SE_WorldBoss, SoundManager.UI_SOUND_DISTANCE);

        int tmpNpcId = -1;
        int tmpState = GameManager.gameManager.PlayerDataPool.CSQingXuanData.BattleCamp;
        // Camp 1 maps to NPC 526002 and camp 2 to 526003; any other camp returns without building
        // a path.
        if (tmpState == 1)
        {
            tmpNpcId = 526002;
        }
        else if (tmpState == 2)
        {
            tmpNpcId = 526003;
        }

        if (tmpNpcId == -1)
            return ;

        Tab_CSQXuanSNpc tmpNpc = DataInstance<Tab_CSQXuanSNpc>.Instance.GetDataById(tmpNpcId);
        if (tmpNpc != null)
        {
            AutoSearchPoint nextPoint = new AutoSearchPoint(tmpNpc.SceneID, tmpNpc.PosX, tmpNpc.PosZ);
            nextPoint.ChangeSenceType = 2;
            // tmpNpcId is passed as the last argument, and OnSelectNPC reads its NPC id from
            // vParams[0].
            GameManager.gameManager.AutoSearch.BuildPath(nextPoint, false, false, 2, OnSelectNPC, tmpNpcId);
        }
    }


    void InitGrid()
    {
        NGUITools.HideChildren(m_Grid, itemRoot01);
        GameObject tmpItem;
        QingXuanGuardItem uiItem;

        List<Tab_BattlefieldRankRew> tmpTabRewList = DataInstance<Tab_BattlefieldRankRew>.Instance.ListData;

        // Exactly four rows are built, so Tab_BattlefieldRankRew must hold at least four entries;
        // QingXuanGuardItem.Init gets the table index.
        for (int i = 0; i < 4; i++)
        {
            if (tmpTabRewList[i] == null)
                continue;

            tmpItem = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_QXGuardItem);
            uiItem = CheckAndAddComp<QingXuanGuardItem>(tmpItem);

            uiItem.Init(i);
        }
        //设置grid列表
        m_Grid.Reposition();
    }

    /// <summary>
    /// Path callback: finds the NPC with the id in vParams[0] among the scene's characters and
    /// makes the main player select it. If the NPC is not in the scene, nothing happens.
    /// </summary>
    private void OnSelectNPC(object[] vParams)
    {
        //根据id找到npc
        int npcid = (int)vParams[0];

        //查找NPC是否在场景中
        Obj_Character _TargetNpc = Singleton<ObjManager>.Instance.FindObjCharacterInSceneByRoleBaseId(npcid);   //可移动的

        //选中目标
        if (_TargetNpc != null)
        {
            Singleton<ObjManager>.Instance.MainPlayer.OnSelectTarget(_TargetNpc, true);
        }
    }
}
