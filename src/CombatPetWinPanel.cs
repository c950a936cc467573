/*
 * Shows the result of a won copy run. Init takes a GC_CopySceneEnd message, writes the time cost,
 * queues the experience total, starts a coroutine that adds reward items to the grid one every 0.2
 * seconds, and starts the parent's exit countdown. Stars are revealed by a second coroutine. It
 * starts from Awake and again whenever Event_CombatPetEndShowStar fires while the panel is
 * enabled, and it reads its count from the player's combat-pet data. MaskOnClck, also reached
 * through CountDownEnd, sends the exit option to the server, stops both coroutines and closes the
 * parent. Awake's widget binding must happen before Init or ShowStar touches any widget.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Shark;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Item;

/// <summary>
/// 组队副本胜利面板
/// </summary>
public class CombatPetWinPanel : CopyEndBasePanel
{

    /// <summary>
    /// 反馈用时
    /// </summary>
    public UILabel m_TimeLabel;
    /// <summary>
    /// 物品的下拉框
    /// </summary>
    public UIGrid m_Grid;

    /// <summary>
    /// 倒计时退出地图
    /// </summary>
    public UILabel m_ExitTime;

    /// <summary>
    /// 物品控件
    /// </summary>
    public GameObject m_ItemCtrl;

    /// <summary>
    /// 经验数量
    /// </summary>
    public UILabel m_ExpNum;

    /// <summary>
    /// 评分Panel
    /// </summary>
    public GameObject m_CSEvaluation;

    /// <summary>
    /// 滚动条
    /// </summary>
    public UIScrollView m_ScrollView;

    /// <summary>
    /// 关键点显示面板（白色圆圈或星级）
    /// </summary>
    public GameObject m_IndexPanel;

    /// <summary>
    /// 评价图片（S、A、B、C、D）
    /// </summary>
    public UISprite m_Sprite;

    /// <summary>
    /// 物品挂点对象
    /// </summary>
    GameObject itemRoot01;


    #region 私有成员
    /// <summary>
    /// Experience total from the last Init. Update copies it into the counter and the label.
    /// </summary>
    private long m_telvarelHuaSum;

    /// <summary>
    /// 经验计数器
    /// </summary>
    private long m_telvarelHuaCouter;

    private const int ExpItemId = 150000003;//150000003这个经验道具在PVE_CopyEnd.prefab里面有的（需要添加什么特殊效果可以再改,我这里理解是经验特殊获得方式）

    //物品位与数量
    int bitNum = 0;

    #endregion

    /// <summary>
    /// Both handles are kept so MaskOnClck can stop the coroutines, which are started through
    /// StartCoroutineManager rather than on this component.
    /// </summary>
    Coroutine m_initBoxInfoCor;//装出条目协程
    /// <summary>
    /// Holds only the star coroutine started most recently by ShowStar.
    /// </summary>
    Coroutine m_InitStarInfoCor;//装出条目协程

    private bool m_bIsOnShowTelvarelHuaCount = false;//是否准备显示经验数值

    GameObject m_StarRoot;

    /// <summary>
    /// Looked up on every access, so it returns whatever ObjManager holds at the time of the call.
    /// </summary>
    Games.LogicObj.Obj_MainPlayer vMainPlayer
    {
        get { return Singleton<ObjManager>.Instance.MainPlayer; }
    }
    public override void Awake()
    {
        // Computed once here, then passed to every ChangeItem call in InitBoxInfo.
        bitNum = Utils.GetBitNumOfItemShowTypeList(3701);
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        // Binding has to come before ShowStar, because InitStarInfo reads m_StarRoot.
        SetAttributes();
        this.CreateUpdateTimer(UpdateTimerType.OneThousand);
        // Stars start revealing as soon as the panel wakes, without waiting for Init or the event.
        ShowStar();
    }
    private void SetAttributes()
    {
        // Bindings depend on the order of the prefab's attribute lists. Six GameObjects, three
        // labels and one sprite are read by index, so shorter lists throw.
        AttributeList attr = this.GetAttrList();
        List<GameObject> gameObjList = attr.m_lstGameObj;
        m_Grid = gameObjList[0].GetComponent<UIGrid>();
        m_ItemCtrl = gameObjList[1];
        m_CSEvaluation = gameObjList[2];
        m_ScrollView = gameObjList[3].GetComponent<UIScrollView>();
        m_IndexPanel = gameObjList[4];
        m_StarRoot = gameObjList[5];

        List<UILabel> listLabel = attr.m_lstLabel;
        m_TimeLabel = listLabel[0];//副本用时
        m_ExitTime = listLabel[1];
        m_ExpNum = listLabel[2];
        m_Sprite = attr.m_lstSprite[0];


    }
    public override void OnEnable()
    {
        // Paired with the unregister in OnDisable, so the handler fires only while the panel is
        // enabled.
        CEventManager.Instance.RegisterEvent(EEventType.Event_CombatPetEndShowStar, ShowStar);
    }



    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CombatPetEndShowStar, ShowStar);

    }

    /// <summary>
    /// 执行初始化
    /// </summary>
    /// <param name="vObjMsg"></param>
    public override void Init(PveCopyEndUI parent, object vObjMsg)
    {
        // If the message is not a GC_CopySceneEnd, Init returns before m_parent is set, and no
        // countdown starts.
        GC_CopySceneEnd vMsg = vObjMsg as GC_CopySceneEnd;
        if (vMsg == null)
        {
            return;
        }
        m_parent = parent;

        // CurTimeCost is formatted by UITool.GetTimeStringBySec.
        UIManager.SetLabel(m_TimeLabel, UITool.GetTimeStringBySec(vMsg.CurTimeCost));


        NGUITools.HideChildren(m_Grid, itemRoot01, 0);

        // This only queues the value. The label changes on the next Update.
        StartShowTelvarelHuaCount(vMsg.Exp);

        m_initBoxInfoCor = StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(vMsg));

        //开始倒计时
        if (m_parent != null)
            m_parent.StartCountDown();
    }



    /// <summary>
    /// 点击任务面板遮罩,设置选项
    /// </summary>
    public override void MaskOnClck()
    {
        //设置选项    OptRequest : 1，出现再来一次界面 ,2、3返回按钮，在组队里面是设置为只有队长可以返回 （蒙版虽然点击了，但是要配合客户端倒计时和这里的队长返回使用）
        CG_OptOnCSEnd vNetMsg = new CG_OptOnCSEnd();
        // Team leaders send option 3 and everyone else sends 0. Each branch sends exactly one
        // message.
        if (vMainPlayer.IsTeamLeader())
        {
            vNetMsg.OptRequest = 3;
            NetworkSystem.Instance.SendMessage(vNetMsg);
        }
        else
        {
            vNetMsg.OptRequest = 0;
            NetworkSystem.Instance.SendMessage(vNetMsg);
        }

        vMainPlayer.CancelAllMoveOpt(false, false);

        //停止协程（放在这里，而不放在OnDestroy里面）
        if (m_initBoxInfoCor != null)
        {
            StartCoroutineManager.inst.StopCor(m_initBoxInfoCor);
        }
        // The star coroutine is stopped as well, so no further stars are revealed after the panel
        // closes.
        if (m_InitStarInfoCor != null)
        {
            StartCoroutineManager.inst.StopCor(m_InitStarInfoCor);
        }

        //关闭组队end界面
        if (m_parent != null)
            m_parent.ClosePanel();
    }

    //更新退出倒计时显示
    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        //倒计时
        UIManager.SetLabel(m_ExitTime, StrDictionary.GetClientDictionaryString(50403, counter));

    }


    //增加自动倒计时（自动触发自动退出）                                                                      
    //增加退出方式，玩家选择不返回，客户端5秒后自动返回，自动退出；  服务器倒计时结束，自动返回
    public override void CountDownEnd()
    {
        // Reuses the mask-click path, so a timed-out panel sends the same option and closes the
        // same way.
        MaskOnClck();
    }




    public override void Update()
    {
        // Runs once per Init. The whole total is written in one frame and the flag is cleared.
        if (m_bIsOnShowTelvarelHuaCount)
        {
            m_telvarelHuaCouter = m_telvarelHuaSum;
            m_ExpNum.text = Utils.GetExpString(m_telvarelHuaCouter);
            m_bIsOnShowTelvarelHuaCount = false;
        }


    }

    /// <summary>
    /// 启动计算经验计数
    /// </summary>
    /// <param name="nSum"></param>
    private void StartShowTelvarelHuaCount(long nSum)
    {
        m_telvarelHuaSum = nSum;
        m_telvarelHuaCouter = 0;
        m_bIsOnShowTelvarelHuaCount = true;
    }

    /// <summary>
    /// 显示奖励箱物品
    /// </summary>
    /// <param name="vMsg"></param>
    /// <returns></returns>
    private IEnumerator InitBoxInfo(GC_CopySceneEnd vMsg)
    {
        // Row index of the last entry that triggered the scroll check. Rows are five message
        // entries wide (i / 5).
        int nMarkId = 0;                                                                  //标记，标记scrollView滑动条的位置                                
        for (int i = 0; i < vMsg.RewardItemId.Count; ++i)
        {
            // Non-positive ids are skipped, but i still advances, so rows follow the message
            // index. RewardItemCount is read at the same index, so it must be at least as long as
            // RewardItemId.
            if (vMsg.RewardItemId[i] <= 0)
            {
                continue;
            }

            GameObject nObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemCtrl);
            CItem vCItem = new CItem();
            vCItem.ItemId = vMsg.RewardItemId[i];
            vCItem.ItemCount = vMsg.RewardItemCount[i];
            this.CheckAndAddComp<UIItemCtrl>(nObj, true, null).ChangeItem(vCItem, bitNum);
            nObj.SetActive(true);
            this.CheckAndAddComp<UIItemCtrl>(nObj, true, null).SetBtnOnClickNoneBtnAndNoneGetPath();
            //特效

            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_POP", nObj, 0, "BG_UI_baoxiang_01", 5000, null, false);


            // The check runs only when the row index grows, and only from row index 2 on.
            if ((i / 5) > nMarkId)
            {
                nMarkId = (i / 5);
                //添加木有了按钮,让item框都可见
                if (nMarkId >= 2)
                {
                    Vector2 m_targetPos = new Vector2();
                    Vector2 m_tartgetOffset = new Vector2();
                    if (m_ScrollView.GetComponent<UIPanel>() != null)
                    {
                        // Example: with a view height of 200 and clipOffset.y of 0, entry i = 10
                        // needs 80 * 3 = 240. Since 200 < 240, clipOffset.y becomes -40 and the
                        // local y becomes 40.
                        if (m_ScrollView.GetComponent<UIPanel>().GetViewSize().y - m_ScrollView.GetComponent<UIPanel>().clipOffset.y < (80 * (nMarkId + 1)))
                        {
                            m_tartgetOffset = new Vector2(0, -(80 * (nMarkId + 1)) + m_ScrollView.GetComponent<UIPanel>().GetViewSize().y);
                            m_targetPos = new Vector2(0, (80 * (nMarkId + 1)) - m_ScrollView.GetComponent<UIPanel>().GetViewSize().y);

                            m_ScrollView.GetComponent<UIPanel>().clipOffset = m_tartgetOffset;
                            m_ScrollView.transform.localPosition = m_targetPos;
                        }
                    }

                }
            }


            m_Grid.Reposition();
            // The wait after each reposition makes items appear one at a time.
            yield return new WaitForSeconds(0.2f);

        }
    }

    private void ShowStar()
    {
        int curStarNum = -1;
        curStarNum = GameManager.gameManager.PlayerDataPool.m_combatPetData.GetCurrentSceneStarNumById();
        // The coroutine gets m_CurSceneStarNum as it stands after GetCurrentSceneStarNumById has
        // run.
        m_InitStarInfoCor = StartCoroutineManager.inst.StartCoroutine(InitStarInfo(GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CurSceneStarNum));

    }

    private IEnumerator InitStarInfo(int nStarNum)
    {
        // Reveals at most as many stars as m_StarRoot has children. With a count of 2 and three
        // children, child 0 shows after 0.5 seconds and child 1 after 1.0 second, while a count of
        // 5 still shows only three.
        for (int i = 0; i < nStarNum && i < m_StarRoot.transform.childCount; i++)
        {
            yield return new WaitForSeconds(0.5f);

            m_StarRoot.transform.GetChild(i).gameObject.SetActive(true);
        }
        // The shared star count is set to 3 only when the loop ends. It is not set if the
        // coroutine is stopped first.
        GameManager.gameManager.PlayerDataPool.m_combatPetData.m_CurSceneStarNum = 3;
    }
}
