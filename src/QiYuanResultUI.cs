/*
 * Shows the results of a draw: an event carrying item ids and counts fills one of two grids,
 * either at once or through a coroutine that reveals the items one at a time. Awake wires the
 * attribute-list objects and buttons and registers InitBaoXiang for the play-rewards event;
 * OnDisable unregisters it and stops any running reveal. Five or more items use the second scroll
 * view and grid, fewer use the first. Both filling paths clear the static
 * QiYuanBaoGeUILogic.m_isInAnim flag. The again button repeats the draw that matches the last item
 * count, and the option toggle turns on instant filling for later non-animated results.
 */
using UnityEngine;
using System.Collections;
using Shark;
using System.Collections.Generic;
using Games.Item;

public class QiYuanResultUI : ComponentBase {
    GameObject m_Main;

    // è§æ¶èç©ºé´èç¹
    GameObject m_HideChildRoot = null;

    // å¥å±çªç¶ç¹æçæ¥å¿
    GameObject TitleEffectPrefab;
    // åä»¶åºç°ç¹æçæ¥å¿
    GameObject ItemEffectPrefab;
    // åä»¶åºç°ç¹æçæ¥å¿
    GameObject[] QualityEffectPrefab = new GameObject[7];
    Transform QualityEffectParent;
    /// <summary>
    /// Pool of inactive quality effects keyed by quality; RecycleEffect adds to it, and SetQuality
    /// takes from the front of a list before instantiating a new one.
    /// </summary>
    Dictionary<int, List<GameObject>> m_QualityEffectDic = new Dictionary<int, List<GameObject>>();
    // å ç»æ¡
    List<GameObject> m_AwardGoList = MyListPool<GameObject>.Get();
    UIScrollView m_AwardScrollView;
    UIGrid m_AwardGrid;

    UIScrollView m_AwardScrollView2;
    UIGrid m_AwardGrid2;

    GameObject m_AwardTypeObj;
    private int m_BitNum = 0;//åºéå¡ç­æ§å¶ä½
    private int m_NormalBitNum = 0;//æ®éç©åçæ§å¶ä½
    private int m_RuneBitNum = 0;

    // å³é­æé®
    ProUIButton m_ColseBtn;

    GameObject m_PlayAnim;
    GameObject m_BtnOK;
    GameObject m_BtnAgain;
    UILabel m_BtnLabel;
    bool bAniFast = false;
    GameObject m_OptionIcon;
    bool m_OptionEnable = false;
    AttributeList m_AttriList;
    int m_AwardNum;



    System.Collections.IEnumerator m_Cor;
    /// <summary>
    /// Separate roots for the instant path (01) and the animated path (02); each path passes its
    /// own root to HideChildren and GetChild.
    /// </summary>
    GameObject m_ItemRoot01, m_ItemRoot02;

