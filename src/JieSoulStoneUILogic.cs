/*
 * Lists every row of the Tab_JieSoulStone table as a grid entry that shows the stone item with its
 * backpack count, a level progress bar, attribute bonuses scaled by level, a max-level mark and a
 * level-up button. InitList reuses existing grid children by position and clones JieSoulStoneUnit
 * for any missing ones, naming each entry after its table id. InitBtn, ShowPanel and OnUseBtnClick
 * read that name back to find the row. The list is rebuilt whenever the add-stone or item-update
 * events fire. ShowPanel can also scroll to a requested id or to a stored selection index.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using Games.Pet;
/// <summary>
/// 解魂石面板
/// </summary>
public class JieSoulStoneUILogic : ComponentBase
{
    #region UnityInspector面板变量
    private GameObject JieSoulStoneUnit = null;
    private UIGrid JieSoulStoneList = null;
    private UIScrollView ScrollView = null;
    private GameObject EffectPrefab = null;
    //道具的type位数
    private int m_BitNum = 0xFFFFF;
    private int Id = 0;
    #endregion

    JieSoulStoneData JieSoulStoneData
    {
        get { return GameManager.gameManager.PlayerDataPool.JieSoulStoneData; }
    }


    /// <summary>
    ///UI管理器中调用此函数
    ///标准开发流程，在此函数中调用UIBase类内变量进行初始化的函数
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        Start();
        // Start builds and positions the list first; the listeners registered next handle later
        // refreshes.
        OnEnable();
    }

    /// <summary>
    ///UI管理器中调用此函数
    ///标准开发流程用此方法替代UnityEngine的Start生命周期
    /// </summary>
    void Start()
    {
        ShowPanel();
    }

    public override void OnDestroy()
    {
        // Listeners are removed before the references are cleared, so an event can no longer reach
        // InitList after the grid reference is null.
        OnDisable();

        JieSoulStoneUnit = null;
        JieSoulStoneList = null;
        ScrollView = null;
        EffectPrefab = null;
    }

    //自动寻找赋值
    private void InitInspector()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(ItemShowType.ISE_SOULSTONE);
        AttributeList attr = GetAttrList();
        List<GameObject> goList = attr.m_lstGameObj;
        List<UIButton> btnList = attr.m_lstUIButton;

        JieSoulStoneUnit = goList[0];
        JieSoulStoneList = goList[1].GetComponent<UIGrid>();
        ScrollView = goList[2].GetComponent<UIScrollView>();
        EffectPrefab = goList[3];

        //关闭
        btnList[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    /// <summary>
    ///UI管理器中调用此函数
    /// </summary>
    public override void OnEnable()
    {
        //根据解魂石的刷新
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddJieSoulStone, InitList);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, InitList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddJieSoulStone, InitList);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, InitList);
    }

    public void ShowPanel(int nId = -1)
    {
        // A non-positive id is stored as 0.
        Id = nId > 0? nId : 0;
        InitList();
        JieSoulStoneList.Reposition();
        ScrollView.ResetPosition();

        // Finds the child whose name equals nId and scrolls 94 units per row; a match at child 3
        // gives an offset of 282.
        for (int i = 0; i < JieSoulStoneList.transform.childCount; ++i)
        {
            int nTabId = -1;
            if(!int.TryParse(JieSoulStoneList.transform.GetChild(i).name, out nTabId)) 
            {
                continue;
            }
            if(nTabId == nId)
            {
                UIManager.SetScrollViewOffset(ScrollView,i*94);
                ScrollView.RestrictWithinBounds(true);
                break;
            }
        }
        // A stored selection index applies after the id search at 106 units per row, then is reset
        // to -1 so it is used once.
        if (this.JieSoulStoneData.JieSoulSelectIndex != -1)
        {
            UIManager.SetScrollViewOffset(ScrollView,this.JieSoulStoneData.JieSoulSelectIndex * 106);
            ScrollView.RestrictWithinBounds(true);
            this.JieSoulStoneData.JieSoulSelectIndex = -1;
        }

        //重新裁切特效
        UIParticleClip[] particles = ScrollView.transform.GetComponentsInChildren<UIParticleClip>();
        for (int i = 0; i < particles.Length; i++)
        {
            particles[i].Clip();
        }
    }

    #region --------------------异步处理--------------------


    void InitList()
    {
        // Counts the entries built so far; since it grows by one each loop, row i uses grid child
        // i.
        int number = 0;
        List<Tab_JieSoulStone> list = DataInstance<Tab_JieSoulStone>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            //克隆
            GameObject clone = null;
            // Reuses an existing child at this position and reactivates it; a clone is made only
            // when the grid has too few children.
            if (number < JieSoulStoneList.transform.childCount)
            {
                clone = JieSoulStoneList.GetChild(number).gameObject;
                clone.SetActive(true);
            }
            if (clone == null)
            {
                // New clones are parented to the grid with their local transform reset; the grid's
                // Reposition then lays them out.
                clone = GameObject.Instantiate(JieSoulStoneUnit);
                clone.transform.parent = JieSoulStoneList.transform;
                clone.transform.localPosition = Vector3.zero;
                clone.transform.localRotation = Quaternion.identity;
                clone.transform.localScale = Vector3.one;
            }

            GameObject useBtn = clone.transform.Find("UseBtn").gameObject;
            if (useBtn != null && useBtn.GetComponent<UIButton>() != null)
            {
                // Assigning with = replaces the delegate, so rebuilding the list does not stack
                // click handlers.
                UIEventListener.Get(useBtn).onClick = OnUseBtnClick;
            }

            // The table id becomes the object's name; InitBtn, ShowPanel and OnUseBtnClick parse
            // it back from there.
            clone.name = list[i].Id.ToString();
            number++;

            int level = this.JieSoulStoneData.GetJieSoulStoneLevel(list[i].Id);

            //道具图片
            Transform tfItemBig = clone.transform.Find("SquareItemBig");
            if (tfItemBig != null)
            {
                UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(tfItemBig.gameObject);
                if (itemCtrl != null)
                {
                    // Reuses the control's existing CItem when it has one, clearing it before the
                    // new id and count are set.
                    Games.Item.CItem storyInfor = itemCtrl.Item;
                    if (storyInfor == null)
                    {
                        storyInfor = new Games.Item.CItem();
                    }
                    storyInfor.CleanUp();

                    storyInfor.ItemId = list[i].ItemID;
                    int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(list[i].ItemID);
                    //设置道具数量;
                    storyInfor.ItemCount = itemCount;
                    itemCtrl.ChangeItem(storyInfor,m_BitNum);
                    itemCtrl.SetBtnOnClickNoneBtn();
                }
            }

            //进度条
            var tfExpBg = clone.transform.Find("ExpBg");
            if (tfExpBg != null)
            {
                // Progress is current level over max level; level 3 of 10 gives 0.3.
                float curNum = (float)level / (float)list[i].Level;
                var bar =tfExpBg.GetComponent<UIProgressBar>();
                if (bar != null)
                {
                    bar.Set(curNum);
                }

                Transform tfLv = tfExpBg.Find("Level");
                if (tfLv!=null) 
                {
                    UILabel lbLv = tfLv.GetComponent<UILabel>();
                    if (lbLv!=null)
                    {
                        UIManager.SetLabel(lbLv,level+"/"+list[i].Level);
                    }
                }

                Transform tfExp = tfExpBg.Find("Exp");
                if (tfExp != null)
                {
                    UISprite imgExp = tfExp.GetComponent<UISprite>();
                    if (imgExp != null)
                    {
                        Transform tfEffectRoot = tfExp.Find("EffectRoot");
                        if (tfEffectRoot!=null) 
                        {
                            // The effect shows only while the stone is partly levelled, neither at
                            // 0 nor at max.
                            tfEffectRoot.gameObject.SetActive(level > 0 && level < list[i].Level);
                            // Places the effect at the bar's fill edge: with minWidth 10, width
                            // 210 and progress 0.3, x = 10 + 200 × 0.3 = 70.
                            tfEffectRoot.localPosition = new Vector3(imgExp.minWidth + (imgExp.width - imgExp.minWidth) * curNum,0f);
                            // The effect prefab is instantiated only once per entry; later
                            // rebuilds reuse it.
                            if (tfEffectRoot.childCount <=0)
                            {
                                GameObject.Instantiate(EffectPrefab,tfEffectRoot);
                            }
                        }
                    }
                }
            }


            // Each non-negative attribute id fills the child named by its index with the attribute
            // name and a bonus of per-level value × level; 5 per level at level 3 shows +15.
            int num = 0;
            for (int j = 0; j < list[i].AttrIDList.Count; j++)
            {
                if (list[i].AttrIDList[j] < 0)
                    continue;
                Transform trans = clone.transform.Find(j.ToString());
                if (trans != null)
                {
                    trans.gameObject.SetActive(true);
                    string temp = ChatTool.SetTextColor(ColorManager.UITextColor[0], StrDictionary.GetClientDictionaryString(list[i].AttrIDList[j]));
                    temp += ChatTool.SetTextColor(ColorManager.UITextColor[1], "+" + UIManager.GetAttrValueTxt(list[i].AttrList[j] * level, (EPropertyType)list[i].AttrIDList[j]));

                    UILabel type = trans.GetComponent<UILabel>();
                    UIManager.SetLabel(type, temp);
                }
                num++;
            }
            // Hides children from index num onward, where num counts the non-negative ids; with
            // ids [a, b, -1], num is 2 and child "2" is hidden.
            for (int j = num; j < list[i].AttrIDList.Count; j++)
            {
                Transform trans = clone.transform.Find(j.ToString());
                if (trans != null)
                {
                    trans.gameObject.SetActive(false);
                }
            }

            Transform trans0 = clone.transform.Find("MaxLevel");
            if (trans0 != null)
            {
                // The max-level mark shows once the level reaches the table's Level.
                trans0.gameObject.SetActive(this.JieSoulStoneData.GetJieSoulStoneLevel(list[i].Id) >= list[i].Level);
            }

        }

        InitBtn();
    } 

    /// <summary>
    /// Walks the grid children rather than the table, reading each row's id from its name.
    /// </summary>
    void InitBtn() 
    {
        for (int i = 0; i < JieSoulStoneList.transform.childCount; ++i)
        {
            Transform itemTf = JieSoulStoneList.GetChild(i);
            int itemId = -1;
            if (!int.TryParse(itemTf.name,out itemId)) 
            {
                continue;
            }

            Tab_JieSoulStone stonetab = DataInstance<Tab_JieSoulStone>.Instance.GetDataById(itemId);
            if (stonetab == null)
                continue;

            Transform btnTf = itemTf.Find("UseBtn");
            if(btnTf != null) 
            {
                bool flag = JieSoulStoneData.CanLevelUp(itemId);
                // The use button is hidden at max level, and it is enabled with its red point
                // shown only when CanLevelUp is true.
                btnTf.gameObject.SetActive(this.JieSoulStoneData.GetJieSoulStoneLevel(itemId) < stonetab.Level);
                var btn = btnTf.GetComponent<UIButton>();
                if (btn != null)
                {
                    btn.isEnabled = flag;
                }
                Transform redpointTf = btnTf.Find("RedPoint");
                if (redpointTf != null)
                {
                    redpointTf.gameObject.SetActive(flag);
                }
            }
        }
    }
    #endregion

    #region --------------------UI控件点击事件捕捉函数--------------------

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.CloseUI(UIInfo.JieSoulStone);
    }

    public void OnUseBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int tabId = -1;
        //通过预设的名称，获得对应的id
        if (!int.TryParse(go.transform.parent.name, out tabId)) 
        {
            return;
        }

        // CanLevelUp is checked again at click time, since the state may have changed after the
        // list was built.
        if (!JieSoulStoneData.CanLevelUp(tabId)) 
        {
            return;
        }

        PetData.SendBatchUseItemMsg(tabId, QuickUseSoulStoneType.ShenWen);
    }
    #endregion





}
