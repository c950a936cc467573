/*
 * Builds the boss-instance panel: a title from the copy-scene limit table, a row of reward items
 * for the targeted world boss, and a target line that says whether the boss is defeated. InitPanel
 * fills it on enable from the player's target boss id. The boss init and update events refill the
 * rewards and rewrite the target line from the boss's hit points. isBitboss keeps repeated updates
 * from rewriting the line while the boss is still alive.
 */
using UnityEngine;
using Shark;
using Games.Item;

class CopySceneBossAwardDropPanel : ComponentBase
{
    #region 界面拖入
    private UILabel m_LabelTarget;
    private UILabel m_Title;
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    #endregion


    #region 对应下标、预制体参数
    private GameObject m_SquareItemBig;

    //神兽
    private GameObject m_ShenShouItem;
    #endregion

    //是否显示生命条
    private bool isBitboss;

    /// <summary>
    /// Positions in ShowItemIDList that are shown for bosses other than the world-boss group, set
    /// to 0, 2 and 4 in InitVar.
    /// </summary>
    byte[] itemIndexs = null;

    public override void Awake()
    {
        // Widgets must be bound before OnEnable runs InitPanel.
        InitInspector();
        InitVar();
        OnEnable();
    }

    public override void OnEnable()
    {
        // Both boss events pass the character and its old, current and max hit points. They are
        // unregistered in OnDisable.
        CEventManager.Instance.RegisterEvent<Games.LogicObj.Obj_Character, long, long, long>(EEventType.Event_InitBossTargetBoard, InitBossTargetBoard);
        CEventManager.Instance.RegisterEvent<Games.LogicObj.Obj_Character, long, long, long>(EEventType.Event_UpdateBossTargetBoard, RefreshBitBossNum);
        InitPanel();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Games.LogicObj.Obj_Character, long, long, long>(EEventType.Event_InitBossTargetBoard, InitBossTargetBoard);
        CEventManager.Instance.UnRegisterEvent<Games.LogicObj.Obj_Character, long, long, long>(EEventType.Event_UpdateBossTargetBoard, RefreshBitBossNum);
    }

    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }

    #region 初始化
    private void InitInspector()
    {
        var attr = GetAttrList();

        m_Title = attr.m_lstLabel[0];
        m_LabelTarget = attr.m_lstLabel[1];
        m_ScrollView = attr.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = attr.m_lstGameObj[1].GetComponent<UIGrid>();

        m_SquareItemBig = attr.m_lstGameObj[2];
        m_ShenShouItem = attr.m_lstGameObj[3];

    }

    private void InitVar()
    {
        isBitboss = false;

        itemIndexs = new byte[] { 0, 2, 4 };
    }

    private void ResetInspector()
    {
        m_Title = null;
        m_LabelTarget = null;
        m_ScrollView = null;
        m_Grid = null;
    }

    private void ResetVar()
    {
        isBitboss = false;
        itemIndexs = null;
    }
    #endregion

    /// <summary>
    /// 初始化
    /// </summary>
    private void InitPanel()
    {
        var playerData = GameManager.gameManager.PlayerDataPool;
        if (playerData == null)
            return;

        var worldBossData = Shark.DataInstance<Tab_WorldBoss>.Instance.GetDataById(playerData.WorldBossData.GoToBossId);
        if (worldBossData != null)
        {
            InitDropAward(worldBossData);

            var monsterInfo = Shark.DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(worldBossData.Param);
            if(monsterInfo != null)
            {
                int id;
                // Only copy scenes 413, 416 and 1701 have a target-line string. For any other
                // scene the method returns here, so the title below is not set.
                switch (GameManager.gameManager.PlayerDataPool.CopySceneId)
                {
                    case 413:
                        id = 2020208;
                        break;
                    case 416:
                        id = 2020206;
                        break;
                    case 1701:
                        id = 2020208;
                        break;
                    default:
                        id = 0;
                        return;
                }
                // The target line starts in the undefeated form, with a colour-tagged 0.
                UIManager.SetLabel(m_LabelTarget, StrDictionary.GetClientDictionaryString(id, monsterInfo.Name, "[F93F4C]" + 0 + "[-]"));
            }
        }

        var copysceneLimitData = Shark.DataInstance<Tab_CopySceneLimit>.Instance.
            GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
        if (copysceneLimitData != null)
            UIManager.SetLabel(m_Title, copysceneLimitData.Name);
    }

    /// <summary>
    /// 初始化Boss保卫战(挑战世界boss)
    /// </summary>
    /// <param name="vObj"></param>
    /// <param name="nOldHp"></param>
    /// <param name="nCurHp"></param>
    /// <param name="nMaxhp"></param>
    private void InitBossTargetBoard(Games.LogicObj.Obj_Character vObj, long nOldHp, long nCurHp, long nMaxhp)
    {
        // Events arriving while the panel is not active in the hierarchy are ignored.
        if(!gameObject.activeInHierarchy)
        {
            return;
        }
        var bossInfo = Shark.DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vObj.BaseAttr.RoleBaseID);
        // The world-boss row is found through the boss's WorldBossType, not through the player's
        // GoToBossId.
        var worldBossData = Shark.DataInstance<Tab_WorldBoss>.Instance.GetDataById(bossInfo.WorldBossType);
        if (worldBossData != null)
            InitDropAward(worldBossData);

        var copysceneLimitData = Shark.DataInstance<Tab_CopySceneLimit>.
            Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
        if (copysceneLimitData != null)
            UIManager.SetLabel(m_Title, copysceneLimitData.Name);

        // Cleared so the refresh below always writes the target line for the new boss.
        isBitboss = false;
        RefreshBitBossNum(vObj, nOldHp, nCurHp, nMaxhp);
    }

    /// <summary>
    /// 刷新Boss保卫战数据(挑战世界boss)
    /// </summary>
    /// <param name="vObj"></param>
    /// <param name="nOldHp"></param>
    /// <param name="nCurHp"></param>
    /// <param name="nMaxhp"></param>
    private void RefreshBitBossNum(Games.LogicObj.Obj_Character vObj, long nOldHp, long nCurHp, long nMaxhp)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        var bossInfo = Shark.DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vObj.BaseAttr.RoleBaseID);

        // Equals current hp times ShowNameBoard divided by max hp, and only its sign is used
        // below. For example, 500 of 1000 hp with ShowNameBoard 10 gives 5, which counts as alive;
        // 0 hp gives 0, which counts as defeated.
        double lifepercent = nCurHp / ((double)nMaxhp / (double)bossInfo.ShowNameBoard);

        // While the boss stays alive, only the first update writes the line. A zero value always
        // writes the defeated form.
        if (lifepercent > 0 && isBitboss)
            return;
        
        if(lifepercent > 0)
            isBitboss = true;

        int id;
        switch (GameManager.gameManager.PlayerDataPool.CopySceneId)
        {
            case 413:
                id = 2020208;
                break;
            case 416:
                id = 2020206;
                break;
            case 1701:
                id = 2020208;
                break;
            default:
                id = 0;
                break;
        }
        if (id == 0) return;

        // The second format argument is a colour-tagged 0 while alive, or a colour-tagged 1 once
        // hp reaches zero.
        string str = lifepercent > 0 ? ("[F93F4C]" + 0 + "[-]") : ("[34BA45]" + 1 + "[-]");
        UIManager.SetLabel(m_LabelTarget, StrDictionary.GetClientDictionaryString(id, vObj.BaseAttr.RoleName, str));
    }

    private void InitDropAward(Tab_WorldBoss data)
    {
        if (data == null)
            return;

        // Old reward items are removed first, so repeated inits do not stack items in the grid.
        ComponentTools.DestroyChildrenComponents(m_Grid.transform,this);

        //世界BOSS
        if (data.Id / 100 == 140)
        {
            // Shows up to the first three entries, skipping missing positions and negative ids.
            for (int i = 0; i < 3; i++)
            {
                if (i >= data.ShowItemIDList.Count)
                {
                    continue;
                }
                int item = data.ShowItemIDList[i];
                if (item < 0) continue;
                InitComItem(item);
            }
        }
        else
        {
            for (int i = 0; i < itemIndexs.Length; i++)
            {
                // This branch reads entries 0, 2 and 4, so ShowItemIDList needs at least five
                // entries here.
                int item = data.ShowItemIDList[itemIndexs[i]];
                EItemClass itemClass = Games.Item.ItemTool.GetItemClass(item);
                // Divine-beast pill items use the divine-beast cell prefab; every other item uses
                // the common square cell.
                if (itemClass == EItemClass.shenshoudan)
                {
                    InitShowShouItem(item);
                    continue;
                }
                InitComItem(item);
            }
        }

        // Lays out the newly added children in the grid.
        m_Grid.Reposition();
    }

    private void InitComItem(int nItemId)
    {
        GameObject itemObj = NGUITools.AddChild(m_Grid.gameObject, m_SquareItemBig);
        UIItemCtrl comp = CheckAndAddComp<UIItemCtrl>(itemObj);
        var item = comp.Item;
        item = new CItem();
        item.ItemId = nItemId;
        // The item is shown with the display options derived from show-type 3301, and clicks and
        // get-way hints are turned off below.
        comp.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(3301));

        comp.SetBtnOnClickNoneBtnAndNoneGetPath();
        comp.SetShowGetWay(false);

    }

    private void InitShowShouItem(int nItemId)
    {
        // Items without a divine-beast equipment row are skipped, so no cell is added.
        Tab_ShenShouEquipBase Data = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(nItemId);
        if (Data == null)
        {
            return;
        }
        GameObject itemObj = NGUITools.AddChild(m_Grid.gameObject, m_ShenShouItem);
        ShenShouItemCtrl comp = CheckAndAddComp<ShenShouItemCtrl>(itemObj);
        UIButton button = itemObj.GetComponent<UIButton>();

        comp.SetItem(nItemId);
        comp.SetBtnOnCkickNone();

        // Existing click handlers are cleared, so a click only opens the preview.
        button.onClick.Clear();
        button.onClick.Add(new EventDelegate(comp.PreviewBtnOnClick));
    }
}