    public override void Awake()
    {
        if (m_ItemRoot01 == null) m_ItemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (m_ItemRoot02 == null) m_ItemRoot02 = UIManager.CreateEmptyNode(gameObject);

        // Display bit settings for item controls; ResetNormalItem uses m_RuneBitNum for rune items
        // and m_NormalBitNum for all others.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(4901);
        m_NormalBitNum = Utils.GetBitNumOfItemShowTypeList(4902);
        m_RuneBitNum = Utils.GetBitNumOfItemShowTypeList(4903);


        m_AttriList = GetAttrList();
        m_AwardScrollView = m_AttriList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_AwardGrid = m_AttriList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_AwardScrollView2 = m_AttriList.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_AwardGrid2 = m_AttriList.m_lstGameObj[3].GetComponent<UIGrid>();
        m_AwardTypeObj = m_AttriList.m_lstGameObj[4];
        TitleEffectPrefab = m_AttriList.m_lstGameObj[6];
        ItemEffectPrefab = m_AttriList.m_lstGameObj[7];
        // Only qualities 3 to 6 get a prefab; slots 0 to 2 stay null, so SetQuality returns early
        // for them.
        QualityEffectPrefab[3] = m_AttriList.m_lstGameObj[8];
        QualityEffectPrefab[4] = m_AttriList.m_lstGameObj[9];
        QualityEffectPrefab[5] = m_AttriList.m_lstGameObj[10];
        QualityEffectPrefab[6] = m_AttriList.m_lstGameObj[11];
        QualityEffectParent = m_AttriList.m_lstGameObj[12].transform;

        m_ColseBtn = m_AttriList.m_lstGameObj[13].GetComponent<ProUIButton>();
        m_ColseBtn.onClick.Add(new EventDelegate(closeBtn));

        m_PlayAnim = m_AttriList.m_lstGameObj[14];
        m_Main = m_AttriList.m_lstGameObj[15];
        m_OptionIcon = m_AttriList.m_lstGameObj[17];

        m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(closeBtn));
        m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickAgain));
        m_AttriList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnOptionClick));
        m_BtnOK = m_AttriList.m_lstUIButton[0].gameObject;
        m_BtnAgain = m_AttriList.m_lstUIButton[1].gameObject;
        m_BtnLabel = m_AttriList.m_lstLabel[0];

        // OnEnable is called directly here, so InitBaoXiang is registered only after Awake has
        // wired every field it uses.
        OnEnable();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GC_QiYuanBaoGe_Ret, bool>(EEventType.Event_QiYuanBaoGe_PlayRewardsAnim, InitBaoXiang);
    }
    public override void OnDestroy()
    {
        base.OnDisable();
        m_AwardScrollView = null;
        m_AwardGrid = null;
        m_AwardScrollView2 = null;
        m_AwardGrid2 = null;
        m_AwardTypeObj = null;
        TitleEffectPrefab = null;
        ItemEffectPrefab = null;
        QualityEffectPrefab = null;
        QualityEffectParent = null;
        m_ColseBtn = null;
        m_QualityEffectDic.Clear();
        m_AttriList = null;
        // Clears the shared animation flag so that it does not stay set if the panel is destroyed
        // during a reveal.
        QiYuanBaoGeUILogic.m_isInAnim = false;
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_QiYuanBaoGe_Ret, bool>(EEventType.Event_QiYuanBaoGe_PlayRewardsAnim, InitBaoXiang);
        // A stopped reveal would leave the second scroll view disabled, so it is turned back on
        // here.
        if (m_Cor != null)
        {
            RemoveCoroutine(m_Cor);
            m_AwardScrollView2.enabled = true;
        }
    }

    public void InitBaoXiang(GC_QiYuanBaoGe_Ret vMsg, bool anim)
    {
        m_AwardScrollView.ResetPosition();
        m_AwardScrollView2.ResetPosition();
        // The item count picks the view: 3 items show the first scroll view, 10 items the second.
        m_AwardScrollView.gameObject.SetActive(vMsg.ItemId.Count < 5);
        m_AwardScrollView2.gameObject.SetActive(vMsg.ItemId.Count >= 5);
        m_OptionIcon.SetActive(m_OptionEnable);
        m_AwardNum = vMsg.ItemId.Count;
        if (m_AwardNum > 0)
        {
            // When there are items, the label text is formatted with their count; when there are
            // none, a fixed text is used.
            m_BtnLabel.text = StrDictionary.GetClientDictionaryString(60000056, m_AwardNum);
        }
        else
        {
            m_BtnLabel.text = StrDictionary.GetClientDictionaryString(60000055);
        }
        // A reveal still running from an earlier result is stopped first, because both runs would
        // write m_AwardGoList and the same grid.
        if (m_Cor != null)
        {
            RemoveCoroutine(m_Cor);
            m_Cor = null;
        }
        // Instant filling happens only when the result is not animated and the option is on; an
        // animated result always goes through the reveal. Thirty or more items halve the delay
        // between reveal steps.
        if (!anim && m_OptionEnable)
        {
            UpdateAwardList(vMsg.ItemId, vMsg.ItemCount);
        }
        else
        {
            bAniFast = vMsg.ItemId.Count >= 30;
            m_Cor = InitBoxInfo(vMsg.ItemId, vMsg.ItemCount, anim);
            AddAndProcessCoroutine(m_Cor);
        }

    }

    IEnumerator InitBoxInfo(List<int> ItemId, List<int> ItemCount, bool anim)
    {
        if (anim)
        {
            // For an animated result the main object is shown after 1.2 s, and 0.1 s more passes
            // before filling starts.
            yield return new WaitForSeconds(1.2f);
            m_Main.SetActive(true);
            yield return new WaitForSeconds(.1f);
        }
        QiYuanBaoGeUILogic.m_isInAnim = false;

        GameManager.gameManager.SoundManager.PlaySoundEffect(23019, 1);

        m_AwardGrid2.transform.localPosition = new Vector3(-226, 35, 0);
        // Dragging the second scroll view is turned off during the reveal; it is turned back on at
        // the last item or in OnDisable.
        m_AwardScrollView2.enabled = false;
        UIGrid parent = ItemId.Count >= 5 ? m_AwardGrid2 : m_AwardGrid;
        bool bShowEffect = true;
        NGUITools.HideChildren(parent, m_ItemRoot02);
        m_AwardScrollView2.transform.localPosition = Vector3.zero;
        m_AwardScrollView2.gameObject.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        m_AwardScrollView2.ResetPosition();

        {
            var localPos = Vector3.zero;
            m_AwardGoList.Clear();
            for (int i = 0; i < ItemId.Count; i++)
            {
                GameObject go = NGUITools.GetChild(parent, m_ItemRoot02, m_AwardTypeObj);
                m_AwardGoList.Add(go);

                localPos.y = 114 * i;
                go.transform.localPosition = localPos;
            }
        }
        parent.Reposition();

        // Every entry is created and laid out first, then all are hidden so they can appear one
        // per step in order.
        for (int idx = 0; idx < m_AwardGoList.Count; ++idx) {
            UIChecker.SetActive(m_AwardGoList[idx], false);
        }

        for (int i = 0; i < m_AwardGoList.Count; ++i) 
        {
            // The first item appears after one frame and each later one after 0.1 s (30 or more
            // items) or 0.2 s. For example, 10 items take 9 × 0.2 = 1.8 s after the first one.
            if (i > 0)
            {
                if (bAniFast)
                {
                    yield return new WaitForSeconds(0.1f);
                }
                else
                {
                    yield return new WaitForSeconds(0.2f);
                }
            }
            else
                yield return 0;

            if (m_AwardGoList[i] != null)
            {
                ResetNormalItem(m_AwardGoList[i].transform, ItemId[i], ItemCount[i], bShowEffect);
                UIChecker.SetActive(m_AwardGoList[i], true);
            }

            // True at i = 10, 20, 30 and so on, that is at the 11th, 21st and 31st item, and each
            // time the second grid moves up by 194. For example, 25 items shift it twice, by 388
            // in total. This is reached only with more than 10 items, so the second grid is the
            // one in use.
            if ((i + 1) % 10 == 1 && i + 1 > 10)
            {
                m_AwardGrid2.transform.localPosition += new Vector3(0, 194, 0);
            }
            if (i + 1 >= ItemId.Count)
            {
                m_AwardScrollView2.enabled = true;
            }

        }

    }
    //çæ´æ°ç©ååè¡¨
    void UpdateAwardList(List<int> ItemId, List<int> ItemCount)
    {
        QiYuanBaoGeUILogic.m_isInAnim = false;
        // Same grid choice and scroll reset as in InitBoxInfo, but the scroll view stays enabled
        // because nothing is revealed over time.
        UIGrid parent = ItemId.Count >= 5 ? m_AwardGrid2 : m_AwardGrid;
        m_AwardGrid2.transform.localPosition = new Vector3(-226, 35, 0);
        m_AwardScrollView2.enabled = true;
        m_AwardScrollView2.transform.localPosition = Vector3.zero;
        m_AwardScrollView2.gameObject.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        m_AwardScrollView2.ResetPosition();

        NGUITools.HideChildren(parent, m_ItemRoot01);
        Vector3 localPos = Vector3.zero;
        GameObject pGO;
        int iCount = 0;
        for (int i = 0; i < ItemId.Count; i++)
        {
            pGO = NGUITools.GetChild(parent.gameObject, m_ItemRoot01, m_AwardTypeObj);
            // Items are filled here without the delay between steps, and each one still plays the
            // item sound in ResetNormalItem.
            ResetNormalItem(pGO.transform, ItemId[i], ItemCount[i], false);
            localPos.y = 114 * i;
            pGO.transform.localPosition = localPos;
            iCount++;
        }
        UITool.SetChildActiveFalse(iCount, parent.transform);
        parent.Reposition();
    }
    // ãæ³¨éãä¸ä¸ä»¬çä»£ç æ®éç©åæ¯åç¼è¡¨æ¿çåºï¼ä½ä¸æ¯æç»æ¡æ­¤å¥
    void ResetNormalItem(Transform trans, int nItemId, int nItemCount, bool ShowEffect = true)
    {
        //åå§åç©è¡¨,ä¸ººæéä¸ªID
        var cItemTable = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        // An id missing from Tab_CommonItem, or an entry without a SquareItemBig child, leaves the
        // entry unchanged.
        if (cItemTable == null)
        {
            return;
        }
        Transform commonItemTransform = trans.Find("SquareItemBig");
        if (commonItemTransform == null)
        {
            return;
        }

        commonItemTransform.gameObject.SetActive(true);
        UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(commonItemTransform.gameObject);

        CItem item = itemCtrl.Item;
        // The control's CItem is reused after CleanUp when one exists.
        if (item == null) item = new CItem();
        item.CleanUp();

        item.ItemId = nItemId;
        item.ItemCount = nItemCount;


        var sItemType = ItemTool.GetItemClass(nItemId);
        // Rune-class items are shown with the rune bit setting and every other class with the
        // normal one; both branches remove the click button and the get path.
        if (sItemType == EItemClass.ICRune)
        {
            itemCtrl.ChangeItem(item, m_RuneBitNum);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        else
        {
            itemCtrl.ChangeItem(item, m_NormalBitNum);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        // Plays once for each filled item, so a 10-item result plays it ten times.
        GameManager.gameManager.SoundManager.PlaySoundEffect(21043, 1);
    }

    public void closeBtn()
    {
        UIManager.CloseUI(UIInfo.QiYuanResultUI);
    }
    // éæ¯ç¹æçæ¥å¿
    void RecycleEffect(GameObject go)
    {
        // The effect's name holds its quality, as set by SetQuality; a name that does not parse as
        // an integer is ignored, and the object is left as it is.
        int replace = -1;
        if (!int.TryParse(go.name, out replace))
        {
            return;
        }
        if (!m_QualityEffectDic.ContainsKey(replace))
        {
            m_QualityEffectDic[replace] = new List<GameObject>();
        }
        go.transform.parent = QualityEffectParent;
        go.SetActive(false);
        m_QualityEffectDic[replace].Add(go);
    }
    // æ¹åç¹æçæ¥å¿çServerQuality
    void SetQuality(Transform t, int nQuality)
    {
        // Valid qualities are 0 to 6, the array length being 7; out-of-range qualities, or ones
        // with no prefab, add no effect. A pooled effect is reused before a new one is
        // instantiated under t.
        if (nQuality < 0 || nQuality >= QualityEffectPrefab.Length)
        {
            return;
        }
        if (QualityEffectPrefab[nQuality] == null)
        {
            return;
        }
        GameObject go = null;
        if (m_QualityEffectDic.ContainsKey(nQuality))
        {
            List<GameObject> list = m_QualityEffectDic[nQuality];
            if (list != null && list.Count > 0)
            {
                go = list[0];
                list.RemoveAt(0);
            }

        }
        if (go == null)
        {
            go = GameObject.Instantiate(QualityEffectPrefab[nQuality], t) as GameObject;
        }
        // The name records the quality so that RecycleEffect can return the object to the right
        // pool list.
        go.name = nQuality.ToString();
        go.SetActive(true);
        go.transform.parent = t;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.transform.localRotation = Quaternion.identity;
    }

    void OnClickAgain()
    {
        // Repeats the draw that matches the last result size: 1, 10, or 30 and more. Any other
        // count does nothing.
        if (m_AwardNum == 1)
        {
            QiYuanBaoGeUILogic.OnClickQiYuan1();
        }
        else if (m_AwardNum == 10)
        {
            QiYuanBaoGeUILogic.OnClickQiYuan10();
        }
        else if (m_AwardNum >= 30)//50åæåå°ä¸ä¸ª
        {
            QiYuanBaoGeUILogic.OnClickQiYuan50();
        }
    }

    void OnOptionClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        // The toggle affects only later results, because InitBaoXiang reads it when deciding
        // whether to fill instantly.
        m_OptionEnable = !m_OptionEnable;
        m_OptionIcon.SetActive(m_OptionEnable);
    }

}
