/*
 * Runs a compounding panel with a left list of compound groups built from Tab_ItemCompoundType
 * rows and a right detail view for the selected Tab_ItemCompoundBase recipe. Init fills the list
 * and may auto-select the entry matching BenYuanData.CurrentItemId. Clicking an entry stores its
 * id in m_CurId, and InitComposePanel redraws the right side and records m_Unit, m_TargetId and
 * the help names. The compose button checks with BenYuanData and sends CG_BenYuanCompound. While
 * enabled, the panel listens for Event_BenYuanCompoundRefresh, which redraws the panel and replays
 * the effect.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;

public class BenYuanCompoundPanel : ComponentBase
{
    UITable m_BenYuanComposeList;                   // 本源列表
    Transform m_BenYuanComposeListTr;
    UIScrollView m_ScrollView;
    BenYuanItemCtrl m_TargetItemCtrl;               // 本源道元
    BenYuanItemCtrl m_RedItemCtrl;                  // 消耗红十字
    // 列表
    GameObject m_BenYuanComposeItemPrefab;          // 道具模型
    /// <summary>
    /// Holds two slots, filled from listGo[8] and listGo[9], for the recipe's second and third
    /// required ids.
    /// </summary>
    UIItemCtrl[] m_ComposeItemCtrl = new UIItemCtrl[2];
    GameObject m_ComposeBtn;                        // 合成按钮
    GameObject m_EffectPrefab;                      // 特效预制体
    Transform m_EffectParent;                       // 特效父节点
    UILabel m_TargetName;                           // 名称
    UILabel m_RedItemCountLabel;                    // 红十字数量
    UILabel m_RateLabel;                            // 概率

    /// <summary>
    /// Holds the source item id used to build the compound request; InitComposePanel sets it to the
    /// derived item id when the source is owned and to m_CurId when it is not.
    /// </summary>
    int m_TargetId;                                 // 目标id
    /// <summary>
    /// Holds the selected Tab_ItemCompoundBase id, with -1 meaning no selection; while negative,
    /// the right side shows its empty state and the compose and help buttons do nothing.
    /// </summary>
    int m_CurId = -1;
    /// <summary>
    /// Holds the owned source item, or null when none is owned, which makes the compose button show
    /// a tip instead of sending.
    /// </summary>
    SMDBenYuanItemUnit m_Unit;
    GameObject m_Effect;
    GameObject m_LastClickGo;
    /// <summary>
    /// Holds the disabled button that marks the current selection, so the next click can re-enable
    /// it.
    /// </summary>
    UIButton m_LastClickButton;
    List<Tab_ItemCompoundType> m_itemCompoundTypeList;
    /// <summary>
    /// Holds the source name at index 0 and the two material names at 1 and 2; OnHelpBtnClick
    /// passes them to the help string in the order 1, 2, 0.
    /// </summary>
    string[] m_HelpParms = new string[] { string.Empty, string.Empty, string.Empty };


    /// <summary>
    /// Reads the player data pool on every access, so the panel never holds a stale BenYuanData
    /// reference.
    /// </summary>
    BenYuanData BenYuanData { get { return GameManager.gameManager.PlayerDataPool.BenYuanData; } }

    public override void Awake()
    {
        // Must run first, because the effect prefab and its parent come from the inspector lists.
        InitInspector();
        // 特效
        m_Effect = GameObject.Instantiate(m_EffectPrefab, m_EffectParent) as GameObject;
        m_Effect.SetActive(false);
        // Passing true also reaches renderers on inactive children, so the effect, spawned
        // inactive, gets its sorting layer before its first show.
        Renderer[] renders = m_Effect.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renders.Length; i++)
        {
            renders[i].sortingLayerName = "TYPE_STORY";
        }
        // Called directly so the empty right side is drawn and the refresh event is registered as
        // soon as the panel wakes.
        OnEnable();
    }

    void InitInspector()
    {
        // The lists from AttributeList are read by fixed position, so any change to the order in
        // the prefab changes which object each field gets.
        var listGo = this.transform.GetComponent<AttributeList>().m_lstGameObj;
        var listLabel = this.transform.GetComponent<AttributeList>().m_lstLabel;
        var listBtn = this.transform.GetComponent<AttributeList>().m_lstUIButton;

        this.m_BenYuanComposeList = listGo[0].GetComponent<UITable>();
        this.m_BenYuanComposeListTr = m_BenYuanComposeList.transform;
        this.m_ScrollView = listGo[1].GetComponent<UIScrollView>();
        this.m_TargetItemCtrl = this.CheckAndAddComp<BenYuanItemCtrl>(listGo[2]);
        this.m_RedItemCtrl = this.CheckAndAddComp<BenYuanItemCtrl>(listGo[3]);
        this.m_BenYuanComposeItemPrefab = listGo[4];
        this.m_ComposeBtn = listGo[5];
        this.m_EffectPrefab = listGo[6];
        this.m_EffectParent = listGo[7].transform;
        for (int i = 0; i < m_ComposeItemCtrl.Length; i++)
        {
            // The material slots start at listGo[8], one past the effect parent.
            m_ComposeItemCtrl[i] = this.CheckAndAddComp<UIItemCtrl>(listGo[8 + i]);
        }
        this.m_TargetName = listLabel[0];
        this.m_RedItemCountLabel = listLabel[1];
        this.m_RateLabel = listLabel[2];
        // Button 0 is compose and button 1 is help.
        listBtn[0].onClick.Add(new EventDelegate(OnComposeBtnClick));
        listBtn[1].onClick.Add(new EventDelegate(OnHelpBtnClick));
    }

    public override void OnEnable()
    {
        // Redraws only when nothing is selected, so a kept selection stays as last drawn until a
        // click or a refresh event.
        if (m_CurId < 0)
        {
            InitComposePanel();
        }
        CEventManager.Instance.RegisterEvent(EEventType.Event_BenYuanCompoundRefresh, OnComposeSuccess);        
    }

    public override void OnDisable()
    {
        if (m_Effect != null)
        {
            // The effect is hidden so it does not show again when the panel reopens.
            m_Effect.SetActive(false);
        }
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BenYuanCompoundRefresh, OnComposeSuccess);
    }

    public override void OnDestroy()
    {
        // Reuses OnDisable so the event handler is unregistered.
        OnDisable();
    }
    // 列表的按钮点击
    public void OnComposeParentBtnClick(GameObject go)
    {
        // Entries carry their recipe id in their GameObject name; a name that does not parse, or
        // an id with no row, leaves the selection unchanged. Group entries are named after their
        // first CompoundIDList id, so clicking a group selects that recipe.
        int id = -1;
        if (!int.TryParse(go.name, out id))
        {
            return;
        }
        Tab_ItemCompoundBase compoundBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(id);
        if (compoundBase == null)
        {
            return;
        }
        // The previously selected button is re-enabled and the new one disabled, so the current
        // choice cannot be clicked again.
        if (m_LastClickButton != null)
            m_LastClickButton.isEnabled = true;
        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = false;
            m_LastClickButton = btn;
        }
        m_CurId = id;
        InitComposePanel();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    public void OnComposeItemBtnClick(GameObject go)
    {
        // Works the same way as the group handler, for child entries named by ResetComposeItem.
        int id = -1;
        if (!int.TryParse(go.name, out id))
        {
            return;
        }
        Tab_ItemCompoundBase compoundBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(id);
        if (compoundBase == null)
        {
            return;
        }
        if (m_LastClickButton != null)
            m_LastClickButton.isEnabled = true;
        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = false;
            m_LastClickButton = btn;
        }
        m_CurId = id;
        InitComposePanel();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    public void OnComposeBtnClick()
    {
        if (m_CurId < 0)
            return;
        if (m_Unit == null)
        {
            MessageTipManager.ShowTips(25114);// 当前本源不足以合成！
            return;
        }
        // Keeps the thousands and above, puts 1 in the tens and keeps the last digit: 12345 gives
        // 12000 + 10 + 5 = 12015.
        int id = m_TargetId / 1000 * 1000 + 10 + m_TargetId % 10;
        if (!BenYuanData.CanCompoundBenYuan(id, true))
            return;
        CG_BenYuanCompound cmd = new CG_BenYuanCompound();
        // The request names the owned source item by its Guid and carries the derived target id.
        cmd.Guid = m_Unit.Guid;
        cmd.TargetId = id;
        NetworkSystem.Instance.SendMessage(cmd);
    }

    public void OnHelpBtnClick()
    {
        if (m_CurId < 0)
            return;
        string title = StrDictionary.GetClientDictionaryString(1554);
        // Fills the help text from m_HelpParms as set by the last InitComposePanel call.
        string content = StrDictionary.GetClientDictionaryString(25111, m_HelpParms[1], m_HelpParms[2], m_HelpParms[0]);
        HelpTipsUI.OpenWaitBox(content, title);
    }

    public void Init(List<Tab_ItemCompoundType> data)
    {
        if (data == null)
        {
            // A null list is ignored, so the previous list and selection stay.
            return;
        }
        m_itemCompoundTypeList = data;
        InitLeftPanel();
        // Runs after the list is built, because it searches the list's children.
        CheckSelectItem();
    }

    void InitLeftPanel()
    {
        // left
        for (int i = 0; i < m_itemCompoundTypeList.Count; i++)
        {
            Tab_ItemCompoundType data = m_itemCompoundTypeList[i];
            GameObject go = null;
            // Existing children are reused by index and only missing ones are instantiated;
            // children past the list count are left as they were.
            if (i < m_BenYuanComposeListTr.childCount)
            {
                go = m_BenYuanComposeListTr.GetChild(i).gameObject;
            }
            else
            {
                go = GameObject.Instantiate(m_BenYuanComposeItemPrefab, m_BenYuanComposeListTr) as GameObject;
            }
            ResetComposeParent(go.transform, data);
            go.name = data.CompoundIDList[0].ToString();
        }
        // The table and scroll view are laid out again by hand after their children change.
        m_BenYuanComposeList.Reposition();  // 手动刷新列表
        m_ScrollView.ResetPosition();
    }

    void CheckSelectItem()
    {
        // 默认选中记忆值
        if (BenYuanData.CurrentItemId != -1)
        {
            // Finds the first entry whose recipe has CurrentItemId as its second required id and
            // selects it as if it had been clicked.
            int itemCount = m_BenYuanComposeListTr.childCount;
            for (int i = 0; i < itemCount; i++)
            {
                GameObject go = m_BenYuanComposeListTr.GetChild(i).gameObject;
                int id;
                if (!int.TryParse(go.gameObject.name, out id))
                {
                    continue;
                }
                Tab_ItemCompoundBase compoundBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(id);
                if (compoundBase == null)
                {
                    continue;
                }
                int CurId = compoundBase.RequireIDList[1];
                if (BenYuanData.CurrentItemId == CurId)
                {
                    OnComposeParentBtnClick(go);
                    break;
                }
            }
            // Cleared whether or not a match was found, so the remembered item selects only once.
            BenYuanData.CurrentItemId = -1;
        }
    }

    // 设置左侧父节点
    void ResetComposeParent(Transform trans, Tab_ItemCompoundType data)
    {
        if (data == null)
        {
            return;
        }
        // Name
        Transform tr = trans.Find("Name");
        if (tr != null)
        {
            UIManager.SetLabel(tr.GetComponent<UILabel>(), data.Name);
        }
        UIButton btn = trans.GetComponent<UIButton>();
        if (btn != null)
        {
            // Clears the NGUI delegates, and the assignment replaces any earlier listener, so
            // repeated Init calls do not stack handlers.
            btn.onClick.Clear();
            UIEventListener.Get(btn.gameObject).onClick = OnComposeParentBtnClick;
        }
    }

    void ResetComposeItem(Transform list, Tab_ItemCompoundBase data, bool bNew)
    {
        if (data == null)
        {
            return;
        }
        GameObject go = null;
        // With bNew true, the list's first child is relabelled in place; otherwise a copy of it is
        // added to the list.
        if (bNew)
        {
            go = list.GetChild(0).gameObject;
        }
        else
        {
            go = GameObject.Instantiate(list.GetChild(0).gameObject, list) as GameObject;
        }
        go.name = data.ID.ToString();
        // Name
        Transform tr = go.transform.Find("Name");
        if (tr != null)
        {
            UIManager.SetLabel(tr.GetComponent<UILabel>(), data.Name);
        }
        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.onClick.Clear();
            UIEventListener.Get(btn.gameObject).onClick = OnComposeItemBtnClick;
        }
    }

    /// <summary>
    /// Collapses every group and returns the index of go, or 0 when go is not a child, which cannot
    /// be told apart from the first entry.
    /// </summary>
    int SetAllParentChildFalse(GameObject go)
    {
        int index = 0;
        int count = m_BenYuanComposeListTr.childCount;
        for (int i = 0; i < count; i++)
        {
            Transform tr = m_BenYuanComposeListTr.GetChild(i);
            if (tr != null)
            {
                SetComposeParentActive(tr, false);
                if (tr.gameObject == go)
                {
                    index = i;
                }
            }
        }
        return index;
    }

    // 左侧父节点控制父面板和高亮
    void SetComposeParentActive(Transform trans, bool bActive)
    {
        // 收缩图片
        Transform tr = trans.Find("ChildList");
        if (tr != null)
        {
            tr.gameObject.SetActive(bActive);
            // The child grid is laid out again only when it is shown.
            if (bActive)
            {
                UIGrid grid = tr.GetComponent<UIGrid>();
                if (grid != null)
                {
                    grid.Reposition();
                }
            }
        }
        // 选中高亮图片
        tr = trans.Find("HeightLight");
        if (tr != null)
        {
            tr.gameObject.SetActive(bActive);
        }
    }

    /// <summary>
    /// Shows "Active" and hides "Lock" together, or the reverse.
    /// </summary>
    void SetItemCtrlActive(Transform trans, bool bActive)
    {
        // 激活
        Transform tr = trans.Find("Active");
        if (tr != null)
        {
            tr.gameObject.SetActive(bActive);
        }
        // 未被激活
        tr = trans.Find("Lock");
        if (tr != null)
        {
            tr.gameObject.SetActive(!bActive);
        }
    }

    void InitComposePanel()
    {
        if (m_CurId < 0)
        {
            // With no selection, the target is hidden, every slot is locked, the rate label shows
            // placeholder text and the compose button is hidden.
            m_TargetItemCtrl.gameObject.SetActive(false);
            SetItemCtrlActive(m_RedItemCtrl.transform.parent, false);
            for (int i = 0; i < m_ComposeItemCtrl.Length; i++)
            {
                SetItemCtrlActive(m_ComposeItemCtrl[i].transform.parent, false);
            }
            UIManager.SetLabel(m_RateLabel, StrDictionary.GetClientDictionaryString(1663011));
            m_ComposeBtn.gameObject.SetActive(false);
        }
        else
        {
            m_TargetItemCtrl.gameObject.SetActive(true);
            SetItemCtrlActive(m_RedItemCtrl.transform.parent, true);
            for (int i = 0; i < m_ComposeItemCtrl.Length; i++)
            {
                SetItemCtrlActive(m_ComposeItemCtrl[i].transform.parent, true);
            }
            m_ComposeBtn.gameObject.SetActive(true);
            // right
            Tab_ItemCompoundBase compBase = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(m_CurId);
            if (compBase == null)
            {
                return;
            }
            if (compBase.RequireIDList != null && compBase.RequireIDList.Count > 0)
            {

                // Required ids are read by position: index 0 is the source item from BenYuanData,
                // 1 and 2 are backpack items, and later ones are ignored. A negative id leaves its
                // slot as it was.
                for (int i = 0; i < compBase.RequireIDList.Count; i++)
                {
                    if (i >= 3)
                    {
                        continue;
                    }
                    int id = compBase.RequireIDList[i];
                    if (id < 0)
                    {
                        continue;
                    }
                    if (i == 0)
                    {
                        m_RedItemCtrl.gameObject.name = id.ToString();
                        int nCount = BenYuanData.GetBenYuanItemCountById(id);
                        // Counts are coloured with NGUI tags, red for zero and white for positive,
                        // for example "[ff0000]0[-]/3"; a negative count leaves the label
                        // unchanged.
                        if (nCount == 0)
                        {
                            string str = string.Format("[ff0000]{0}[-]/{1}", nCount, compBase.RequireNumList[i]);
                            m_RedItemCountLabel.text = str;
                            // No owned source means nothing to consume, so the compose button will
                            // only show its tip.
                            m_Unit = null;
                            
                            // Without an owned unit, the target shown is the recipe's own
                            // CompoundID, not a derived item.
                            m_TargetId = m_CurId;
                            m_RedItemCtrl.ChangeItem(id);
                            m_RedItemCtrl.SetButtonNoneBtnOnClick();

                            // This lookup uses the source item id as a Tab_BenYuanItemBase id.
                            // If no row matches, only the help name is left as it was.
                            Tab_BenYuanItemBase ben = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(id);
                            if (ben != null)
                            {
                                m_HelpParms[0] = ben.Name;
                            }
                            if (compBase.CompoundID > 0)
                            {
                                m_TargetItemCtrl.ChangeItem(compBase.CompoundID);
                                m_TargetItemCtrl.SetButtonNoneBtnOnClick();
                                UIManager.SetLabel(m_TargetName, compBase.Name);
                            }
                        }
                        else if (nCount > 0)
                        {
                            string str = string.Format("[ffffff]{0}[-]/{1}", nCount, compBase.RequireNumList[i]);
                            m_RedItemCountLabel.text = str;
                            // Picks the owned source item that the compound request will name by
                            // its Guid.
                            m_Unit = BenYuanData.GetBenYuanCompoundItem(id);
                            m_RedItemCtrl.ChangeItem(m_Unit);
                            m_RedItemCtrl.SetButtonNoneBtnOnClick();

                            Tab_BenYuanItemBase ben = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(m_Unit.Id);
                            if (ben == null)
                            {
                                // Returning here also skips the two material slots, which keep
                                // their previous contents.
                                return;
                            }
                            m_HelpParms[0] = ben.Name;
                            if (compBase.CompoundID > 0)
                            {
                                // Replaces the last digit of the owned item id with the last digit
                                // of CompoundID: 20347 with CompoundID 5002 gives 20340 + 2 =
                                // 20342.
                                int benId = m_Unit.Id / 10 * 10 + compBase.CompoundID % 10;
                                Tab_BenYuanItemBase benYuan = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(benId);
                                if (benYuan == null)
                                {
                                    // With no row for the derived id, m_TargetId and the target
                                    // view keep their values from the previous selection.
                                    return;
                                }
                                m_TargetId = benId;
                                m_TargetItemCtrl.ChangeItem(benId);
                                m_TargetItemCtrl.SetButtonNoneBtnOnClick();
                                UIManager.SetLabel(m_TargetName, StrDictionary.GetClientDictionaryString(1663012) + benYuan.Name);
                            }
                        }
                    }
                    else if (i == 1)
                    {
                        m_ComposeItemCtrl[0].gameObject.name = id.ToString();
                        CItem item = new CItem();
                        item.ItemId = id;
                        item.ItemCount = compBase.RequireNumList[i];
                        m_ComposeItemCtrl[0].ChangeItem(item);
                        m_HelpParms[1] = item.GetName();
                        // Material counts come from the backpack, unlike the source count, which
                        // comes from BenYuanData.
                        int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(id);
                        if (nCount == 0)
                        {
                            string str = string.Format("[ff0000]{0}[-]/{1}", nCount, compBase.RequireNumList[i]);
                            m_ComposeItemCtrl[0].SetCountLabel(str);
                        }
                        else if (nCount > 0)
                        {
                            string str = string.Format("[ffffff]{0}[-]/{1}", nCount, compBase.RequireNumList[i]);
                            m_ComposeItemCtrl[0].SetCountLabel(str);
                        }
                    }
                    else if (i == 2)
                    {
                        m_ComposeItemCtrl[1].gameObject.name = id.ToString();
                        CItem item = new CItem();
                        item.ItemId = id;
                        item.ItemCount = compBase.RequireNumList[i];
                        m_ComposeItemCtrl[1].ChangeItem(item);
                        m_HelpParms[2] = item.GetName();
                        int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(id);
                        if (nCount == 0)
                        {
                            string str = string.Format("[ff0000]{0}[-]/{1}", nCount, compBase.RequireNumList[i]);
                            m_ComposeItemCtrl[1].SetCountLabel(str);
                        }
                        else if (nCount > 0)
                        {
                            string str = string.Format("[ffffff]{0}[-]/{1}", nCount, compBase.RequireNumList[i]);
                            m_ComposeItemCtrl[1].SetCountLabel(str);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Redraws with the same selection so the counts reflect the result.
    /// </summary>
    void OnComposeSuccess()
    {
        InitComposePanel();
        // Turning the effect off before on restarts it even if it is still playing.
        m_Effect.SetActive(false);
        m_Effect.SetActive(true);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22032);
    }
}
